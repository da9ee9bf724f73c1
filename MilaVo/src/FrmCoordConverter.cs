/*
 * Converts the coordinates of map data files into a user-chosen coordinate system and writes the
 * results as copies in a target folder. The user fills a list of source files, a target folder, a
 * target coordinate system and transformation parameters, and the convert button checks them,
 * copies each file into the target folder, and loads the copies as layers of a temporary project.
 * A worker thread then walks every layer and feature, transforms each geometry, saves the layer,
 * and reports progress back to the form through Invoke. Run state sits in fields shared by both
 * threads: the target coordinate system, the parsed parameters, the cancel flag set when the form
 * closes, and two second counters driven by a UI timer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using JalvoVik.Objects;

namespace MilaVo
{
    public partial class FrmCoordConverter : FrmTemplete
    {

        #region 字段

        /// <summary>
        /// Recreated with a temporary project file in the target folder on each run; its map layers
        /// are what the worker thread converts.
        /// </summary>
        private Project project = new Project();
        /// <summary>
        /// Target coordinate system picked in the coordinate system dialog; the converter reads it
        /// as the destination, and each finished layer is tagged with it.
        /// </summary>
        private CoordSys m_coordSys;
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCoordConverter));
        /// <summary>
        /// Path of the temporary project; the worker thread deletes this file after closing the
        /// project.
        /// </summary>
        private string strTempPrj = null;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Total elapsed seconds for the whole run, starting at 1; the timer raises it and
        /// ConvertComplete puts it back to 1.
        /// </summary>
        int UserTime = 1;
        /// <summary>
        /// Elapsed seconds for the current layer; ConvertLayerCompleted writes it out and resets it
        /// to 1.
        /// </summary>
        int layerUserTime = 1;
        /// <summary>
        /// Set when the form closes; the worker thread checks it after each feature and after each
        /// layer so it stops early.
        /// </summary>
        bool IsCancelConvert = false;
        /// <summary>
        /// Filled by GetGeoTransParams on the UI thread before the worker starts, then read by the
        /// worker for every layer.
        /// </summary>
        GeoTransParams geoTransParams;
        #endregion



        public FrmCoordConverter()
        {
            InitializeComponent();
            // The result panel stays hidden until a conversion starts.
            slidePanel1.IsOpen = false;
        }

        #region 事件

        #region 按钮事件

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string title = _resource.GetLangString("0101");
                OpenFileDialog oFileDlg = new OpenFileDialog();
                oFileDlg.Title = title;
                // Several files can be picked at once, and they are added to the end of the list;
                // listing the same file twice is allowed here because CreatAimFiles skips repeated
                // targets.
                oFileDlg.Multiselect = true;
                oFileDlg.Filter = "EMap Project Files(*.emd)|*.emd;";
                if (oFileDlg.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNames = oFileDlg.FileNames;
                    foreach (string fileName in fileNames)
                    {
                        lsvSrcFile.Items.Add(fileName);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The list allows one selection only, so just the focused item is removed; with
                // nothing focused the click does nothing.
                ListViewItem listViewItem = this.lsvSrcFile.FocusedItem;
                if (listViewItem != null)
                {
                    int nFocusedItem = this.lsvSrcFile.Items.IndexOf(listViewItem);
                    if (nFocusedItem > -1)
                    {
                        this.lsvSrcFile.Items.RemoveAt(nFocusedItem);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.lsvSrcFile.Items.Clear();
        }

        private void btnAimPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            string description = _resource.GetLangString("010D");
            fileDialog.Description = description;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string strSaveAs = fileDialog.SelectedPath;
                txtAimPath.Text = strSaveAs;
            }
        }

        private void btnCoords_Click(object sender, EventArgs e)
        {
            try
            {
                FrmCreateCoordSys frmCoordSys = new FrmCreateCoordSys();
                if (frmCoordSys.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = frmCoordSys.CoordSys;
                    // A dialog that returns OK but has no coordinate system leaves m_coordSys null
                    // and shows a message, so CheckIsVail then fails on the empty text box.
                    if (m_coordSys == null)
                    {
                        string msg = _resource.GetLangString("0102");
                        MessageBox.Show(msg);
                        return;
                    }

                    // The text box shows the geographic definition for longitude/latitude systems
                    // and the projected definition for projections; any other type keeps
                    // m_coordSys set but leaves the text unchanged.
                    if (m_coordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
                    {
                        GeoCoordSys geoCoordSys = m_coordSys as GeoCoordSys;
                        txtCoords.Text = geoCoordSys.GEOGCS;
                        return;
                    }
                    if (m_coordSys.Type == CoordSysType.CST_EARTH_PROJECTION)
                    {
                        PrjCoordSys prjCoordSys = m_coordSys as PrjCoordSys;
                        txtCoords.Text = prjCoordSys.PROJCS;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnConverter_Click(object sender, EventArgs e)
        {
            try
            {

                // Steps run in a fixed order: validate inputs, parse parameters, copy files, build
                // the temporary project, start the timer, then start the worker; a failure at any
                // step before the worker stops the run without touching later steps.
                if (CheckIsVail())
                {
                    //设置坐标转换参数
                    if (GetGeoTransParams(ref geoTransParams))
                    {

                        //创建目标图层
                        List<string> fileList = new List<string>();
                        // Returns false when a target path equals its source path or when a copy
                        // throws, and in either case no project is created.
                        if (!CreatAimFiles(ref fileList))
                        {
                            return;
                        }

                        //添加目标图层
                        int listCountNum = fileList.Count;
                        if (listCountNum > 0)
                        {
                            // The temporary project sits in the target folder, so that folder must
                            // be writable.
                            strTempPrj = txtAimPath.Text + "\\Temp.emp";
                            project.Create(strTempPrj);
                            for (int i = 0; i < listCountNum; i++)
                            {
                                project.Map.AddLayer(fileList[i]);
                            }
                            // The timer starts before the worker so the elapsed-time labels count
                            // from the start of the conversion.
                            StaticsTime();
                            //执行坐标转换
                            Thread thread = new Thread(ConverterData);
                            // Conversion runs off the UI thread so the form keeps repainting; all
                            // UI changes from the worker go through Invoke.
                            thread.Start();
                            slidePanel1.IsOpen = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on the worker thread: for each layer it shows the layer name, converts all its
        /// features, and writes a per-layer line to the result box, then a summary line once all
        /// layers are done. When the cancel flag is set the loop stops and no completion message is
        /// posted. The project is always closed and its file deleted afterwards.
        /// </summary>
        private void ConverterData()
        {
            for (int i = 0; i < this.project.Map.LayerCount; i++)
            {
                VectorLayer layer = this.project.Map.GetLayer(i) as VectorLayer;
                // The cast to VectorLayer assumes every layer in the project is a vector layer,
                // since layer.Name is read right away.
                this.Invoke(new ConvertDataHandler(DisplayConverterLayer), layer.Name);
                Converter(layer, geoTransParams);
                if (IsCancelConvert)
                {
                    break;
                }
                if (!IsCancelConvert)
                {
                    this.Invoke(new ConvertDataHandler(ConvertLayerCompleted), "");
                }
            }

            // Passing the layer count lets ConvertComplete add the overall summary only when more
            // than one layer was converted.
            if (!IsCancelConvert)
            {
                this.Invoke(new ConvertDataHandler(ConvertComplete), this.project.Map.LayerCount.ToString());
            }
            // Closing the project comes before deleting its file; the converted copies stay in the
            // target folder because each layer was saved inside Converter.
            this.project.Close();
            System.IO.File.Delete(strTempPrj);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change of type puts all seven fields back to "0", so disabled fields always
            // hold a value that parses, and GetGeoTransParams never fails on them.
            int selectIndex = this.cmbType.SelectedIndex;
            txtRotateX.Text = "0";
            txtRotateY.Text = "0";
            txtRotateZ.Text = "0";
            txtScale.Text = "0";
            txtTranslateX.Text = "0";
            txtTranslateY.Text = "0";
            txtTranslateZ.Text = "0";
            switch (selectIndex)
            {
                // Index 0 disables every parameter, index 1 enables only the three translations,
                // and index 2 enables translations, rotations and scale.
                case 0:
                    txtRotateX.Enabled = false;
                    txtRotateY.Enabled = false;
                    txtRotateZ.Enabled = false;
                    txtScale.Enabled = false;
                    txtTranslateX.Enabled = false;
                    txtTranslateY.Enabled = false;
                    txtTranslateZ.Enabled = false;
                    break;
                case 1:
                    txtTranslateX.Enabled = true;
                    txtTranslateY.Enabled = true;
                    txtTranslateZ.Enabled = true;
                    txtScale.Enabled = false;
                    txtRotateX.Enabled = false;
                    txtRotateY.Enabled = false;
                    txtRotateZ.Enabled = false;
                    break;
                case 2:
                    txtRotateX.Enabled = true;
                    txtRotateY.Enabled = true;
                    txtRotateZ.Enabled = true;
                    txtScale.Enabled = true;
                    txtTranslateX.Enabled = true;
                    txtTranslateY.Enabled = true;
                    txtTranslateZ.Enabled = true;
                    break;
            }
        }
        #endregion

        #region 方法


        /// <summary>
        /// 获取变换参数
        /// </summary>
        private bool GetGeoTransParams(ref GeoTransParams geoTransParams)
        {
            try
            {
                bool isFinished = true;
                // A missing type still lets parsing run, but the result is false so the conversion
                // does not start.
                if (this.cmbType.SelectedIndex == -1)
                {
                    string msg = _resource.GetLangString("0103");
                    MessageBox.Show(msg);
                    isFinished = false;
                }
                try
                {

                    // double.Parse follows the current culture, and any field that is empty or not
                    // a number makes the method return false without a message.
                    geoTransParams.dScaleDifference =
                        double.Parse(txtScale.Text.Trim());
                    geoTransParams.dTranslateX = double.Parse(txtTranslateX.Text.Trim());
                    geoTransParams.dTranslateY = double.Parse(txtTranslateY.Text.Trim());
                    geoTransParams.dTranslateZ = double.Parse(txtTranslateZ.Text.Trim());
                    // Rotations are divided by 3600 to get degrees and multiplied by pi/180 to get
                    // radians; for example 3600 gives 1 degree, which is about 0.017453 radians.
                    geoTransParams.dRotateX = double.Parse(txtRotateX.Text.Trim()) / 3600 * Math.PI / 180;
                    geoTransParams.dRotateY = double.Parse(txtRotateY.Text.Trim()) / 3600 * Math.PI / 180;
                    geoTransParams.dRotateZ = double.Parse(txtRotateZ.Text.Trim()) / 3600 * Math.PI / 180;
                }
                catch
                {
                    isFinished = false;
                }

                return isFinished;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 检查基础数据是否完整或者是否合法
        /// </summary>
        private bool CheckIsVail()
        {
            try
            {
                // The three checks run in order and the first failure shows its own message: no
                // source files, a missing or nonexistent target folder, then an empty coordinate
                // system text.
                int listViewItemCount = this.lsvSrcFile.Items.Count;
                if (!(listViewItemCount > 0))
                {
                    string msg = _resource.GetLangString("0104");
                    MessageBox.Show(msg);
                    return false;
                }
                string dirPath = this.txtAimPath.Text.Trim();
                if (dirPath == "" || !System.IO.Directory.Exists(dirPath))
                {
                    string msg = _resource.GetLangString("0105");
                    MessageBox.Show(msg);
                    return false;
                }
                string coords = this.txtCoords.Text.Trim();
                if (coords == "")
                {
                    string msg = _resource.GetLangString("0106");
                    MessageBox.Show(msg);
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 创建目标文件
        /// </summary>
        private bool CreatAimFiles(ref List<string> fileList)
        {
            try
            {
                // For each listed file the target path is the target folder plus the source file
                // name; for example C:\data\roads.emd with target D:\out becomes D:\out\roads.emd,
                // and a C:\data\roads.emg next to it is copied to D:\out\roads.emg.
                int listViewItemCount = this.lsvSrcFile.Items.Count;
                for (int i = 0; i < listViewItemCount; i++)
                {
                    string fileSrcPath = this.lsvSrcFile.Items[i].Text;
                    // Paths without a directory separator are skipped without a message.
                    int lpos = fileSrcPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    if (lpos > -1)
                    {
                        // The file name is the part after the last directory separator. It is used as the
                        // target name inside the chosen folder.
                        string fileName = fileSrcPath.Remove(0, lpos + 1);
                        int dotpos = fileSrcPath.LastIndexOf(".");
                        if (dotpos > -1)
                        {
                            // The extension is everything from the last dot in the full path, so
                            // only files ending in exactly ".emd" (lowercase) are copied; others
                            // are skipped without a message.
                            string ft = fileSrcPath.Remove(0, dotpos); ;
                            if (ft == ".emd")
                            {
                                string fileNamePath = this.txtAimPath.Text + System.IO.Path.DirectorySeparatorChar + fileName;
                                // This check uses an ordinal, case-sensitive comparison, and a
                                // match clears the whole list so no layer is added.
                                if (fileNamePath == fileSrcPath)
                                {
                                    //提示：和源文件路径相同
                                    fileList.Clear();
                                    MessageBox.Show(_resource.GetLangString("010E"));
                                    return false;
                                }
                                // A target already in the list (ignoring case) is skipped, so the
                                // same file added twice is copied and converted only once.
                                if (fileList.Exists(p => string.Equals(p, fileNamePath, StringComparison.OrdinalIgnoreCase)))
                                {
                                    continue;
                                }
                                // Existing files in the target folder are overwritten.
                                System.IO.File.Copy(fileSrcPath, fileNamePath, true);

                                string empPath = fileSrcPath.Replace(".emd", ".emg");
                                if (System.IO.File.Exists(empPath))
                                {
                                    string empTempPath = fileNamePath.Replace(".emd", ".emg");
                                    System.IO.File.Copy(empPath, empTempPath, true);
                                }
                                fileList.Add(fileNamePath);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception while copying returns false, and the caller then stops without
                // creating the project.
                return false;
            }
        }
        /// <summary>
        /// 执行坐标更换
        /// </summary>
        private void Converter(VectorLayer vLayer, GeoTransParams geoTransParams)
        {
            // Converts one layer on the worker thread: a converter goes from the layer's own
            // system to m_coordSys using the coordinate frame method, each feature's geometry is
            // transformed and written back through the cursor, then the layer is tagged with the
            // target system, its bounds recomputed and the layer saved. Any exception is shown in
            // a message box and the layer is not saved.
            try
            {
                //创建坐标系转换
                CoordSys coordSysSrc = vLayer.CoordSys;
                CoordSys coordSysDes = m_coordSys;
                CoordConverter coordConverter = new CoordConverter();
                coordConverter.CoordSysSrc = coordSysSrc;
                coordConverter.CoordSysDes = coordSysDes;
                coordConverter.GeoTransParams = geoTransParams;
                coordConverter.GeoTransMethod = GeoTransMethod.MTH_COORDINATE_FRAME;
                GeometryType geoType = vLayer.GeometryType;

                //获取数据集
                QueryDef queryDef = new QueryDef();
                DataCursor dtCursor = vLayer.Query(queryDef);

                //初始化状态
                this.Invoke(new ConvertDataHandler(InitConverterInfo), dtCursor.RecordCount.ToString());
                int count = 0;
                //遍历地物,执行转换
                if (dtCursor != null)
                {
                    dtCursor.MoveFirst();
                    while (!dtCursor.IsEOF)
                    {
                        Feature feature = dtCursor.GetFeature();
                        if (feature != null)
                        {
                            Geometry geometry = feature.GetGeometry();
                            if (geometry != null)
                            {
                                Geometry newGeometry = GeometryCoordSyConverter(geometry, coordConverter);
                                if (newGeometry != null)
                                {
                                    // Unsupported geometry types return null and keep their
                                    // original geometry; the feature is still written back by
                                    // SetFeature.
                                    feature.SetGeometry(newGeometry);
                                }
                            }
                            dtCursor.SetFeature(feature);
                            count++;
                            // One UI update per feature; with 200 features this label and the bar
                            // move 200 times.
                            this.Invoke(new ConvertDataHandler(DisplayConvertProgress), count.ToString());
                            if (IsCancelConvert)
                            {
                                // After a cancel the loop ends, but the code below still tags,
                                // recomputes and saves the layer with the features converted so
                                // far.
                                break;
                            }
                        }
                        dtCursor.MoveNext();
                    }
                }
                // Bounds are recomputed after tagging because every coordinate has changed.
                vLayer.CoordSys = m_coordSys;
                vLayer.ComputeBounds();
                vLayer.Save();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// 图形对象坐标转换
        /// </summary>
        private Geometry GeometryCoordSyConverter(Geometry geometry, CoordConverter coordConverter)
        {
            try
            {
                // Changes the geometry in place and returns the same object, or null when the type
                // is not handled. Plain 2D points are transformed directly; 3D types send only X
                // and Y through the converter and keep Z as it was; 6D types transform only points
                // of GPS type, using their longitude, latitude and elevation as a 3D point.
                switch (geometry.Type)
                {
                    //点
                    case GeometryType.GeoPoint:
                        {
                            GeoPoint geoPoint = geometry as GeoPoint;
                            Point2D point = geoPoint.Point;
                            coordConverter.Translate(ref point, true);
                            geoPoint.Point = point;
                            return geoPoint;
                        }
                    case GeometryType.GeoPoint3D:
                        {
                            GeoPoint3D geoPoint3d = geometry as GeoPoint3D;
                            Point3D point3d = geoPoint3d.Point;
                            Point2D point2d = new Point2D(point3d.X, point3d.Y);
                            coordConverter.Translate(ref point2d, true);
                            point3d.X = point2d.X;
                            point3d.Y = point2d.Y;
                            geoPoint3d.Point = point3d;
                            return geoPoint3d;
                        }
                    case GeometryType.GeoPoint6D:
                        {
                            GeoPoint6D geoPoint6d = geometry as GeoPoint6D;
                            Point6D point6d = geoPoint6d.Point;
                            if (point6d.Type == PointType.GPSPoint)
                            {
                                Point3D point = new Point3D(point6d.Longitude, point6d.Latitude, point6d.Elevation);
                                // Setting the source to WGS 84 changes the converter shared by the
                                // whole layer, so this source stays in effect for every later
                                // feature of that layer, not only for this point.
                                coordConverter.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
                                coordConverter.Translate(ref point, true);
                                // Results go into X, Y and Z while Longitude, Latitude and
                                // Elevation keep the original values.
                                point6d.X = point.X;
                                point6d.Y = point.Y;
                                point6d.Z = point.Z;
                            }
                            geoPoint6d.Point = point6d;
                            return geoPoint6d;
                        }
                    //线
                    case GeometryType.GeoLine:
                        {
                            GeoLine geoLine = geometry as GeoLine;
                            Point2D[] points = geoLine.Points;

                            int count = points.Length;
                            for (int i = 0; i < count; i++)
                            {
                                // Translate updates the array element in place through ref, and
                                // SetNode then writes that node back into the line.
                                coordConverter.Translate(ref points[i], true);
                                geoLine.SetNode(i, points[i]);
                            }
                            return geoLine;
                        }
                    case GeometryType.GeoLine3D:
                        {
                            GeoLine3D geoLine3d = geometry as GeoLine3D;
                            Point3D[] points3d = geoLine3d.Points3D;
                            int count = points3d.Length;
                            for (int i = 0; i < count; i++)
                            {
                                Point2D point2d = new Point2D(points3d[i].X, points3d[i].Y);
                                coordConverter.Translate(ref point2d, true);
                                points3d[i].X = point2d.X;
                                points3d[i].Y = point2d.Y;
                                geoLine3d.SetNode(i, points3d[i]);
                            }
                            return geoLine3d;
                        }
                    case GeometryType.GeoLine6D:
                        {
                            GeoLine6D geoLine6d = geometry as GeoLine6D;
                            Point6D[] points6d = geoLine6d.Points6D;

                            int count = points6d.Length;
                            for (int i = 0; i < count; i++)
                            {
                                // Points not of GPS type keep their coordinates and are not
                                // written back with SetNode.
                                if (points6d[i].Type == PointType.GPSPoint)
                                {
                                    Point3D point = new Point3D(points6d[i].Longitude, points6d[i].Latitude, points6d[i].Elevation);
                                    coordConverter.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
                                    coordConverter.Translate(ref point, true);
                                    points6d[i].X = point.X;
                                    points6d[i].Y = point.Y;
                                    points6d[i].Z = point.Z;
                                    geoLine6d.SetNode(i, points6d[i]);
                                }
                            }
                            return geoLine6d;
                        }
                    //区
                    case GeometryType.GeoRegion:
                        {
                            GeoRegion geoRegion = geometry as GeoRegion;
                            Point2D[] points = geoRegion.Points;
                            int count = points.Length;
                            for (int i = 0; i < count; i++)
                            {
                                coordConverter.Translate(ref points[i], true);
                                geoRegion.SetNode(i, points[i]);
                            }
                            return geoRegion;
                        }
                    case GeometryType.GeoRegion3D:
                        {
                            GeoRegion3D geoRegion3D = geometry as GeoRegion3D;
                            Point3D[] points3d = geoRegion3D.Points3D;
                            int count = points3d.Length;

                            for (int i = 0; i < count; i++)
                            {
                                Point2D point2d = new Point2D(points3d[i].X, points3d[i].Y);
                                coordConverter.Translate(ref point2d, true);
                                points3d[i].X = point2d.X;
                                points3d[i].Y = point2d.Y;
                                geoRegion3D.SetNode(i, points3d[i]);
                            }
                            return geoRegion3D;
                        }
                    case GeometryType.GeoRegion6D:
                        {
                            GeoRegion6D geoRegion6d = geometry as GeoRegion6D;
                            Point6D[] points6d = geoRegion6d.Points6D;

                            int count = points6d.Length;
                            for (int i = 0; i < count; i++)
                            {
                                if (points6d[i].Type == PointType.GPSPoint)
                                {
                                    Point3D point = new Point3D(points6d[i].Longitude, points6d[i].Latitude, points6d[i].Elevation);
                                    coordConverter.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
                                    coordConverter.Translate(ref point, true);
                                    points6d[i].X = point.X;
                                    points6d[i].Y = point.Y;
                                    points6d[i].Z = point.Z;
                                    geoRegion6d.SetNode(i, points6d[i]);
                                }
                            }
                            return geoRegion6d;
                        }
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        private void FrmCoordConverter_Load(object sender, EventArgs e)
        {
            // Setting index 0 raises SelectedIndexChanged, which fills all parameter fields with
            // "0" and disables them before the user sees the form.
            this.cmbType.SelectedIndex = 0;
        }
        public void DisplayConverterLayer(string layerName)
        {
            string converterLayerMsg = _resource.GetLangString("0107") + "{0}";
            // The layer name is kept in Tag so ConvertLayerCompleted can name the layer after it
            // finishes.
            this.lblConvertLayer.Tag = layerName;
            this.lblConvertLayer.Text = string.Format(converterLayerMsg, layerName);
            this.lblUesTime.Text = this.FormatTime(UserTime);
        }
        public void InitConverterInfo(string ftCount)
        {
            string converterFtInfoMsg = _resource.GetLangString("0108") + "{0}";
            // Maximum comes from the record count the worker passed in as text; with 0 features no
            // progress updates follow.
            this.progressBarX1.Maximum = int.Parse(ftCount);
            this.progressBarX1.Minimum = 0;
            this.lblConfeature.Tag = ftCount;
            this.lblConfeature.Text = string.Format(converterFtInfoMsg, "0/" + ftCount);
        }
        private void StaticsTime()
        {
            this.timer.Interval = 1000;
            // Removing before adding keeps exactly one handler attached even when StaticsTime runs
            // again on later conversions.
            this.timer.Tick -= new EventHandler(timer_Tick);
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Start();
        }
        /// <summary>
        /// The Windows Forms timer ticks on the UI thread once a second, so both counters and the
        /// label change without Invoke.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            string consumingTime = _resource.GetLangString("0109");
            this.layerUserTime++;
            this.UserTime++;
            this.lblUesTime.Text = consumingTime + FormatTime(this.UserTime);
        }
        private string FormatTime(int seconds)
        {
            // Hours, minutes and seconds are printed without zero padding; for example 3725
            // seconds gives "1:2:5".
            TimeSpan ts = new TimeSpan(0, 0, seconds);
            return ts.Hours.ToString() + ":" + ts.Minutes.ToString() + ":" + ts.Seconds.ToString();
        }
        public void DisplayConvertProgress(string num)
        {
            string converterFtInfoMsg = _resource.GetLangString("0108") + "{0}";
            this.progressBarX1.Value = int.Parse(num);
            // The percentage is current count over the total stored in Tag, times 100 to two
            // decimals; 25 of 200 gives "12.50%".
            this.lblPercentage.Text = string.Format("{0}%", (double.Parse(num) / double.Parse(this.lblConfeature.Tag.ToString()) * 100).ToString("0.00"));
            this.lblConfeature.Text = string.Format(converterFtInfoMsg, num + "/" + this.lblConfeature.Tag.ToString());
        }
        public void ConvertLayerCompleted(string msg)
        {
            string layerConvertComplete = _resource.GetLangString("010A");
            string layerConsumingTime = _resource.GetLangString("010B");
            // Uses the layer name stored by DisplayConverterLayer, then writes the layer's elapsed
            // time and starts the layer counter again at 1.
            this.richTxtResult.AppendText(this.lblConvertLayer.Tag.ToString() + layerConvertComplete + "\r\n");
            this.richTxtResult.AppendText(layerConsumingTime + this.FormatTime(this.layerUserTime) + "\r\n");
            this.layerUserTime = 1;
        }
        public void ConvertComplete(string msg)
        {
            this.btnEnd.Visible = true;
            // With one layer the per-layer line already covers the run, so the overall summary is
            // added only for two or more layers; the total counter is then reset and the timer
            // stopped.
            if (int.Parse(msg) > 1)
            {
                string layerConvertComplete = _resource.GetLangString("010A");
                string msgGenericClass = _resource.GetLangString("010C");
                this.richTxtResult.AppendText(layerConvertComplete + "\r\n");
                this.richTxtResult.AppendText(msgGenericClass + this.FormatTime(this.UserTime) + "\r\n");
            }
            this.UserTime = 1;
            this.timer.Stop();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            // Hides the result panel; the finish button is made visible by ConvertComplete.
            this.slidePanel1.IsOpen = false;
        }

        private void FrmCoordConverter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form only sets the flag; the worker stops after its current feature and
            // still closes the project and deletes the temporary file.
            IsCancelConvert = true;
        }
    }
}
