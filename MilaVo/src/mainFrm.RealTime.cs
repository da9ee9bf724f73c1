/*
 * Draws a queried user track on whichever online map page is active, centres the maps on online
 * users, and runs the layout, printing, GPS collection, language and offline-image tools of the
 * main window. Map pages are driven only through script calls on webBrowserGE.Document, which can
 * be null, so most calls are guarded with ?.; user ids placed in the generated links and KML pass
 * through EncodeScriptArgument or HtmlEncode first. GPS collection state lives in the Enabled
 * flags of the collect controls: start locks them, pause and cancel-vector release part of them,
 * and OK or cancel restore all of them through InitGPSBtn before calling gpsOperate. The
 * offline-map helpers turn a screen rectangle into four lon/lat corners and rectify a captured
 * image onto those corners as a WGS 84 raster. Callbacks that may arrive off the UI thread are
 * marshalled back with Invoke or BeginInvoke.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PriviRex.Lib.GNSSWin;
using System.Data;
using Resco.Controls.AdvancedList;
using JalvoVik.Objects;
using System.Net.Sockets;

namespace MilaVo
{
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// View Locus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocus_Click(object sender, EventArgs e)
        {
            // The dialog runs the track query; its result table, user name and time range are read
            // only after it closes with OK, and it is disposed on both paths.
            FormViewLocus frm = new FormViewLocus();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                String userId = frm.UserName;

                //网页地图没有浏览器引擎时（如 Mono）Document 为 null，对网页的调用略过
                //定義GE par
                HtmlDocument GEhtmlDoc = webBrowserGE.Document;
                // Needs at least one row: the last row supplies the point every map branch centres
                // on after drawing.
                DataTable dt = frm.QueryResultDt;
                Double LocusLat = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["lat"]);
                Double LocusLon = Convert.ToDouble(dt.Rows[dt.Rows.Count - 1]["lng"]);

                // Looked up once and shared by the three branches that build the info popup; the
                // Google Earth branch looks the user up again inside CreateLineStringKml.
                UserInfo entityUser = SysMana.UserMana.GetModel(userId);


                switch (OnlineMap)
                {
                    // The existing placemark for this user is removed before the new one is added,
                    // so repeating the query replaces the track instead of stacking a second line
                    // with the same id.
                    case MapTypeEnum.GoogleEarth:
                        //移除所有當前線
                        GEhtmlDoc?.InvokeScript("RemoveLinePlacemark", new object[] { userId });
                        //畫出第一個條GPS線
                        GEhtmlDoc?.InvokeScript("AddKmlObject", new object[] { CreateLineStringKml(dt, userId, frm.StartDateTime.ToString("yyyy-MM-dd HH:mm:ss"), frm.EndDateTime.ToString("yyyy-MM-dd HH:mm:ss")), userId });
                        //將GE場景閃至當前GPS線
                        GEhtmlDoc?.InvokeScript("viewToMap", new object[] { LocusLat, LocusLon });
                        break;
                    // The JSON rows, the user id and the popup HTML go to the page's
                    // addGLocusPolyline; the popup ends with a link that lets the page remove this
                    // same polyline.
                    case MapTypeEnum.GoogleMap:
                        String tabledatas = DatatableToJson.DataTable2Json(dt);
                        String tableinfo = CreateUserInfoHtml(entityUser);
                        addEndGLocusHtml(ref tableinfo, userId);
                        Object res = GEhtmlDoc?.InvokeScript("addGLocusPolyline", new object[] { tabledatas, userId, tableinfo });
                        GEhtmlDoc?.InvokeScript("viewToGMap", new object[] { LocusLat, LocusLon });
                        break;
                    // Draws from the separate QueryResultDtBMap table, while the centring point
                    // still comes from the last row of QueryResultDt.
                    case MapTypeEnum.BMap:
                        String tabledatasBMap = DatatableToJson.DataTable2Json(frm.QueryResultDtBMap);
                        String tableinfoBMap = CreateUserInfoHtml(entityUser);
                        addEndLocusHtml(ref tableinfoBMap, userId);
                        GEhtmlDoc?.InvokeScript("addLocusPolyline", new object[] { tabledatasBMap, userId, tableinfoBMap });
                        GEhtmlDoc?.InvokeScript("viewToBDMap", new object[] { LocusLat, LocusLon });
                        break;
                    // Same pattern as the other branches, using the page functions with the T
                    // suffix; a map type with no case here draws nothing.
                    case MapTypeEnum.TMap:
                        String tabledatasTMap = DatatableToJson.DataTable2Json(dt);
                        String tableinfoTMap = CreateUserInfoHtml(entityUser);
                        addEndTLocusHtml(ref tableinfoTMap, userId, true);
                        GEhtmlDoc?.InvokeScript("addLocusPolylineT", new object[] { tabledatasTMap, userId, tableinfoTMap });
                        GEhtmlDoc?.InvokeScript("viewToTMap", new object[] { LocusLat, LocusLon });
                        break;

                }
            }
            frm.Dispose();
            frm = null;
        }

        #region kml functions

        /// <summary>
        /// Appends a link whose click calls the page's removeLocusPolyline with the escaped user
        /// id; the ref parameter makes the caller's string grow in place.
        /// </summary>
        private void addEndLocusHtml(ref String tableinfo, string userid)
        {
            string js = "<a href=\"#\"  onclick=\"removeLocusPolyline('" + EncodeScriptArgument(userid) + "')\">" + _resource.GetLangString("002E") + "!</a>";
            tableinfo += js;

        }
        /// <summary>
        /// Same as addEndLocusHtml but calls removeLocusPolylineT; the isTMap argument is not read.
        /// </summary>
        private void addEndTLocusHtml(ref String tableinfo, string userid, bool isTMap)
        {
            string js = "<a href=\"#\"  onclick=\"removeLocusPolylineT('" + EncodeScriptArgument(userid) + "')\">" + _resource.GetLangString("002E") + "!</a>";
            tableinfo += js;

        }
        /// <summary>
        /// Appends the link for the Google Maps page; its label is a fixed string rather than a
        /// resource string like the other two.
        /// </summary>
        private void addEndGLocusHtml(ref String tableinfo, string userid)
        {
            string js = "<a href=\"#\"  onclick=\"removeGLocusPolyline('" + EncodeScriptArgument(userid) + "')\">停止查看!</a>";
            tableinfo += js;
        }

        private static String EncodeScriptArgument(String value)
        {
            if (value == null) return String.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c < ' ' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        #endregion

        #region UsersOnlineList
        /// <summary>
        /// Linear scan of UsersOnline stopping at the first matching UserId; userid must not be
        /// null because Equals is called on it.
        /// </summary>
        public Boolean UsersOnlineContains(String userid)
        {
            Boolean isExists = false;
            for (int i = 0; i < UsersOnline.Count; i++)
            {
                UserOnline model = UsersOnline[i];
                if (userid.Equals(model.UserId))
                {
                    isExists=true;
                    break;
                }
            }
            return isExists;
        }
        /// <summary>
        /// Returns the first entry whose UserId equals userid, or null when none matches; userid
        /// must not be null.
        /// </summary>
        public UserOnline UsersOnlineGetUser(String userid)
        {
            UserOnline model=null;
            for (int i = 0; i < UsersOnline.Count; i++)
            {
                UserOnline tmp=UsersOnline[i];
                if (userid.Equals(tmp.UserId))
                {
                    model = tmp;
                    break;
                }
            }
            return model;
        }
        /// <summary>
        /// Creates the user manager only once; the SQLite connection string is set in the same
        /// step, pointing at UserInfoDB.db beside the executable, so later calls keep the first
        /// setting.
        /// </summary>
        private void InitUserMana()
        {
            if (SysMana.UserMana == null)
            {
                SysMana.UserMana = new UserInfoMana();
                String conn = System.Windows.Forms.Application.StartupPath + "\\UserInfoDB.db";
                DBUtility.DbHelperSQLite.SetConnectionString(conn);
            }

        }
        /// <summary>
        /// Column 1 of the clicked row holds the user id; only cell 1 does anything here.
        /// </summary>
        private void advListUser_ButtonClick(object sender, Resco.Controls.AdvancedList.CellEventArgs e)
        {
            String userid = e.DataRow[1].ToString();
            switch (e.CellIndex)
            {
                case 0:
                    break;
                case 1:
                    UserOnline p = UsersOnlineGetUser(userid);
                    if (p != null)
                    {
                        // A position of exactly 0,0 is taken to mean the user has no fix yet, and
                        // a message is shown instead of moving the maps.
                        if (p.Lat != 0 || p.Lon != 0)
                        {
                            HtmlDocument mDocGE = webBrowserGE.Document;

                            // All four centring functions are called regardless of which map page
                            // is loaded, so whichever one the page defines moves it.
                            mDocGE?.InvokeScript("viewToMap", new object[] { p.Lat, p.Lon });
                            mDocGE?.InvokeScript("viewToGMap", new object[] { p.Lat, p.Lon });
                            mDocGE?.InvokeScript("viewToBDMap", new object[] { p.Lat, p.Lon });
                            mDocGE?.InvokeScript("viewToTMap", new object[] { p.Lat, p.Lon });
                            // Point2D takes longitude first, so x is longitude and y is latitude;
                            // the local map view is centred on the same point and redrawn.
                            JalvoVik.Objects.Point2D ps = new JalvoVik.Objects.Point2D(p.Lon,p.Lat);
                            this.mainProject.Map.Center = ps;
                            mainMV.Refresh();
                        }
                        else
                        {
                            MessageBox.Show(_resource.GetLangString("012F"));
                        }
                    }
                    break;
                case 2:
                    break;
            }
        }
        #endregion

        #region createhtml
        /// <summary>
        /// Builds the popup table shown on the Google Earth placemark. Starting from null works
        /// because concatenating null with a string gives just the string. Rows alternate blue and
        /// white backgrounds, and the user's name, full name, contact and remark are HTML-encoded.
        /// </summary>
        private String CreateUserInfoLocusHtml(UserInfo userinfo, String startTime, String endTime)
        {
            String html = null;
            html += "<table  border=\"0\" cellspacing=\"0\" cellpadding=\"5\" align=\"center\">";
            html += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("002A") + "</td>"; html += "<td>" + System.Net.WebUtility.HtmlEncode(userinfo.UserName) + "</td>"; html += "</tr>";
            html += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("002B") + "</td>"; html += "<td>" + System.Net.WebUtility.HtmlEncode(userinfo.FullName) + "</td>"; html += "</tr>";
            html += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("002C") + "</td>"; html += "<td>" + System.Net.WebUtility.HtmlEncode(userinfo.Contact) + "</td>"; html += "</tr>";
            html += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("002D") + "</td>"; html += "<td>" + System.Net.WebUtility.HtmlEncode(userinfo.Remark) + "</td>"; html += "</tr>";
            html += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("002F") + "</td>"; html += "<td>" + startTime + "</td>"; html += "</tr>";
            html += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
            html += "<td>" + _resource.GetLangString("0030") + "</td>"; html += "<td>" + endTime + "</td>"; html += "</tr>";
            html += "</table>";
            return html;
        }
        /// <summary>
        /// Builds a single KML Placemark whose id is the HTML-encoded user id, the same id the
        /// page's RemoveLinePlacemark receives from the link in the description.
        /// </summary>
        private String CreateLineStringKml(DataTable dt, String userid, String startTime, String endTime)
        {
            UserInfo userinfo = SysMana.UserMana.GetModel(userid);
            String tableinfo = CreateUserInfoLocusHtml(userinfo, startTime, endTime);
            String ss = " <kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\"><Placemark  id=\"" + System.Net.WebUtility.HtmlEncode(userid) + "\">";
            // The description is wrapped in CDATA so the HTML table and link are not parsed as KML
            // elements.
            ss += "<description><![CDATA[" + tableinfo + "<a href=\"#\" onclick=\"RemoveLinePlacemark('" + EncodeScriptArgument(userid) + "')\" >" + _resource.GetLangString("002E") + "!</a><br>]]></description>";
            ss += "<Style><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png</href></Icon></IconStyle><LineStyle><color>FF6D4A18</color><width>3</width></LineStyle></Style><LineString><coordinates>";
            // KML expects longitude,latitude,altitude with tuples separated by spaces; a row with
            // lat 22.5 and lng 114.1 adds "114.1,22.5,0 ".
            foreach (DataRow dr in dt.Rows)
            {
                ss += dr["lng"].ToString() + "," + dr["lat"].ToString() + ",0 ";
            }
            ss += "</coordinates></LineString></Placemark></kml>";
            return ss;
        }

        #endregion

        private void timerRefrushUser_Tick(object sender, EventArgs e)
        {
            // Rebuilds the online user list on every tick of the timer.
            RefrushUserLst();
        }

        private void btnAssignTasks_Click(object sender, EventArgs e)
        {
            FormAssignTasks frm = new FormAssignTasks();
            frm.ShowDialog();
        }

        /// <summary>
        /// Lets the user choose the folder where transferred data is saved.
        /// </summary>
        private void btnSetDataSavePath_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = _resource.GetLangString("0031");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The new path is applied to the data transfer object first; if that throws,
                    // the text box and the INI file keep their old values and only the error
                    // message is shown.
                    SysMana.DataTrans.SetDataTransSavePath(dialog.SelectedPath);
                    txtDataTransSavePath.Text = dialog.SelectedPath;

                    INI inl = CreateIni();

                    // Persists the path under section DataSavePath, key Path, so it can be read
                    // back from the same INI file.
                    inl.Writue("DataSavePath", "Path", txtDataTransSavePath.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show(_resource.GetLangString("0032"));
                }
            }
        }
        /// <summary>
        /// The INI file lives in a Config folder one level above the startup folder.
        /// </summary>
        private static INI CreateIni()
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\..\\Config\\DataTrans.ini";
            INI myIni = new INI(path);
            return myIni;
        }

        private void btnItemExportLocus_Click(object sender, EventArgs e)
        {
            FormExportLocus frm = new FormExportLocus();
            frm.ShowDialog();
        }

        private void buttonItemZoomIn_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.ZoomIn);
        }

        private void buttonItemZoomout_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.ZoomOut);
        }
        private void buttonItemZoomfree_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.ZoomFree);
        }
        private void buttonItemPan_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.Pan);
        }
        private void buttonItemFullMap_Click(object sender, EventArgs e)
        {
            layoutView1.ViewEntire();
        }
        private void btnLayoutZoomIn_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.MapZoomIn);
        }
        private void btnLayoutZoomOut_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.MapZoomOut);
        }
        private void btnLayoutPan_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.MapPan);
        }
        /// <summary>
        /// Does nothing unless a project is open. The layout map takes the main view's centre and
        /// scale before it is refreshed and fitted, so the layout shows the same area as the map
        /// window.
        /// </summary>
        private void SetLayoutView()
        {
            if (mainProject.IsOpen)
            {
                layoutView1.MapLayout.LayoutMap.MapCenter = mainMV.MapCenter;
                layoutView1.MapLayout.LayoutMap.MapScale = mainMV.MapScale;
                layoutView1.Refresh();
                layoutView1.ViewEntire();
                // Each decoration control must be given layoutView1 before its Load call, because
                // the load reads its style from that view.
                ucMappintTitle2.layoutView = layoutView1;
                ucMappintTitle2.LoadTitleStyle();
                ucCompass2.layoutView = layoutView1;
                ucCompass2.LoadCompassStyle();
                ucLegend2.layoutView = layoutView1;
                ucLegend2.LoadLegendStyle();
                ucMappingScale2.layoutView = layoutView1;
                ucMappingScale2.LoadScaleStyle();
                ucLayoutPaper2.layoutView = layoutView1;
                ucLayoutPaper2.LoadLayoutPaper();
            }
        }
        private void buttonItemRefrush_Click(object sender, EventArgs e)
        {
            layoutView1.Refresh();
        }
        /// <summary>
        /// The page setup and print dialogs share one print document, so page settings chosen first
        /// apply to the print; printing happens only if both dialogs return OK.
        /// </summary>
        private void btnItemPrint_Click(object sender, EventArgs e)
        {
            LayoutPrintDocument pt = new LayoutPrintDocument(layoutView1);
            PageSetupDialog dialog0 = new PageSetupDialog();
            dialog0.Document = pt;
            if (dialog0.ShowDialog() == DialogResult.OK)
            {
                printDialog1.Document = pt;
                if (printDialog1.ShowDialog() == DialogResult.OK) pt.Print();
            }
        }
        private void btnEditMapElt_Click(object sender, EventArgs e)
        {
            layoutView1.SetAction(LayoutAction.Select);
        }
        private void btnItemExportTable_Click(object sender, EventArgs e)
        {
            // Starts an external tool found in a ForestTable folder next to the startup folder's
            // parent.
            string s = Application.StartupPath + "\\..\\ForestTable\\SkyForestPoliceTool.exe";
            System.Diagnostics.Process.Start(s);
        }
        /// <summary>
        /// Loads a whole KML file as text and passes it to the page's AddKmlObject with no id
        /// argument, unlike the track branch which also passes the user id.
        /// </summary>
        private void btnItemAddKML_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();

            op.Filter = _resource.GetLangString("0033");
            if (op.ShowDialog() == DialogResult.OK)
            {
                string filename = op.FileName;

                FileStream fs = new FileStream(filename, System.IO.FileMode.Open);
                StreamReader sr = new StreamReader(fs);
                string contents = sr.ReadToEnd();
                webBrowserGE.Document?.InvokeScript("AddKmlObject", new object[] { contents });
            }
        }

        private void btnCoordTrans_Click(object sender, EventArgs e)
        {
            FrmCoordConverter frm = new FrmCoordConverter();
            frm.ShowDialog();
        }
        /// <summary>
        /// Sets the style used to draw the current selection on the main map: red lines of width 6,
        /// marker size 50 and fill style 1.
        /// </summary>
        private void SetSelectionStyle()
        {
            Style sty = new JalvoVik.Objects.Style();
            sty.nMarkerSize = 50;
            sty.nLineWidth = 6;
            sty.clrLine = System.Drawing.Color.Red;
            sty.nFillStyle = 1;
            mainProject.Map.Selection.Style = sty;

        }
        /// <summary>
        /// Applies the coordinate system chosen in the dialog to every layer of the open map and
        /// saves each layer in turn.
        /// </summary>
        private void 导入投影ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCreateCoordSys frm = new FrmCreateCoordSys();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Layers are saved one by one, so if one throws, the layers before it already
                    // carry the new coordinate system while only the failure message is shown.
                    for (int i = 0; i < mainProject.Map.LayerCount; i++)
                    {
                        Layer ml = mainProject.Map.GetLayer(i);
                        ml.CoordSys = frm.CoordSys;
                        ml.Save();
                    }
                    MessageBox.Show(_resource.GetLangString("0034"));

                }
                catch (Exception)
                {
                    MessageBox.Show(_resource.GetLangString("0035"));
                }
            }

        }

        /// <summary>
        /// Keeps at most one track export window open: a second click brings the existing one
        /// forward instead of creating another.
        /// </summary>
        private void btnNavTrack_Click(object sender, EventArgs e)
        {
            if (frmNavTrack == null)
            {
                frmNavTrack = new FormExportNavTrack();
                frmNavTrack.FormClosed += new FormClosedEventHandler(frmNavTrack_FormClosed);
                frmNavTrack.project = this.mainProject;
                frmNavTrack.mapview = this.mainMV;
                frmNavTrack.Show();
            }
            else
            {
                frmNavTrack.Activate();
            }
        }
        /// <summary>
        /// Disposes the closed window and clears the field so the next click on btnNavTrack creates
        /// a fresh one.
        /// </summary>
        void frmNavTrack_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmNavTrack != null)
            {
                frmNavTrack.Dispose();
                frmNavTrack = null;
            }
        }
        private void ConvertKMLBtn_Click(object sender, EventArgs e)
        {
            FrmToKml frm = new FrmToKml();
            frm.ShowDialog();
        }

        #region languageSwap

        /// <summary>
        /// Builds the settings path from the parent of the startup folder: for a startup path of
        /// C:\App\bin it cuts after the last separator to C:\App\ and appends
        /// Config\SystemSettings.xml. If there is no separator the file name is appended to the
        /// whole path.
        /// </summary>
        private void SaveLanguage(String languagetype)
        {
            String strXmlfile = Application.StartupPath;
            int nIndex = strXmlfile.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (nIndex != -1)
            {
                strXmlfile = strXmlfile.Substring(0, nIndex + 1);
            }
            strXmlfile += "Config\\SystemSettings.xml";
            CXmlEvent xmlEvent = new CXmlEvent();
            xmlEvent.SetLanguageType(strXmlfile, languagetype);
            MessageBox.Show(_resource.GetLangString("0036"));
        }

        private void btnZHCN_Click(object sender, EventArgs e)
        {
            // The label shows the chosen language's button text; the choice is written to the
            // settings file by SaveLanguage.
            MapLanguageType.Text = btnZHCN.Text;
            SaveLanguage("zh-CN");
        }

        private void btnZHTW_Click(object sender, EventArgs e)
        {
            MapLanguageType.Text = btnZHTW.Text;
            SaveLanguage("zh-TW");
        }

        private void btnENUS_Click(object sender, EventArgs e)
        {
            MapLanguageType.Text = btnENUS.Text;
            SaveLanguage("en-US");
        }
        #endregion

        #region Offline Map

        /// <summary>
        /// The downloader gets the same web browser the maps use and reports progress through the
        /// two status methods below, which handle calls from other threads.
        /// </summary>
        private void btnImgDownLoad_Click(object sender, EventArgs e)
        {
            FrmDownloader frmDw = new FrmDownloader();
            frmDw._web = this.webBrowserGE;
            frmDw.OnSetStatus += new SetStatusHandler(this.SetStatusText);
            frmDw.OnHideStatus += new SetStatusHideHandler(this.SetStatusVisable);
            frmDw.Show();
        }

        /// <summary>
        /// Realpoint is the curagement QQLayer,and then get the right point(lon,lat) on the map;
        /// </summary>
        /// <param name="realrect"></param>
        /// <returns>Right point or NULL</returns>
        private JalvoVik.Objects.Point2D[] GetTargetPoint(Rectangle realRect, int offectX, int offectY)
        {
            // The offsets move the rectangle into the coordinate space the page script expects
            // before asking for the lon/lat of each corner.
            int top = realRect.Top - offectY;
            int bottom = realRect.Bottom - offectY;
            int left = realRect.Left - offectX;
            int right = realRect.Right - offectX;

            HtmlDocument mDocGE = webBrowserGE.Document;
            Object[] strrets = new Object[4];
            if (OnlineMap == MapTypeEnum.GoogleEarth)
            {
                // Corners are queried in the order top-left, top-right, bottom-left, bottom-right;
                // CutImageRectify pairs them with the image corners in the same order.
                strrets[0] = mDocGE.InvokeScript("getGMapLonLat", new object[] { left, top });
                strrets[1] = mDocGE.InvokeScript("getGMapLonLat", new object[] { right, top });
                strrets[2] = mDocGE.InvokeScript("getGMapLonLat", new object[] { left, bottom });
                strrets[3] = mDocGE.InvokeScript("getGMapLonLat", new object[] { right, bottom });
            }
            else
            {
            }
            //null test
            if (strrets[0] == null || strrets[1] == null || strrets[2] == null || strrets[3] == null)
                return null;

            JalvoVik.Objects.Point2D[] ptms = new JalvoVik.Objects.Point2D[4];
            for (int i = 0; i < 4; i++)
            {
                // Each result is a string of two numbers joined by '|'; the first becomes x
                // (longitude) and the second y (latitude).
                String[] strvalues = strrets[i].ToString().Split('|');
                ptms[i] = new JalvoVik.Objects.Point2D(Convert.ToDouble(strvalues[0]), Convert.ToDouble(strvalues[1]));
            }
            return ptms;

        }

        /// <summary>
        /// Georeferences a captured map image: it is saved as a temporary BMP, loaded as layer 0 of
        /// a temporary project, and its four pixel-space corners are matched to the four target
        /// points with a linear rectification written to strtifpath.
        /// </summary>
        private Boolean CutImageRectify(String strtifpath, Image geImage, JalvoVik.Objects.Point2D[] pTargetPoints)
        {
            Boolean bisSuccess = false;

            try
            {
                String strpathtmp = _strAppPath;
                strpathtmp += "\\Temp\\";

                String strbmppath = strpathtmp + "Temp.bmp";
                geImage.Save(strbmppath, ImageFormat.Bmp);

                string strtmpemp = strpathtmp + "Temp.emp";

                //创建新的工程
                Project pj = new Project();
                pj.Create(strtmpemp);

                pj.Map.AddLayer(strbmppath);
                JalvoVik.Objects.Layer rlayer = pj.Map.GetLayer(0);
                if (rlayer != null)
                {
                    rlayer.ComputeBounds();
                    JalvoVik.Objects.Rectangle2D rect = rlayer.Bounds;

                    JalvoVik.Objects.Point2D[] ptscon = new JalvoVik.Objects.Point2D[4];

                    // Same corner order as GetTargetPoint, so each image corner lines up with the
                    // lon/lat of the matching screen corner.
                    ptscon[0] = new JalvoVik.Objects.Point2D(rect.Left, rect.Top);
                    ptscon[1] = new JalvoVik.Objects.Point2D(rect.Right, rect.Top);
                    ptscon[2] = new JalvoVik.Objects.Point2D(rect.Left, rect.Bottom);
                    ptscon[3] = new JalvoVik.Objects.Point2D(rect.Right, rect.Bottom);

                    Rectify mrtf = new Rectify();
                    mrtf.SetContrlPoints(ptscon, pTargetPoints);
                    bisSuccess = mrtf.RectifyRaster((JalvoVik.Objects.RasterLayer)rlayer, strtifpath, JalvoVik.Objects.RectifyMethod.sctLinear);

                    if (bisSuccess)
                    {
                        JalvoVik.Objects.Layer layerresult = pj.Map.AddLayer(strtifpath);
                        // The rectified raster is tagged as WGS 84 geographic coordinates and
                        // saved, so it opens with lon/lat coordinates later.
                        layerresult.CoordSys = JalvoVik.Objects.CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
                        layerresult.Save();
                        bisSuccess = true;
                    }
                    else
                    {
                        bisSuccess = false;
                    }
                }

                // The temporary project is closed before its file and the BMP are deleted; any
                // exception along the way makes the method return false.
                pj.Close();
                System.IO.File.Delete(strtmpemp);
                System.IO.File.Delete(strbmppath);
                return bisSuccess;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// When called off the UI thread it queues itself with BeginInvoke and returns at once
        /// without waiting.
        /// </summary>
        private void SetStatusText(String str)
        {
            if (this.prgStatus.InvokeRequired)
            {
                SetStatusHandler d = new SetStatusHandler(SetStatusText);
                this.BeginInvoke(d, new object[] { str });
            }
            else
            {
                //进度文本
                this.prgStatus.CreateGraphics().DrawString(str, new System.Drawing.Font("Arial", (float)8.25, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, new PointF(this.prgStatus.Width / 2 - 50, this.prgStatus.Height / 2 - 7));
            }
        }
        /// <summary>
        /// Shows or hides the progress bar, queuing itself on the UI thread with BeginInvoke when
        /// needed.
        /// </summary>
        private void SetStatusVisable(Boolean bisViable)
        {
            if (this.prgStatus.InvokeRequired)
            {
                SetStatusHideHandler d = new SetStatusHideHandler(SetStatusVisable);
                this.BeginInvoke(d, new object[] { bisViable });
            }
            else
            {
                this.prgStatus.Visible = bisViable;
            }
        }
        #endregion Offline Map
        private void btnDataPP_Click(object sender, EventArgs e)
        {
            FrmDataPostProcess frm = new FrmDataPostProcess();
            frm.ShowDialog();
        }

        /// <summary>
        /// Refills the collect type list for the chosen layer: point layers get one option and
        /// every other geometry gets two. Setting SelectedIndex to 0 on the refilled list also
        /// raises cmbGpsCollectType_SelectedIndexChanged, which resets the counter.
        /// </summary>
        private void cmbGpsCollectLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainProject.IsOpen)
            {
                string str = cmbGpsCollectLayer.Text;
                Layer ml = mainProject.Map.GetLayer(str);
                if (ml != null)
                {
                    VectorLayer vl = ml as VectorLayer;
                    cmbGpsCollectType.Items.Clear();
                    switch (vl.GeometryType)
                    {
                        case GeometryType.GeoPoint:
                        case GeometryType.GeoPoint3D:
                        case GeometryType.GeoPoint6D:
                            {
                                cmbGpsCollectType.Items.Add(_resource.GetLangString("003D"));
                                break;
                            }
                        default:
                            {
                                cmbGpsCollectType.Items.Add(_resource.GetLangString("003E"));
                                cmbGpsCollectType.Items.Add(_resource.GetLangString("003F"));
                                break;
                            }
                    }
                    cmbGpsCollectType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Refuses to start unless the GPS receiver is both open and ready.
        /// </summary>
        private void btnGpsCollectStart_Click(object sender, EventArgs e)
        {

            if (GPSReciver.IsOpen == false)
            {
                MessageBox.Show(_resource.GetLangString("0401"));
                return;
            }
            else if (GPSReciver.IsReadly == false)
            {
                MessageBox.Show(_resource.GetLangString("0402"));
                return;
            }

            // Layer, type and interval are locked while collecting so the settings passed to
            // gpsOperate cannot change mid-collection.
            cmbGpsCollectLayer.Enabled = false;
            cmbGpsCollectType.Enabled = false;
            cmbTimeSpace.Enabled = false;
            btnGpsCollectStart.Enabled = false;
            btnGpsCollectPause.Enabled = true;
            // Index 1 is the second option, which exists only for non-point layers; only then can
            // the current vector be cancelled.
            if (cmbGpsCollectType.SelectedIndex == 1)
            {
                btnGpsCollectCancelVect.Enabled = true;
            }

            String strQZLayerName = cmbGpsCollectLayer.Text;
            String strType = cmbGpsCollectType.Text;
            // The selected interval item must be text that converts to an integer.
            int nTimeSpace = System.Convert.ToInt32((cmbTimeSpace.SelectedItem).ToString());

            gpsOperate.LayerName = strQZLayerName;
            // The collect type is chosen by comparing the displayed text with the same resource
            // strings used to fill the list. The interval is passed only for the two timed types;
            // the sample-point type ignores it.
            if (strType == _resource.GetLangString("003D"))
            {
                gpsOperate.CollectType = GpsCollectType.GPS_SAMPLEPOINT;
            }
            else if (strType == _resource.GetLangString("003E"))
            {
                gpsOperate.TimeSpace = nTimeSpace;
                gpsOperate.CollectType = GpsCollectType.GPS_CONTINATE;
            }
            else if (strType == _resource.GetLangString("003F"))
            {
                gpsOperate.TimeSpace = nTimeSpace;
                gpsOperate.CollectType = GpsCollectType.GPS_NODE;
            }
            gpsOperate.Satrt();
        }

        /// <summary>
        /// After a pause the layer stays locked; type and interval are freed again unless the
        /// current type is the one whose text matches resource 003F, in which case they stay
        /// locked.
        /// </summary>
        private void btnGpsCollectPause_Click(object sender, EventArgs e)
        {
            btnGpsCollectPause.Enabled = false;
            btnGpsCollectStart.Enabled = true;
            if (cmbGpsCollectType.Text != _resource.GetLangString("003F"))
            {
                cmbGpsCollectType.Enabled = true;
                cmbTimeSpace.Enabled = true;
            }
            else
            {
                cmbGpsCollectType.Enabled = false;
                cmbTimeSpace.Enabled = false;
            }

            gpsOperate.Pause();
        }

        /// <summary>
        /// Releases type and interval and allows a restart, but the layer combo stays locked until
        /// OK or cancel.
        /// </summary>
        private void btnGpsCollectCancelVect_Click(object sender, EventArgs e)
        {
            btnGpsCollectCancelVect.Enabled = false;
            btnGpsCollectStart.Enabled = true;
            btnGpsCollectPause.Enabled = false;
            cmbGpsCollectType.Enabled = true;
            cmbTimeSpace.Enabled = true;
            gpsOperate.CancelVector();
        }

        /// <summary>
        /// Restores all collect controls, including the layer combo, then asks gpsOperate to finish
        /// the collection.
        /// </summary>
        private void btnGpsCollectOK_Click(object sender, EventArgs e)
        {
            InitGPSBtn();
            gpsOperate.CollectOK();
        }

        private void btnGpsCollectCancel_Click(object sender, EventArgs e)
        {
            InitGPSBtn();
            gpsOperate.CollectCancel();
        }

        private void btnGPSSet_Click(object sender, EventArgs e)
        {
            GPSManagerDialog gpsset = new GPSManagerDialog(GPSReciver.GPS);
            gpsset.ShowDialog();
        }
        private void InitGPSBtn()
        {
            btnGpsCollectStart.Enabled = true;
            btnGpsCollectPause.Enabled = false;
            btnGpsCollectCancelVect.Enabled = false;
            cmbGpsCollectType.Enabled = true;
            cmbTimeSpace.Enabled = true;
            cmbGpsCollectLayer.Enabled = true;
        }

        /// <summary>
        /// Any change of type resets the collection counter; choosing the second type also selects
        /// the fifth interval entry, so the interval list needs at least five items.
        /// </summary>
        private void cmbGpsCollectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            gpsOperate.Times = 0;
            if (cmbGpsCollectType.SelectedIndex == 1)
            {
                cmbTimeSpace.SelectedIndex = 4;
            }
        }
        /// <summary>
        /// Unlike the status methods it uses Invoke, so a caller on another thread waits until the
        /// label has been updated.
        /// </summary>
        private void OnSetTimeInfo(String strinfo)
        {
            if (labGPSTimeInfo.InvokeRequired)
            {
                SetStatusHandler d = new SetStatusHandler(OnSetTimeInfo);
                this.Invoke(d, new object[] { strinfo });
            }
            else
            {
                labGPSTimeInfo.Text = strinfo;
            }

        }
    }
}
