/*
 * Downloads web map tiles for one zoom level over a latitude/longitude box and saves each tile as
 * a PNG in a chosen folder. It then stitches the tiles into blocks of up to 20×20 and writes each
 * block as a GeoTIFF in the WGS 84 coordinate system. The download button works out the box, picks
 * a URL template and calls DoLoad, which queues one thread-pool work item per tile; each item ends
 * in Download, which can route through the ProxyConfig list. A 5-second timer polls the pool and,
 * once 20 worker threads are free again, rebuilds the tile range from the form, joins and
 * rectifies the tiles, and reports completion. The _dir, TileSource and _langtype fields are set
 * on the UI thread and read by the workers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PriviRex.Lib.GNSSWin;
using JalvoVik.Objects;

namespace MilaVo
{
    public class FrmDownloader : FrmTemplete
    {
        public System.Windows.Forms.WebBrowser _web;
        /// <summary>
        /// Tile files are named row-column-level: y=3, x=5, level 4 gives "3-5-4.png". Download
        /// writes with the arguments (y, x, l) and JoinImage reads with (row, column, level), so
        /// both calls must keep the same order.
        /// </summary>
        private const string NameFormat = "{0}-{1}-{2}.png";
        /// <summary>
        /// These are the latitude limits of the square Web Mercator world. Clipping to them keeps
        /// sinLatitude away from ±1, where the logarithm in LatLongToTileXY would become infinite.
        /// </summary>
        private static readonly double MinLatitude = -85.05112878;
        private static readonly double MaxLatitude = 85.05112878;
        private static readonly double MinLongitude = -180;
        private static readonly double MaxLongitude = 180;
        /// <summary>
        /// Shared by every download worker; it picks the {0} number and the length of the
        /// SourceTail prefix for each request.
        /// </summary>
        private static Random rng = new Random();
        private TextBox txtminLon;
        private TextBox txtmaxLat;
        private TextBox txtmaxLon;
        private TextBox txtminLat;
        private ComboBox cmbLevel;
        /// <summary>
        /// A prefix of this word, of random length, fills the {4} slot of TileSource.
        /// </summary>
        private const string SourceTail = "Galileo";
        /// <summary>
        /// Serialises the check-and-increment of ProxyConfig.ProxyIndex when several workers fail
        /// at the same time.
        /// </summary>
        private object objlock = new object();
        private LabelX labelX1;
        private LabelX labelX2;
        private LabelX labelX3;
        private LabelX labelX4;
        private LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPtah;
        private ButtonX btnPath;
        private ButtonX btnDownLoad;
        private ButtonX btnCancel;
        private ComboBox cmbType;
        /// <summary>
        /// OnSetStatus receives one status line per saved tile and per exported block. OnHideStatus
        /// receives true when a download starts and false after the join finishes.
        /// </summary>
        public SetStatusHandler OnSetStatus = null;
        public SetStatusHideHandler OnHideStatus = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox grbDefine;
        private RadioButton rdbRangDefiend;
        private RadioButton rdbRangAuto;
        private GroupBox grbAuto;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCenterLon;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCenterLat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRangWide;
        private RadioButton rdbCurrentPos;
        private LabelX labelX12;
        private RadioButton rdbDefiendPos;
        private LabelX labelX10;
        private LabelX labelX9;
        private GroupBox grbType;
        private RadioButton rdbDefiendType;
        private RadioButton rdbCurentType;
        private GroupBox grbLeave;
        private RadioButton rdbCurrentLeave;
        private RadioButton rdbDefiendLeave;
        private LabelX labelX5;
        private LabelX labelX7;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private ResourceSettings _res = new ResourceSettings(typeof(FrmDownloader));
        private System.Windows.Forms.Timer lisitenTime;
        /// <summary>
        /// InitString fills only [0], the prefix for a downloaded tile, and [1], the prefix for an
        /// exported block.
        /// </summary>
        private string[] _info = new string[3];
        /// <summary>
        /// The output folder. It is set from txtPtah by btnDownLoad_Click or btnPath_Click, and
        /// read by worker threads, JoinImage and RectifyImage.
        /// </summary>
        private string _dir = "";
        private GroupBox groupBox3;
        /// <summary>
        /// The background thread that runs StartGetProxy. It is kept so that a click while a fetch
        /// is running does not start a second one.
        /// </summary>
        private Thread InitProxtThread = null;
        /// <summary>
        /// DoLoad turns proxy mode on whenever this list holds any entry, whatever the radio
        /// buttons say.
        /// </summary>
        private List<string> _proxylist = new List<string>();
        /// <summary>
        /// Set to true by StartGetProxy on its background thread. btnDownLoad_Click refuses proxy
        /// mode until it is true.
        /// </summary>
        private bool _getproxyed = false;
        private LabelX labProxyInfo;
        private ButtonX btnGetProxy;
        private RadioButton rdbUseProxy;
        private RadioButton rdbNoProxy;
        // 瓦片服务地址 (appSettings "TileServer", 原为 https://mts{0}.google.com), 检查代理的网页 (appSettings "ProxyCheckUrl")
        private static readonly string TileServer = ConfigurationManager.AppSettings["TileServer"] ?? "http://127.0.0.1:8765";
        private static readonly string ProxyCheckUrl = ConfigurationManager.AppSettings["ProxyCheckUrl"] ?? "http://127.0.0.1:8765/";
        /// <summary>
        /// Template slots: {1} tile x, {2} tile y, {3} zoom, {4} SourceTail prefix, {5} language.
        /// btnDownLoad_Click replaces the whole string before each download, depending on cmbType.
        /// </summary>
        private string TileSource = TileServer + @"/vt/lyrs=m@207000000&hl={5}&gl=CN&src=app&x={1}&y={2}&z={3}&s={4}";
        /// <summary>
        /// Copied from the global language setting by InitString and used for the {5} slot of the
        /// tile URL.
        /// </summary>
        private string _langtype = "zh-CN";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitString must run after InitializeComponent, because it clears and fills cmbType and
        /// sets indexes on combo boxes created there.
        /// </summary>
        public FrmDownloader()
        {
            InitializeComponent();
            InitString();
        }


        /// <summary>
        /// Setting the radio buttons here raises their CheckedChanged handlers. These pull the
        /// centre, map type and zoom from the _web page into the form.
        /// </summary>
        private void FrmDownloader_Load(object sender, EventArgs e)
        {
            InitRadButton();
        }


        /// <summary>
        /// Only "en-US", "zh-CN" and "zh-TW" add cmbType items and fill the status prefixes. Any
        /// other code leaves them as they were.
        /// </summary>
        private void InitString()
        {
            string langtype = CGlobalVariables.strLanguageType;
            cmbType.Items.Clear();
            if (langtype == "en-US")
            {
                this._info[0] = "DownLoad:";
                this._info[1] = "Export:";
                cmbType.Items.Add("Google RoadMap");
                cmbType.Items.Add("Google SatelliteMap");
            }
            else if (langtype == "zh-CN")
            {
                this._info[0] = "下 载:";
                this._info[1] = "输 出:";
                cmbType.Items.Add("Google 街道地图");
                cmbType.Items.Add("Google 卫星地图");
            }
            else if (langtype == "zh-TW")
            {
                this._info[0] = "下 載";
                this._info[1] = "輸出:";
                cmbType.Items.Add("Google 街道地圖");
                cmbType.Items.Add("Google 衛星地圖");
            }
            _langtype = langtype;
            cmbType.SelectedIndex = 0;
            // Selects the sixteenth of the 19 level entries that InitializeComponent loads from
            // resources.
            cmbLevel.SelectedIndex = 15;
        }


        private void InitRadButton()
        {
            this.cmbRangWide.SelectedIndex = 0;
            this.rdbRangAuto.Checked = true;
            this.rdbCurrentPos.Checked = true;
            this.rdbCurentType.Checked = true;
            this.rdbCurrentLeave.Checked = true;
            // Checking rdbNoProxy raises its handler, which disables btnGetProxy and hides
            // labProxyInfo.
            this.rdbNoProxy.Checked = true;
            this.labProxyInfo.Visible = false;
        }


        /// <summary>
        /// lat1/long1 must be the north-west corner and lat2/long2 the south-east one, so that tx1
        /// ≤ tx2 and ty1 ≤ ty2. With the corners swapped, both loops run zero times and nothing is
        /// queued. Example at level 2: (lat 60, lon -170) gives tile (0,0) and (lat -60, lon 170)
        /// gives tile (3,3), which queues 16 items.
        /// </summary>
        private void DoLoad(double lat1, double long1, double lat2, double long2, int level)
        {
            int tx1, ty1, tx2, ty2;
            LatLongToTileXY(lat1, long1, level, out tx1, out ty1);
            LatLongToTileXY(lat2, long2, level, out tx2, out ty2);
            bool bProxy = false;
            if (this.rdbUseProxy.Checked)
            {
                bProxy = true;
            }
            if (this._proxylist.Count > 0)
            {
                bProxy = true;
            }
            // The pool is capped at 20 worker threads. lisitenTime_Tick treats exactly 20
            // available worker threads as "all downloads done", so the two numbers must stay
            // equal.
            ThreadPool.SetMaxThreads(20, 20);
            for (int i = tx1; i <= tx2; i++)
            {
                for (int j = ty1; j <= ty2; j++)
                {
                    // WaitCallback takes a single object, so x, y, level and the proxy flag are
                    // packed into a string such as "5|3|4|0". DownloadCallback splits it back
                    // apart.
                    string param = i.ToString() + "|" + j.ToString() + "|" + level.ToString() + "|" + (bProxy == true ? "1" : "0");
                    ThreadPool.QueueUserWorkItem(new WaitCallback(this.DownloadCallback), param);
                }
            }
            // The polling timer starts only after every tile is queued. It ticks every 5000 ms on
            // the UI thread.
            lisitenTime.Enabled = true;
        }


        /// <summary>
        /// Web Mercator projection to tile indexes: x runs west to east from 0 to 1, and y runs
        /// north to south from 0 to 1; both are scaled by 2^level. Example at level 1 (mapSize 2):
        /// lat 0, lon 0 gives x = y = 0.5, so tile (1,1). Lon 180 gives x·mapSize = 2, which is
        /// clipped to column 1.
        /// </summary>
        private void LatLongToTileXY(double latitude, double longitude, int levelOfDetail, out int tileX, out int tileY)
        {
            uint mapSize = (uint)(1 << levelOfDetail);
            latitude = this.Clip(latitude, MinLatitude, MaxLatitude);
            longitude = this.Clip(longitude, MinLongitude, MaxLongitude);
            double x = (longitude + 180) / 360;
            double sinLatitude = Math.Sin(latitude * Math.PI / 180);
            double y = 0.5 - (Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI));
            tileX = (int)this.Clip(x * mapSize, 0, mapSize - 1);
            tileY = (int)this.Clip(y * mapSize, 0, mapSize - 1);
        }


        /// <summary>
        /// Returns the north-west corner of the tile. Example at level 1, tile (1,1): y = 0.5 − 0.5
        /// = 0, so lon = 0.5·360 − 180 = 0, and lat = 90 − 360·atan(e^0)/π = 0.
        /// </summary>
        private void TileXYToLatLong(int tileX, int tileY, int levelOfDetail, out double latitude, out double longitude)
        {
            uint mapSize = (uint)(1 << levelOfDetail);
            tileX = (int)this.Clip(tileX, 0, mapSize - 1);
            tileY = (int)this.Clip(tileY, 0, mapSize - 1);
            double y = 0.5 - ((tileY * 1.0) / (mapSize * 1.0)) * 1.0;
            longitude = ((tileX * 1.0) / (mapSize * 1.0)) * 360.0 - 180.0;
            latitude = 90 - 360 * Math.Atan(Math.Exp(-y * 2.0 * Math.PI)) / Math.PI;
            latitude = this.Clip(latitude, MinLatitude, MaxLatitude);
            longitude = this.Clip(longitude, MinLongitude, MaxLongitude);
        }

        private double Clip(double n, double minValue, double maxValue)
        {
            return Math.Min(Math.Max(n, minValue), maxValue);
        }


        /// <summary>
        /// Runs on a thread-pool thread. The work item always starts Download with nTime = 0, and
        /// its result is ignored.
        /// </summary>
        private void DownloadCallback(object obj)
        {
            string[] points = obj.ToString().Split(new char[] { '|' });
            int x, y, l;
            bool bProxy = false;
            x = Convert.ToInt32(points[0]);
            y = Convert.ToInt32(points[1]);
            l = Convert.ToInt32(points[2]);
            if (points[3] == "1")
            {
                bProxy = true;
            }
            Download(x, y, l, bProxy, 0);
        }


        /// <summary>
        /// Returns true once a tile has been decoded and saved. Without a proxy it makes one
        /// attempt. With a proxy, each failure moves on to the next proxy and calls itself again,
        /// until ProxyIndex reaches ProxyCount and it returns false. nTime is only passed along
        /// unchanged.
        /// </summary>
        public bool Download(int x, int y, int l, bool bProxy, int nTime)
        {
            if (bProxy)
            {
                // Every proxy in ProxyConfig has already failed, so no request is made.
                if (ProxyConfig.ProxyIndex == ProxyConfig.ProxyCount)
                {
                    return false;
                }
            }
            // Example: x=5, y=3, l=4 fills "x=5&y=3&z=4". rng.Next(SourceTail.Length) is 0 to 6,
            // so s= gets "" up to "Galile". rng.Next(4) gives 0 to 3 for {0}.
            string url = string.Format(this.TileSource, rng.Next(4), x, y, l, SourceTail.Substring(0, rng.Next(SourceTail.Length)), this._langtype);
            string name = string.Format(NameFormat, y, x, l);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64; rv:21.0) Gecko/20130109 Firefox/21.0";
            request.Referer = url;
            // A 2000 ms timeout makes GetResponse throw, which the catch below treats like any
            // other failure.
            request.Timeout = 2000;
            // Taken before the request so that, when several workers fail on the same proxy, only
            // the first one to get the lock advances ProxyIndex. The others see that it already
            // moved past preIndex and just retry with the new proxy.
            int preIndex = ProxyConfig.ProxyIndex;
            if (bProxy)
            {
                System.Net.WebProxy proxyobject = ProxyConfig.GetProxy();
                proxyobject.BypassProxyOnLocal = false;
                proxyobject.Credentials = System.Net.CredentialCache.DefaultCredentials;
                request.Proxy = proxyobject;
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response != null)
                    {
                        Stream stream = response.GetResponseStream();
                        if (stream != null)
                        {
                            Image image = Image.FromStream(stream);
                            // Saved under the y-x-l name in _dir, which is where JoinImage later
                            // looks for it.
                            image.Save(Path.Combine(_dir, name));
                            stream.Dispose();
                        }
                        if (OnSetStatus != null)
                        {
                            string strStatue = _info[0] + name;
                            OnSetStatus(strStatue);
                        }
                        return true;
                    }
                    else
                    {
                        if (bProxy)
                        {
                            lock (objlock)
                            {
                                if (preIndex >= ProxyConfig.ProxyIndex)
                                {
                                    ProxyConfig.ProxyIndex++;
                                }
                            }
                            return Download(x, y, l, bProxy, nTime);
                        }
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Reached on a timeout, on a failing HTTP status that GetResponse throws for, on
                // an image that cannot be decoded, or on a file that cannot be written.
                if (bProxy)
                {
                    lock (objlock)
                    {
                        if (preIndex >= ProxyConfig.ProxyIndex)
                        {
                            ProxyConfig.ProxyIndex++;
                        }
                    }
                    return Download(x, y, l, bProxy, nTime);
                }
                return false;
            }
        }

        /// <summary>
        /// Walks the tile range in steps of 20 columns and 20 rows and builds one bitmap per block.
        /// Example: x1=10, x2=54 gives blocks starting at 10, 30 and 50, and the last one is 5
        /// tiles (1280 px) wide. A tile file that is missing leaves its 256 px square empty.
        /// </summary>
        private void JoinImage(int x1, int y1, int x2, int y2, int leave)
        {
            for (int i = x1; i <= x2; i += 20)
            {
                for (int j = y1; j <= y2; j += 20)
                {
                    int width = 256 * 20, height = 256 * 20;
                    if ((x2 - i) < 20)
                    {
                        width = 256 * (x2 - i + 1);
                    }
                    if ((y2 - j) < 20)
                    {
                        height = 256 * (y2 - j + 1);
                    }
                    Bitmap bitmap = new Bitmap(width, height);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.DrawImage(bitmap, width, height);
                    for (int x = 0; x < 20 && (i + x) <= x2; x++)
                    {
                        for (int y = 0; y < 20 && (j + y) <= y2; y++)
                        {
                            // Same y-x-l order as the name built in Download.
                            string name = string.Format(NameFormat, (j + y), (i + x), leave);
                            if (File.Exists(_dir + "\\" + name))
                            {
                                Image image = new Bitmap(Path.Combine(_dir, name));
                                g.DrawImage(image, x * 256, y * 256);
                                image.Dispose();
                                // Each tile file is deleted once it has been drawn, so running the
                                // join again on the same range finds no tiles.
                                File.Delete(_dir + "\\" + name);
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    g.Dispose();
                    int w, h;
                    w = 20;
                    h = 20;
                    if ((x2 - i) < 20)
                    {
                        w = x2 - i + 1;
                    }
                    if ((y2 - j) < 20)
                    {
                        h = y2 - j + 1;
                    }
                    // Corners in the order NW, NE, SW, SE. i+w and j+h are the indexes of the
                    // first tile past the block, and their north-west corner is the block's east
                    // or south edge. The order must match pLayerPoints in RectifyImage.
                    Point2D[] OriginPoints = new Point2D[4];
                    double tlat, tlon;
                    TileXYToLatLong(i, j, leave, out tlat, out tlon);
                    OriginPoints[0].X = tlon;
                    OriginPoints[0].Y = tlat;
                    TileXYToLatLong(i + w, j, leave, out tlat, out tlon);
                    OriginPoints[1].X = tlon;
                    OriginPoints[1].Y = tlat;
                    TileXYToLatLong(i, j + h, leave, out tlat, out tlon);
                    OriginPoints[2].X = tlon;
                    OriginPoints[2].Y = tlat;
                    TileXYToLatLong(i + w, j + h, leave, out tlat, out tlon);
                    OriginPoints[3].X = tlon;
                    OriginPoints[3].Y = tlat;
                    // Example: a block starting at tile column 10, row 30 becomes "10-30.bmp", and
                    // RectifyImage turns that into "10-30.tif".
                    string strname = i.ToString() + "-" + j.ToString() + ".bmp";
                    if (OnSetStatus != null)
                    {
                        string strStatue = this._info[1] + strname;
                        OnSetStatus(strStatue);
                    }
                    // RectifyImage saves and disposes the bitmap; its result is not checked here.
                    RectifyImage(strname, bitmap, OriginPoints);
                }
            }
        }

        /// <summary>
        /// 纠正图片保存
        /// </summary>
        /// <param name="filename">图片文件名</param>
        private bool RectifyImage(string filename, Image geImage, Point2D[] pTargetPoints)
        {
            // Saves the block as a BMP and loads it as the only layer of a temporary project. It
            // then maps the layer's four bound corners onto the lat/long corners in pTargetPoints
            // with linear rectification, and writes a TIFF tagged GCS_WGS_1984. Any exception
            // returns false and skips the cleanup at the end.
            bool bret = false;
            try
            {
                string stDir = _dir;
                string fn = Path.Combine(stDir, filename);
                geImage.Save(fn, ImageFormat.Bmp);
                geImage.Dispose();
                GC.Collect();
                string OutFile_Tif = fn.Replace(".bmp", ".tif");
                // Built by plain concatenation with no separator: for _dir "D:\tiles" the project
                // file is "D:\tilesTemp.emp".
                string TempProject = stDir + "Temp.emp";
                Project prj = new Project();
                MapView mv = new MapView();
                mv.Attach(prj);
                prj.Create(TempProject);
                prj.Map.AddLayer(fn);
                JalvoVik.Objects.Layer pLayer = prj.Map.GetLayer(0);
                if (pLayer != null)
                {
                    pLayer.ComputeBounds();
                    Rectangle2D rect = pLayer.Bounds;
                    Point2D[] pLayerPoints = new Point2D[4];
                    // Pixel-space corners in the same NW, NE, SW, SE order as the target points,
                    // so that each corner pairs with its lat/long.
                    pLayerPoints[0] = new Point2D(rect.Left, rect.Top);
                    pLayerPoints[1] = new Point2D(rect.Right, rect.Top);
                    pLayerPoints[2] = new Point2D(rect.Left, rect.Bottom);
                    pLayerPoints[3] = new Point2D(rect.Right, rect.Bottom);
                    Rectify rectify = new Rectify();
                    rectify.SetContrlPoints(pLayerPoints, pTargetPoints);
                    if (rectify.RectifyRaster(pLayer as JalvoVik.Objects.RasterLayer, OutFile_Tif, RectifyMethod.sctLinear))
                    {
                        prj.Map.RemoveAllLayer();
                        JalvoVik.Objects.Layer m_pTifLayer = prj.Map.AddLayer(OutFile_Tif);
                        JalvoVik.Objects.Layer pTifLayer = prj.Map.GetLayer(OutFile_Tif);
                        //设置坐标系
                        m_pTifLayer.CoordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
                        m_pTifLayer.Save();
                        bret = true;
                    }
                    else
                    {
                        bret = false;
                    }
                }

                prj.Close();
                // The project file and the intermediate BMP are removed, leaving only the TIFF.
                File.Delete(TempProject);
                File.Delete(fn);
                return bret;
            }
            catch (Exception)
            {
                return false;
            }

        }


        /// <summary>
        /// Completion check. When the pool again reports 20 free worker threads, the range is
        /// rebuilt from the current form fields rather than kept from DoLoad. Editing the fields
        /// during a download therefore changes which tiles are joined.
        /// </summary>
        private void lisitenTime_Tick(object sender, EventArgs e)
        {
            int workerThreads, completionPortThreads;
            ThreadPool.GetAvailableThreads(out workerThreads, out completionPortThreads);
            if (workerThreads == 20)
            {
                int leave = Convert.ToInt32(cmbLevel.Text);
                double lname = 0, tltd = 0, lnax = 0, ltax = 0;
                if (rdbRangAuto.Checked)
                {
                    double lon = Convert.ToDouble(txtCenterLon.Text), lat = Convert.ToDouble(txtCenterLat.Text), lofset = Convert.ToDouble(cmbRangWide.Text);

                    GetViewByCenter(lon, lat, lofset, lofset, ref lname, ref tltd, ref lnax, ref ltax);
                }
                else
                {
                    lname = Convert.ToDouble(txtminLon.Text);
                    tltd = Convert.ToDouble(txtminLat.Text);
                    lnax = Convert.ToDouble(txtmaxLon.Text);
                    ltax = Convert.ToDouble(txtmaxLat.Text);
                }
                int xstart, ystart, xend, yend;
                // ltax/lname are the top latitude and left longitude, and tltd/lnax the bottom
                // latitude and right longitude. This gives start ≤ end in the same way as DoLoad.
                LatLongToTileXY(ltax, lname, leave, out xstart, out ystart);
                LatLongToTileXY(tltd, lnax, leave, out xend, out yend);
                // Blocks the UI thread for 2 s before joining.
                Thread.Sleep(2000);
                JoinImage(xstart, ystart, xend, yend, leave);
                // Disabled before the message box, because its modal loop would otherwise let
                // further ticks run the join again.
                lisitenTime.Enabled = false;
                if (OnHideStatus != null)
                {
                    OnHideStatus(false);
                }
                MessageBox.Show(_res.GetLangString("2103"));
            }
        }


        /// <summary>
        /// Checks the level and the folder, and checks that proxies were fetched if proxy mode is
        /// chosen. It then builds the north-west and south-east corners, selects the URL template
        /// and queues the download. Note that blat ends up holding the top latitude and blon the
        /// bottom latitude.
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            if (cmbLevel.SelectedIndex == -1)
            {
                MessageBox.Show(_res.GetLangString("2101"));
                return;
            }
            string stdir = txtPtah.Text.Trim();
            if (stdir == "")
            {
                MessageBox.Show(_res.GetLangString("2102"));
                return;
            }
            _dir = stdir;
            if (this.rdbUseProxy.Checked)
            {
                if (!this._getproxyed)
                {
                    MessageBox.Show(_res.GetLangString("2104"));
                    return;
                }
            }
            if (OnHideStatus != null)
            {
                OnHideStatus(true);
            }
            double tlon = 0, blat = 0, rlon = 0, blon = 0;
            if (rdbRangAuto.Checked)
            {
                double lon = Convert.ToDouble(txtCenterLon.Text.Trim()), lat = Convert.ToDouble(txtCenterLat.Text.Trim()), lofset = Convert.ToDouble(cmbRangWide.Text);
                // GetViewByCenter fills lower-left lon, lower-left lat, upper-right lon and
                // upper-right lat, in that order.
                GetViewByCenter(lon, lat, lofset, lofset, ref tlon, ref blon, ref rlon, ref blat);

            }
            else
            {
                tlon = Convert.ToDouble(txtminLon.Text);
                blat = Convert.ToDouble(txtmaxLat.Text);
                rlon = Convert.ToDouble(txtmaxLon.Text);
                blon = Convert.ToDouble(txtminLat.Text);
            }
            int pleave = Convert.ToInt32(cmbLevel.Text);
            // Index 0 picks the first template and any other index picks the second. Both keep the
            // {1} to {5} slots that Download fills.
            if (cmbType.SelectedIndex == 0)
            {
                TileSource = TileServer + @"/vt/lyrs=m@253000000&hl={5}&gl=CN&src=app&x={1}&y={2}&z={3}&s={4}";
            }
            else
            {
                TileSource = TileServer + @"/vt/lyrs=s@145&hl={5}&gl=cn&src=app&x={1}&y={2}&z={3}&s={4}";
            }
            DoLoad(blat, tlon, blon, rlon, pleave);

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }


        private void btnPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtPtah.Text = dialog.SelectedPath;
                _dir = txtPtah.Text;
            }

        }


        /// <summary>
        /// Clears _getproxyed so that downloads in proxy mode wait for the new fetch.
        /// </summary>
        private void btnGetProxy_Click(object sender, EventArgs e)
        {
            _getproxyed = false;
            this.labProxyInfo.Visible = true;
            // A finished fetch can't be started again, so a new thread takes its place.
            if (InitProxtThread == null || InitProxtThread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                InitProxtThread = new Thread(new ThreadStart(StartGetProxy));
            }
            // A thread that is still running is neither replaced nor started again.
            if (InitProxtThread.ThreadState == System.Threading.ThreadState.Unstarted || InitProxtThread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                InitProxtThread.IsBackground = true;
                InitProxtThread.Start();
            }
        }

        /// <summary>
        ///  获取显示地图区域的左上下、右下经纬度
        /// </summary>
        private void GetViewByCenter(double dCLon, double dCLat, double dOffectX, double dOffectY, ref double dLBLon, ref double dLBLat, ref double dRTLon, ref double dRTLat)
        {
            // Converts the centre to Gauss plane coordinates on the WGS 84 ellipsoid (a = 6378137,
            // 1/f = 298.257223563). It moves half the width down and up on both plane axes and
            // converts both points back. Example: a width of 1000 puts each corner 500 plane units
            // from the centre on each axis.
            double[] gaussPoint, leftPoint, rightPoint, leftGeoPoint, rightGeoPoint;
            gaussPoint = new double[] { dCLat, dCLon, 0 };
            leftPoint = new double[3];
            rightPoint = new double[3];
            leftGeoPoint = new double[3];
            rightGeoPoint = new double[3];
            gaussPoint = GaussProjection.GeoToPlane(gaussPoint, 6378137.0, 298.257223563);
            leftPoint = new double[] { (gaussPoint[0] - 0.5 * dOffectX), (gaussPoint[1] - 0.5 * dOffectY), 0 };
            rightPoint = new double[] { (gaussPoint[0] + 0.5 * dOffectX), (gaussPoint[1] + 0.5 * dOffectY), 0 };
            leftGeoPoint = GaussProjection.PlaneToGeo(leftPoint, 6378137.0, 298.257223563);
            rightGeoPoint = GaussProjection.PlaneToGeo(rightPoint, 6378137.0, 298.257223563);
            dLBLon = leftGeoPoint[1];
            dLBLat = leftGeoPoint[0];
            dRTLon = rightGeoPoint[1];
            dRTLat = rightGeoPoint[0];
        }

        /// <summary>
        /// 获取显示地图区域的左上下、右下经纬度
        /// </summary>
        private void GetViewBound(ref double dLBLon, ref double dLBLat, ref double dRTLon, ref double dRTLat)
        {
            // Expects the page script to return "lon|lat|lon|lat". A string that cannot be parsed
            // sets all four to 0, and a null result leaves the arguments unchanged.
            object obj = _web.Document.InvokeScript("getGMapBound");
            if (obj != null)
            {
                try
                {
                    string[] points = obj.ToString().Split(new char[] { '|' });
                    dLBLon = Convert.ToDouble(points[0]);
                    dLBLat = Convert.ToDouble(points[1]);
                    dRTLon = Convert.ToDouble(points[2]);
                    dRTLat = Convert.ToDouble(points[3]);
                }
                catch
                {
                    dLBLon = dLBLat = dRTLon = dRTLat = 0;
                }
            }
        }

        /// <summary>
        /// 获取显示地图中心点经纬度
        /// </summary>
        private void GetCenter(ref double dLon, ref double dLat)
        {
            // Expects "lon|lat" from the page. With no document or no result, both come back as 0.
            object obj = _web.Document != null ? _web.Document.InvokeScript("getGMapCenter") : null;
            if (obj != null)
            {
                string str = obj.ToString();

                string[] points = str.Split(new char[] { '|' });
                dLon = Convert.ToDouble(points[0]);
                dLat = Convert.ToDouble(points[1]);
            }
            else
            {
                dLon = dLat = 0;
            }
        }

        /// <summary>
        /// 获取显示地图类型
        /// </summary>
        private int GetType()
        {
            // Returns 0 for "ROADMAP" (in any case) or when the page gives nothing, and 1 for any
            // other type. These match the two cmbType indexes.
            int ntype = 0;
            object obj = _web.Document != null ? _web.Document.InvokeScript("getGMapType", new string[] { "1" }) : null;
            if (obj != null)
            {
                string str = obj.ToString();
                str = str.ToUpper();
                if (str == "ROADMAP")
                {
                    ntype = 0;
                }
                else
                {
                    ntype = 1;
                }
            }
            return ntype;
        }

        /// <summary>
        /// 获取地图显示缩放比例
        /// </summary>
        private int GetLeave()
        {
            // Falls back to the current index + 1. Because SetLeave subtracts 1 again, the
            // selection stays the same when the page returns nothing. Example: index 15 gives 16,
            // which gives index 15.
            int zoom = this.cmbLevel.SelectedIndex + 1;
            if (_web.Document != null)
            {

                object obj = _web.Document.InvokeScript("getGMapLeave");
                if (obj != null)
                {
                    zoom = Convert.ToInt32(obj);
                }
            }
            return zoom;
        }

        //根据显示地图设置地图数据自动下载参数
        #region


        /// <summary>
        /// 设置当前地图视图中心点位置
        /// </summary>
        private void SetCurrentPos()
        {
            // The boxes are enabled before writing. rdbCurrentPos_CheckedChanged disables them
            // again afterwards.
            double lon = 0, lat = 0;
            GetCenter(ref lon, ref lat);
            this.txtCenterLat.Enabled = true;
            this.txtCenterLon.Enabled = true;
            this.txtCenterLon.Text = lon.ToString();
            this.txtCenterLat.Text = lat.ToString();
        }

        /// <summary>
        /// 设置地图显示类型
        /// </summary>
        private void SetType()
        {
            int ntype = GetType();
            this.cmbType.Enabled = true;
            this.cmbType.SelectedIndex = ntype;
        }

        /// <summary>
        /// 设置地图显示缩放比例
        /// </summary>
        private void SetLeave()
        {
            int leave = GetLeave();
            this.cmbLevel.Enabled = true;
            this.cmbLevel.SelectedIndex = leave - 1;
        }
        #endregion

        /// <summary>
        /// Only one of the two range panels is editable at a time. btnDownLoad_Click and
        /// lisitenTime_Tick read the panel that matches rdbRangAuto.
        /// </summary>
        private void rdbRangAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbRangAuto.Checked)
            {
                this.grbAuto.Enabled = true;
                this.grbDefine.Enabled = false;
            }
            else
            {
                this.grbAuto.Enabled = false;
                this.grbDefine.Enabled = true;
            }
        }

        /// <summary>
        /// Checking this button copies the map centre into the boxes and locks them; unchecking it
        /// unlocks them for typing.
        /// </summary>
        private void rdbCurrentPos_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCurrentPos.Checked)
            {
                SetCurrentPos();
                this.txtCenterLat.Enabled = false;
                this.txtCenterLon.Enabled = false;
            }
            else
            {
                this.txtCenterLat.Enabled = true;
                this.txtCenterLon.Enabled = true;
            }
        }

        /// <summary>
        /// Checking this button takes the map type from the page and locks cmbType.
        /// </summary>
        private void rdbCurentType_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbCurentType.Checked)
            {
                this.SetType();
                this.cmbType.Enabled = false;
            }
            else
            {
                this.cmbType.Enabled = true;
            }
        }

        /// <summary>
        /// Checking this button takes the zoom from the page and locks cmbLevel.
        /// </summary>
        private void rdbCurrentLeave_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbCurrentLeave.Checked)
            {
                this.SetLeave();
                this.cmbLevel.Enabled = false;
            }
            else
            {
                this.cmbLevel.Enabled = true;
            }
        }

        /// <summary>
        /// Proxies can be fetched only when the proxy option is chosen.
        /// </summary>
        private void rdbNoProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoProxy.Checked)
            {
                this.btnGetProxy.Enabled = false;
                this.labProxyInfo.Visible = false;
            }
            else
            {
                this.btnGetProxy.Enabled = true;
            }
        }


        /// <summary>
        /// Runs on the background thread from btnGetProxy_Click. The results of tools.Start() are
        /// passed to ProxyConfig, which Download reads, and _getproxyed is set only after that, so
        /// downloads can then use proxy mode.
        /// </summary>
        private void StartGetProxy()
        {
            CheckProxyWeb web = new CheckProxyWeb();
            web.CnProxy = true;
            ProxyTools tools = new ProxyTools(300, 1, ProxyCheckUrl, web);
            tools.Start();
            ProxyConfig.SetProxys(tools.proxyResultList);
            _getproxyed = true;
        }

        /// <summary>
        /// The components container holds lisitenTime, so disposing it here also stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls from the form's resources. It also sets the 5000 ms
        /// timer interval and wires the Click, CheckedChanged, Tick and Load handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloader));
            this.txtminLon = new System.Windows.Forms.TextBox();
            this.txtmaxLat = new System.Windows.Forms.TextBox();
            this.txtmaxLon = new System.Windows.Forms.TextBox();
            this.txtminLat = new System.Windows.Forms.TextBox();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lisitenTime = new System.Windows.Forms.Timer(this.components);
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtPtah = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnPath = new DevComponents.DotNetBar.ButtonX();
            this.btnDownLoad = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbRangDefiend = new System.Windows.Forms.RadioButton();
            this.grbDefine = new System.Windows.Forms.GroupBox();
            this.rdbRangAuto = new System.Windows.Forms.RadioButton();
            this.grbAuto = new System.Windows.Forms.GroupBox();
            this.rdbCurrentPos = new System.Windows.Forms.RadioButton();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.txtCenterLon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCenterLat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbRangWide = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.rdbDefiendPos = new System.Windows.Forms.RadioButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.grbType = new System.Windows.Forms.GroupBox();
            this.rdbDefiendType = new System.Windows.Forms.RadioButton();
            this.rdbCurentType = new System.Windows.Forms.RadioButton();
            this.grbLeave = new System.Windows.Forms.GroupBox();
            this.rdbCurrentLeave = new System.Windows.Forms.RadioButton();
            this.rdbDefiendLeave = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labProxyInfo = new DevComponents.DotNetBar.LabelX();
            this.btnGetProxy = new DevComponents.DotNetBar.ButtonX();
            this.rdbUseProxy = new System.Windows.Forms.RadioButton();
            this.rdbNoProxy = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbDefine.SuspendLayout();
            this.grbAuto.SuspendLayout();
            this.grbType.SuspendLayout();
            this.grbLeave.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtminLon
            // 
            resources.ApplyResources(this.txtminLon, "txtminLon");
            this.txtminLon.Name = "txtminLon";
            // 
            // txtmaxLat
            // 
            resources.ApplyResources(this.txtmaxLat, "txtmaxLat");
            this.txtmaxLat.Name = "txtmaxLat";
            // 
            // txtmaxLon
            // 
            resources.ApplyResources(this.txtmaxLon, "txtmaxLon");
            this.txtmaxLon.Name = "txtmaxLon";
            // 
            // txtminLat
            // 
            resources.ApplyResources(this.txtminLat, "txtminLat");
            this.txtminLat.Name = "txtminLat";
            // 
            // cmbLevel
            // 
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] {
            resources.GetString("cmbLevel.Items"),
            resources.GetString("cmbLevel.Items1"),
            resources.GetString("cmbLevel.Items2"),
            resources.GetString("cmbLevel.Items3"),
            resources.GetString("cmbLevel.Items4"),
            resources.GetString("cmbLevel.Items5"),
            resources.GetString("cmbLevel.Items6"),
            resources.GetString("cmbLevel.Items7"),
            resources.GetString("cmbLevel.Items8"),
            resources.GetString("cmbLevel.Items9"),
            resources.GetString("cmbLevel.Items10"),
            resources.GetString("cmbLevel.Items11"),
            resources.GetString("cmbLevel.Items12"),
            resources.GetString("cmbLevel.Items13"),
            resources.GetString("cmbLevel.Items14"),
            resources.GetString("cmbLevel.Items15"),
            resources.GetString("cmbLevel.Items16"),
            resources.GetString("cmbLevel.Items17"),
            resources.GetString("cmbLevel.Items18")});
            resources.ApplyResources(this.cmbLevel, "cmbLevel");
            this.cmbLevel.Name = "cmbLevel";
            // 
            // lisitenTime
            // 
            this.lisitenTime.Interval = 5000;
            this.lisitenTime.Tick += new System.EventHandler(this.lisitenTime_Tick);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // txtPtah
            // 
            this.txtPtah.Border.Class = "TextBoxBorder";
            this.txtPtah.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPtah, "txtPtah");
            this.txtPtah.Name = "txtPtah";
            // 
            // btnPath
            // 
            this.btnPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnPath, "btnPath");
            this.btnPath.Name = "btnPath";
            this.btnPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownLoad.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnDownLoad, "btnDownLoad");
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            resources.GetString("cmbType.Items"),
            resources.GetString("cmbType.Items1")});
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Name = "cmbType";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPtah);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.btnPath);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbRangDefiend);
            this.groupBox2.Controls.Add(this.grbDefine);
            this.groupBox2.Controls.Add(this.rdbRangAuto);
            this.groupBox2.Controls.Add(this.grbAuto);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rdbRangDefiend
            // 
            resources.ApplyResources(this.rdbRangDefiend, "rdbRangDefiend");
            this.rdbRangDefiend.Name = "rdbRangDefiend";
            this.rdbRangDefiend.TabStop = true;
            this.rdbRangDefiend.UseVisualStyleBackColor = true;
            // 
            // grbDefine
            // 
            this.grbDefine.Controls.Add(this.txtminLon);
            this.grbDefine.Controls.Add(this.txtmaxLat);
            this.grbDefine.Controls.Add(this.labelX1);
            this.grbDefine.Controls.Add(this.labelX2);
            this.grbDefine.Controls.Add(this.txtminLat);
            this.grbDefine.Controls.Add(this.labelX4);
            this.grbDefine.Controls.Add(this.txtmaxLon);
            this.grbDefine.Controls.Add(this.labelX3);
            resources.ApplyResources(this.grbDefine, "grbDefine");
            this.grbDefine.Name = "grbDefine";
            this.grbDefine.TabStop = false;
            // 
            // rdbRangAuto
            // 
            resources.ApplyResources(this.rdbRangAuto, "rdbRangAuto");
            this.rdbRangAuto.Name = "rdbRangAuto";
            this.rdbRangAuto.TabStop = true;
            this.rdbRangAuto.UseVisualStyleBackColor = true;
            this.rdbRangAuto.CheckedChanged += new System.EventHandler(this.rdbRangAuto_CheckedChanged);
            // 
            // grbAuto
            // 
            this.grbAuto.Controls.Add(this.rdbCurrentPos);
            this.grbAuto.Controls.Add(this.labelX7);
            this.grbAuto.Controls.Add(this.txtCenterLon);
            this.grbAuto.Controls.Add(this.txtCenterLat);
            this.grbAuto.Controls.Add(this.cmbRangWide);
            this.grbAuto.Controls.Add(this.labelX12);
            this.grbAuto.Controls.Add(this.rdbDefiendPos);
            this.grbAuto.Controls.Add(this.labelX5);
            this.grbAuto.Controls.Add(this.labelX10);
            this.grbAuto.Controls.Add(this.labelX9);
            this.grbAuto.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.grbAuto, "grbAuto");
            this.grbAuto.Name = "grbAuto";
            this.grbAuto.TabStop = false;
            // 
            // rdbCurrentPos
            // 
            resources.ApplyResources(this.rdbCurrentPos, "rdbCurrentPos");
            this.rdbCurrentPos.ForeColor = System.Drawing.Color.FromArgb(43, 59, 84);
            this.rdbCurrentPos.Name = "rdbCurrentPos";
            this.rdbCurrentPos.TabStop = true;
            this.rdbCurrentPos.UseVisualStyleBackColor = true;
            this.rdbCurrentPos.CheckedChanged += new System.EventHandler(this.rdbCurrentPos_CheckedChanged);
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // txtCenterLon
            // 
            this.txtCenterLon.Border.Class = "TextBoxBorder";
            this.txtCenterLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtCenterLon, "txtCenterLon");
            this.txtCenterLon.Name = "txtCenterLon";
            // 
            // txtCenterLat
            // 
            this.txtCenterLat.Border.Class = "TextBoxBorder";
            this.txtCenterLat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtCenterLat, "txtCenterLat");
            this.txtCenterLat.Name = "txtCenterLat";
            // 
            // cmbRangWide
            // 
            this.cmbRangWide.DisplayMember = "Text";
            this.cmbRangWide.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRangWide.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRangWide, "cmbRangWide");
            this.cmbRangWide.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4});
            this.cmbRangWide.Name = "cmbRangWide";
            this.cmbRangWide.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // 
            // rdbDefiendPos
            // 
            resources.ApplyResources(this.rdbDefiendPos, "rdbDefiendPos");
            this.rdbDefiendPos.ForeColor = System.Drawing.Color.FromArgb(43, 59, 86);
            this.rdbDefiendPos.Name = "rdbDefiendPos";
            this.rdbDefiendPos.TabStop = true;
            this.rdbDefiendPos.UseVisualStyleBackColor = true;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // grbType
            // 
            this.grbType.Controls.Add(this.rdbDefiendType);
            this.grbType.Controls.Add(this.rdbCurentType);
            this.grbType.Controls.Add(this.cmbType);
            this.grbType.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.grbType, "grbType");
            this.grbType.Name = "grbType";
            this.grbType.TabStop = false;
            // 
            // rdbDefiendType
            // 
            resources.ApplyResources(this.rdbDefiendType, "rdbDefiendType");
            this.rdbDefiendType.Name = "rdbDefiendType";
            this.rdbDefiendType.TabStop = true;
            this.rdbDefiendType.UseVisualStyleBackColor = true;
            // 
            // rdbCurentType
            // 
            resources.ApplyResources(this.rdbCurentType, "rdbCurentType");
            this.rdbCurentType.Name = "rdbCurentType";
            this.rdbCurentType.TabStop = true;
            this.rdbCurentType.UseVisualStyleBackColor = true;
            this.rdbCurentType.CheckedChanged += new System.EventHandler(this.rdbCurentType_CheckedChanged);
            // 
            // grbLeave
            // 
            this.grbLeave.Controls.Add(this.rdbCurrentLeave);
            this.grbLeave.Controls.Add(this.rdbDefiendLeave);
            this.grbLeave.Controls.Add(this.cmbLevel);
            this.grbLeave.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.grbLeave, "grbLeave");
            this.grbLeave.Name = "grbLeave";
            this.grbLeave.TabStop = false;
            // 
            // rdbCurrentLeave
            // 
            resources.ApplyResources(this.rdbCurrentLeave, "rdbCurrentLeave");
            this.rdbCurrentLeave.Name = "rdbCurrentLeave";
            this.rdbCurrentLeave.TabStop = true;
            this.rdbCurrentLeave.UseVisualStyleBackColor = true;
            this.rdbCurrentLeave.CheckedChanged += new System.EventHandler(this.rdbCurrentLeave_CheckedChanged);
            // 
            // rdbDefiendLeave
            // 
            resources.ApplyResources(this.rdbDefiendLeave, "rdbDefiendLeave");
            this.rdbDefiendLeave.Name = "rdbDefiendLeave";
            this.rdbDefiendLeave.TabStop = true;
            this.rdbDefiendLeave.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labProxyInfo);
            this.groupBox3.Controls.Add(this.btnGetProxy);
            this.groupBox3.Controls.Add(this.rdbUseProxy);
            this.groupBox3.Controls.Add(this.rdbNoProxy);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(43, 56, 89);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labProxyInfo
            // 
            this.labProxyInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labProxyInfo, "labProxyInfo");
            this.labProxyInfo.Name = "labProxyInfo";
            // 
            // btnGetProxy
            // 
            this.btnGetProxy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetProxy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnGetProxy, "btnGetProxy");
            this.btnGetProxy.Name = "btnGetProxy";
            this.btnGetProxy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetProxy.Click += new System.EventHandler(this.btnGetProxy_Click);
            // 
            // rdbUseProxy
            // 
            resources.ApplyResources(this.rdbUseProxy, "rdbUseProxy");
            this.rdbUseProxy.Name = "rdbUseProxy";
            this.rdbUseProxy.TabStop = true;
            this.rdbUseProxy.UseVisualStyleBackColor = true;
            // 
            // rdbNoProxy
            // 
            resources.ApplyResources(this.rdbNoProxy, "rdbNoProxy");
            this.rdbNoProxy.Name = "rdbNoProxy";
            this.rdbNoProxy.TabStop = true;
            this.rdbNoProxy.UseVisualStyleBackColor = true;
            this.rdbNoProxy.CheckedChanged += new System.EventHandler(this.rdbNoProxy_CheckedChanged);
            // 
            // FrmDownloader
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grbLeave);
            this.Controls.Add(this.grbType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDownLoad);
            this.Controls.Add(this.groupBox2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmDownloader";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmDownloader_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbDefine.ResumeLayout(false);
            this.grbDefine.PerformLayout();
            this.grbAuto.ResumeLayout(false);
            this.grbAuto.PerformLayout();
            this.grbType.ResumeLayout(false);
            this.grbType.PerformLayout();
            this.grbLeave.ResumeLayout(false);
            this.grbLeave.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
