/*
 * Connects a map project and its view to the commands of a Windows Forms map editor. It opens,
 * creates, closes and saves projects, adds and removes layers, sketches and stores geometries,
 * combines, splits and converts features, and draws helper marks. The Project and MapView
 * properties must both be set before the project, layer and drawing methods run, since those
 * methods use them directly; IsInitialized reports whether they are set. Opening a project runs in
 * a fixed order: the file's layout XML is normalised, the project is opened, then coordinate
 * transform parameters are loaded from the project folder into SysMana. Sketching goes from
 * DrawTrackingLayer through CreateGeomerty to DrawGeometry, and feature conversions go from
 * GetSelectionPoint through GetPoints, GetActionByLayer and CreateGeomerty to CreateFeature.
 */
using System;
using System.Collections.Generic;
using JalvoVik.Objects;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Resources;

namespace MilaVo
{
    /// <summary>
    /// Keeps no state of its own beyond the project and view references and the resource lookup, so
    /// one instance can serve several commands as long as those references are set.
    /// </summary>
    public class CMapEvent
    {
        //地图视图窗口
        private JalvoVik.Objects.MapView mapView = null;
        /// <summary>
        /// Every zoom, refresh and screen-to-map conversion in this class goes through this
        /// reference, so it must be set before calling any method that redraws.
        /// </summary>
        public JalvoVik.Objects.MapView MapView
        {
            set { mapView = value; }
            get { return mapView; }
        }

        //工程对象
        private JalvoVik.Objects.Project project = null;
        /// <summary>
        /// The project whose Map, layers and tracking layer all operations act on. Opening,
        /// creating and closing change its state in place, but the reference itself is only
        /// replaced through this setter.
        /// </summary>
        public JalvoVik.Objects.Project Project
        {
            set { project = value; }
            get { return project; }
        }

        /// <summary>
        /// Localised dialog titles, file filters and messages are read from this through
        /// GetLangString by short keys; the keys are resource names, not the displayed text.
        /// </summary>
        ResourceSettings _resource = new ResourceSettings(typeof(CMapEvent));
        /// <summary>
        /// 是否已经初始化成功
        /// </summary>
        /// <returns></returns>
        public bool IsInitialized()
        {
            // Only checks that both references are set, not that a project is open; Project.IsOpen
            // is a separate condition that the other methods test themselves.
            if (project == null || mapView == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改xml
        /// </summary>
        /// <param name="path"></param>
        void ModifyProjectXml(string path)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                // Only a root element named Project is processed. Otherwise nothing is swapped,
                // but the document is still written back by the Save below.
                XmlNode xLProject = xmlDoc.SelectSingleNode("Project");
                if (xLProject != null)
                {
                    XmlNode xLayout = xLProject.SelectSingleNode("Layout");
                    XmlNodeList xLayoutElementList = xLayout.SelectNodes("LayoutElement");

                    foreach (XmlNode xNode in xLayoutElementList)
                    {
                        string layoutType = xNode.Attributes["Type"].Value.ToString();
                        // Type is compared as text, so only the exact string 2 qualifies; every
                        // other layout element is left as it is.
                        if (layoutType == "2")
                        {
                            string str_Top = xNode.Attributes["Top"].Value.ToString();
                            string str_Bottom = xNode.Attributes["Bottom"].Value.ToString();

                            double dTop = Convert.ToDouble(str_Top);
                            double dBottom = Convert.ToDouble(str_Bottom);

                            // Only reversed pairs are touched. For example, Top=10 and Bottom=50
                            // become Top=50 and Bottom=10, both written back with 16 decimals
                            // ("f16").
                            if (dTop < dBottom)
                            {
                                double s = dTop;
                                dTop = dBottom;
                                dBottom = s;

                                XmlElement xeLayoutElement = xNode as XmlElement;
                                xeLayoutElement.SetAttribute("Top", dTop.ToString("f16"));
                                xeLayoutElement.SetAttribute("Bottom", dBottom.ToString("f16"));
                            }
                        }
                    }
                }
                // Saving happens inside the try, so a read-only or locked file leaves the project
                // unchanged on disk.
                xmlDoc.Save(path);
            }
            catch (Exception)
            {

            }
        }

        //打开工程
        public bool OpenMapProject()
        {
            bool bReturn = true;
            // Cancelling the dialog leaves bReturn true, so this overload reports success even
            // when no file was chosen.
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter =_resource.GetLangString("1D01");
            openDlg.FileName = "*.emp";
            openDlg.Title = _resource.GetLangString("1D02");
                        
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                // OpenProject calls ModifyProjectXml again, so here the file is normalised twice.
                // That is harmless, because a second pass finds nothing left to swap.
                ModifyProjectXml(openDlg.FileName);
                bReturn = OpenProject(openDlg.FileName);
            }

            // The view is zoomed to full extent and redrawn in every case, including a cancelled
            // dialog or a failed open.
            mapView.ViewEntire();
            mapView.Refresh();
            return bReturn;                       
        }

        //打开工程
        public bool OpenMapProject(string prjPath)
        {
            // Unlike the dialog overload, the view is only reset when the open succeeds; prjPath
            // is passed on without any existence check here.
            bool bReturn = OpenProject(prjPath);

            if (bReturn)
            {
                mapView.ViewEntire();
                mapView.Refresh();
            }

            return bReturn;
        }
        //打开工程
        public bool OpenProject(string strPath)
        {
            bool bReturn = false;

            // An already open project is closed before the new one opens. Yes saves it first
            // through SaveMapProject, and No discards unsaved edits. Project must be set, since
            // IsOpen is read directly.
            if (project.IsOpen)
            {
                //判断当前项目是否修改，修改了则保存后再关闭
                DialogResult dlgResult = MessageBox.Show(_resource.GetLangString("1D03"), _resource.GetLangString("1D04"), MessageBoxButtons.YesNo);
                if (dlgResult == DialogResult.Yes)
                {
                    SaveMapProject();
                }
                project.Close();
            }

            // Reversed Top and Bottom values are swapped on disk before project.Open, so the
            // loader reads the corrected layout.
            ModifyProjectXml(strPath);

            bReturn = project.Open(strPath);

            if (bReturn)
            {//从地图数据目录下读取转换矩阵保存路径
                // Runs only after a successful open; a failed open leaves the previously loaded
                // transform parameters in place.
                GetTranParams();
            }

            return bReturn;
        }

        /// <summary>
        /// 从地图数据目录下读取转换矩阵保存路径
        /// </summary>
        private void GetTranParams()
        {
            // Reads the project path from SysMana.ProjectManager, not from the project field of
            // this class.
            if (SysMana.ProjectManager.IsOpen)
            {
                // Builds the parameter database path next to the project file and copies a default
                // one in if it is absent. It then loads the database's seven parameters into
                // SysMana.TransParamsManager. Nothing happens if no project is open or the path
                // has no separator.
                string strPath = SysMana.ProjectManager.Path;//获取工程文件地址
                int nIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (nIndex != -1)
                {
                    // For a project at D:\maps\city.emp, the database path becomes
                    // D:\maps\CoordTransforParameter.db.
                    strPath = strPath.Substring(0, nIndex + 1) + "CoordTransforParameter.db";
                    //如果工程目录下，CoordTransforParameter.db不存在，那么就从软件目录下COnfig子目录下拷贝一份过来。
                    if (!File.Exists(strPath))
                    {
                        string str = Application.StartupPath;
                        int index = str.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        // If the startup path has no separator, str stays the bare startup path
                        // and is used as the copy source.
                        if (index > -1)
                        {
                            // For a startup path C:\App\bin, the last folder is cut off and the
                            // source becomes C:\App\Config\CoordTransforParameter.db, a Config
                            // folder beside the startup folder rather than inside it.
                            str = Path.Combine(str.Substring(0, index), "Config", "CoordTransforParameter.db");
                        }
                        // File.Copy throws if the source is missing. There is no catch in this
                        // method, so the exception reaches whichever open or create call invoked
                        // it.
                        File.Copy(str, strPath);
                    }
                    TransParamsDAL transDAL = new TransParamsDAL(strPath);
                    // GetModel returns one parameter set. Its DRX, DRY, DRZ, DSC, DTX, DTY and DTZ
                    // values are copied field by field into the shared manager.
                    TransParamsModel transModel = transDAL.GetModel();

                    // When the model is null, the parameters already held in
                    // SysMana.TransParamsManager are kept from before.
                    if (transModel != null)
                    {
                        SysMana.TransParamsManager.dRotateX = transModel.DRX;
                        SysMana.TransParamsManager.dRotateY = transModel.DRY;
                        SysMana.TransParamsManager.dRotateZ = transModel.DRZ;
                        SysMana.TransParamsManager.dScaleDifference = transModel.DSC;
                        SysMana.TransParamsManager.dTranslateX = transModel.DTX;
                        SysMana.TransParamsManager.dTranslateY = transModel.DTY;
                        SysMana.TransParamsManager.dTranslateZ = transModel.DTZ;
                    }
                }
            }            
        }

        //关闭工程
        public void CloseMapProject()
        {
            // Same prompt as OpenProject: Yes saves before closing, and No closes without saving.
            // The view is redrawn whether or not a project was open.
            if (project.IsOpen)
            {
                //判断当前项目是否修改，修改了则保存后再关闭
                DialogResult dlgResult = MessageBox.Show(_resource.GetLangString("1D03"), _resource.GetLangString("1D04"),MessageBoxButtons.YesNo);
                if (dlgResult == DialogResult.Yes)
                {
                    SaveMapProject();
                }

                project.Close();
            }

            mapView.Refresh();
        }

        //保存项目
        public bool SaveMapProject()
        {
            bool bReturn = true;

            // Every non-null layer is saved regardless of type, unlike SaveAsMapProject, which
            // saves vector layers only. The result reported is that of project.Save alone;
            // per-layer outcomes do not affect it.
            int nLayerCount = project.Map.LayerCount;

            for (int nIndex = 0; nIndex < nLayerCount; nIndex++)
            {
                Layer layer = project.Map.GetLayer(nIndex);
                if (layer != null)
                {
                    layer.Save();
                }
            }

            bReturn = project.Save();

            return bReturn;
        }

        //另存为项目
        public bool SaveAsMapProject()
        {
            bool bReturn = true;
            // Cancelling returns true without saving anything. On OK, vector layers are saved in
            // place first, then the project file is written under the new name.
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = _resource.GetLangString("1D05");
            saveDlg.FileName = "*.emp";
            saveDlg.Filter = _resource.GetLangString("1D01");
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                int nLayerCount = project.Map.LayerCount;

                for (int nIndex = 0; nIndex < nLayerCount; nIndex++)
                {
                    Layer layer = project.Map.GetLayer(nIndex);
                    if (layer != null)
                    {
                        if (layer.Type == LayerType.Vector)
                        {
                            layer.Save();
                        }
                    }
                }

                bReturn = project.SaveAs(saveDlg.FileName);
            }
            return bReturn;
        }

        //新建工程
        public bool CreateMapProject()
        {
            bool bReturn = false;

            SaveFileDialog saveMapFile = new SaveFileDialog();
            saveMapFile.Title = _resource.GetLangString("1D06");
            saveMapFile.Filter = _resource.GetLangString("1D01");
            saveMapFile.FileName = "*.emp";
            // The file is chosen before the current project is touched, so cancelling returns
            // false and leaves any open project as it was.
            if (saveMapFile.ShowDialog() == DialogResult.OK)
            {
                if (project.IsOpen)
                {
                    DialogResult dlgResult = MessageBox.Show(_resource.GetLangString("1D03"), _resource.GetLangString("1D04"), MessageBoxButtons.YesNo);
                    if (dlgResult == DialogResult.Yes)
                    {
                        SaveMapProject();
                    }
                    project.Close();

                    mapView.Refresh();
                }

                // Returns project.Create's result. The view was refreshed above only when an open
                // project had to be closed.
                bReturn = project.Create(saveMapFile.FileName);
            }
            return bReturn;
        }

        //新建工程
        public bool CreateProject(string strDirector, string strName)
        {
            // An open project is saved and closed without asking the user, unlike the dialog-based
            // methods.
            if (project.IsOpen)
            {
                project.Save();
                project.Close();
            }

            // Directory.CreateDirectory also creates missing parent folders, so a nested path such
            // as D:\a\b works even when D:\a does not exist yet.
            if (!Directory.Exists(strDirector))
            {
                Directory.CreateDirectory(strDirector);
            }

            // Joined with a literal backslash, so ("D:\maps", "city") gives D:\maps\city.emp.
            string strLayerPath = strDirector + "\\" + strName + ".emp";
            bool bReturn = project.Create(strLayerPath);
            if (bReturn)
            {
                // Transform parameters are loaded only after a successful create, as in
                // OpenProject.
                GetTranParams();
            }
            return bReturn;
        }

        //添加图层
        public void AddMapLayers()
        {
            OpenFileDialog openLayerFile = new OpenFileDialog();
            openLayerFile.Title = _resource.GetLangString("1D07");
            openLayerFile.Multiselect = true;
            openLayerFile.Filter = _resource.GetLangString("1D08");

            // Several files may be chosen at once; they are added in the order the dialog returns
            // them.
            if (openLayerFile.ShowDialog() == DialogResult.OK)
            {
                bool bCreated = false;
                int nFileCount = openLayerFile.FileNames.Length;

                if (!project.IsOpen)
                {
                    // With no project open, a new one is created in the folder of the first chosen
                    // file and named by a resource string.
                    string strMapPath = openLayerFile.FileNames[0];
                    int nIndex = strMapPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    // For a first file D:\img\a.tif, Remove keeps D:\img\ and the resource string
                    // is appended to it.
                    strMapPath = strMapPath.Remove(nIndex+1);
                    strMapPath += _resource.GetLangString("1D09");

                    // When Create does not leave the project open, an explicit Open of the same
                    // path is tried.
                    bCreated = project.Create(strMapPath);

                    if (!project.IsOpen)
                    {
                        project.Open(strMapPath);
                    }
                    // Transform parameters are loaded for the newly created project before any
                    // layer is added.
                    GetTranParams();
                }

                for (int nIndex = 0; nIndex < nFileCount; nIndex++)
                {
                    // Only raster layers go through the checks below. Vector layers and null
                    // results are added without prompts.
                    Layer layer = project.Map.AddLayer(openLayerFile.FileNames[nIndex]);
                    if (layer != null)
                    {
                        if (layer.Type == LayerType.Raster)
                        {
                            // A raster with no coordinate system, or a non-earth one, asks whether
                            // to keep it; answering Yes continues to the pyramid offer.
                            if (layer.CoordSys == null || layer.CoordSys.Type == CoordSysType.CST_NONEARTH)
                            {
                                if (MessageBox.Show(_resource.GetLangString("1D0A"), _resource.GetLangString("1D04"), MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    // The layer just added is assumed to be last, so
                                    // RemoveAt(LayerCount - 1) drops it. The return also skips
                                    // every remaining selected file and the final view refresh.
                                    project.Map.RemoveAt(project.Map.LayerCount - 1);
                                    return;
                                }
                            }
                            else
                            {
                                // A coordinate system that differs from the map's only triggers a
                                // warning. The layer is still kept.
                                if (project.Map.CoordSys != null)
                                {
                                    if (!project.Map.CoordSys.Equals(layer.CoordSys))
                                    {
                                        MessageBox.Show(_resource.GetLangString("1D0B"));
                                    }

                                }
                            }

                            RasterLayer rasterLayer = layer as RasterLayer;
                            // Pyramid building is offered only when the raster has none yet.
                            if (rasterLayer.IsBuildPyramid == false)
                            {
                                if (MessageBox.Show(_resource.GetLangString("1D0C"), _resource.GetLangString("1D04"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                                {
                                    rasterLayer.BuildPyramid();
                                }
                            }
                        }
                    }

                }

                // The view is reset to full extent once, after all files have been handled rather
                // than after each layer.
                mapView.ViewEntire();

                mapView.Refresh();
            }
        }

        //移除图层
        public bool RemoveLayer(string strLayerName)
        {
            bool bReturn = false;

            // Returns Map.Remove's result for the given name; the view is redrawn even if nothing
            // matched.
            bReturn = project.Map.Remove(strLayerName);

            mapView.Refresh();

            return bReturn;
        }

        //删除全部图层
        public void RemoveAllLayer()
        {
            // Clears every layer from the map but leaves the project open; the view is redrawn
            // afterwards.
            project.Map.RemoveAllLayer();

            mapView.Refresh();
        }

        /// <summary>
        /// 创建图层。
        /// </summary>
        /// <param name="strLayerName"></param>
        /// <param name="geoType"></param>
        /// <returns></returns>
        public bool CreateLayer(string strLayerName, GeometryType geoType)
        {
            bool bCreateLayer = false;

            try
            {
                // The layer is created in the project file's folder. For D:\maps\city.emp and the
                // name roads, the path becomes D:\maps\roads, with the name appended exactly as
                // given.
                string strlayerPath = project.Path;
                int nIndex = strlayerPath.LastIndexOf("\\");
                strlayerPath = strlayerPath.Remove(nIndex + 1);
                strlayerPath += strLayerName;

                Layer layer = null;
                layer = project.Map.CreateLayer(geoType, strlayerPath);

                if (layer != null)
                {
                    bCreateLayer = true;
                }
            }
            catch (Exception)
            {
                // The catch only rethrows, so errors from the path handling or Map.CreateLayer
                // reach the caller with their stack trace. A null layer gives false instead.
                throw;
            }

            return bCreateLayer;
        }

        //拷贝图层
        public void CopyLayer(string strLayerName)
        {
            // ShowDialog blocks until the copy form closes. The form receives only the layer name,
            // and its dialog result is not read.
            FrmCopyLayer frmCopy = new FrmCopyLayer(strLayerName);
            frmCopy.ShowDialog();
        }

        //创建影像金字塔
        public bool BuildPyramid(string strLayerName)
        {
            bool bReturn = false;

            // A missing layer or a non-raster layer makes the as cast yield null, so the method
            // returns false without building anything.
            RasterLayer layer = project.Map.GetLayer(strLayerName) as RasterLayer;

            if (layer != null)
            {
                bReturn = layer.BuildPyramid();
            }

            return bReturn;
        }
        /// <summary>
        /// Rebuilds the spatial index only for layers whose path ends in "shp" (any case). Any
        /// other vector layer returns true without work, and a non-vector or missing layer returns
        /// false.
        /// </summary>
        public bool ReBuildIndex(string strLayerName)
        {
            bool bReturn = false;

            VectorLayer vlayer = project.Map.GetLayer(strLayerName) as VectorLayer;
            if (vlayer != null)
            {
                string layerPath = vlayer.Path;
                // For D:\maps\roads.shp, the last three characters shp become SHP and the index is
                // rebuilt; for roads.tab the method returns true at once.
                if (layerPath.Substring(layerPath.Length - 3, 3).ToUpper() != "SHP")
                {
                    return true;
                }
                bReturn = vlayer.RebuildIndex();
            }

            return bReturn;
        }

        //获取工程名称
        public string GetProjectName(string strPath)
        {
            string strProjectName = "";
            try
            {
                // For D:\maps\city.emp, the folder part is removed to leave city.emp, and the text
                // from the last dot is cut to give city. A path with no separator, or a file name
                // with no dot, returns an empty string.
                int nLastIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (nLastIndex != -1)
                {
                    strPath = strPath.Remove(0, nLastIndex + 1);
                    nLastIndex = strPath.LastIndexOf(".");
                    if (nLastIndex != -1)
                    {
                        strProjectName = strPath.Remove(nLastIndex);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strProjectName;
        }

        //获取图层配置信息
        public bool GetProjectInfo(ref List<CLayerConfigInfo> layerInfos)
        {
            // An empty map returns false and leaves layerInfos unchanged. Entries are appended to
            // the caller's list, which is not cleared first.
            int layerCount = project.Map.LayerCount;
            if (layerCount <= 0)
                return false;

            bool result = true;

            for (int i = 0; i < layerCount; i++)
            {
                CLayerConfigInfo config = new CLayerConfigInfo();
                Layer layer = project.Map.GetLayer(i);
                if (layer != null)
                {
                    // Non-vector layers are skipped and do not affect the result.
                    if (layer.Type != LayerType.Vector)
                        continue;

                    VectorLayer vLayer = layer as VectorLayer;
                    // result is combined with &=, so once any layer fails the method returns
                    // false. No later layer is added either, even if its own read succeeds.
                    result &= GetLayerInfo(ref config, vLayer);
                    if (result)
                    {
                        layerInfos.Add(config);
                    }
                }
            }
            return result;
        }

        //获取图层配置信息
        public bool GetLayerInfo(ref CLayerConfigInfo layerInfo, VectorLayer vLayer)
        {
            try
            {
                // Returns false only for a null layer. Field infos are appended to
                // layerInfo.FieldInfos in field order, after any entries already there.
                if (vLayer == null)
                    return false;
                layerInfo.LayerName = vLayer.Name;
                layerInfo.LayerType = vLayer.GeometryType;

                int nFieldCount = vLayer.FieldCount;

                for (int nFieldIndex = 0; nFieldIndex < nFieldCount; nFieldIndex++)
                {
                    JalvoVik.Objects.FieldInfo fieldInfo = vLayer.GetFieldInfoAt(nFieldIndex);
                    layerInfo.FieldInfos.Add(fieldInfo);
                }

            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
            // Returns true even when reading the fields threw. The exception is only shown to the
            // user, and layerInfo may then hold a partial field list.
            return true;
        }

        //创建几何体
        public Geometry CreateGeomerty(List<Point6D> points, CUserAction userAction)
        {
            // Chooses the geometry family from the action. The three 6D actions keep the points as
            // they are, the three 3D actions convert each point to Point3D, and every other
            // action, including measuring and USERACTION_NULL, converts to Point2D. The line and
            // region branches return null when Create fails.
            int pointCount = points.Count;
            if (userAction == CUserAction.USERACTION_ADD_POINT6D || userAction == CUserAction.USERACTION_ADD_LINE6D || userAction == CUserAction.USERACTION_ADD_REGION6D)
            {
                if (userAction == CUserAction.USERACTION_ADD_POINT6D)
                {
                    GeoPoint6D geoPoint = new GeoPoint6D();
                    // A point takes only the first entry, so points must hold at least one; any
                    // extra points are ignored.
                    geoPoint.Point = points[0];
                    return geoPoint;
                }
                else if (userAction == CUserAction.USERACTION_ADD_LINE6D)
                {
                    GeoLine6D geoLine = new GeoLine6D();
                    if (geoLine.Create(points.ToArray()))
                    {
                        return geoLine;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    GeoRegion6D geoRegion = new GeoRegion6D();
                    if (geoRegion.Create(points.ToArray()))
                    {
                        return geoRegion;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else if (userAction == CUserAction.USERACTION_ADD_POINT3D || userAction == CUserAction.USERACTION_ADD_LINE3D
                           || userAction == CUserAction.USERACTION_ADD_REGION3D)
            {
                // CTypeConver.P6DToP3D is applied to every point before the shape is chosen, even
                // when only the first point is used.
                Point3D[] Point3Ds = new Point3D[pointCount];
                for (int nIndex = 0; nIndex < pointCount; nIndex++)
                {
                    Point3Ds[nIndex] = CTypeConver.P6DToP3D(points[nIndex]);
                }

                if (userAction == CUserAction.USERACTION_ADD_POINT3D)
                {
                    GeoPoint3D geoPoint = new GeoPoint3D();
                    geoPoint.Point = Point3Ds[0];

                    return geoPoint;
                }
                else if (userAction == CUserAction.USERACTION_ADD_LINE3D)
                {
                    GeoLine3D geoLine = new GeoLine3D();
                    if (geoLine.Create(Point3Ds))
                    {
                        return geoLine;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    GeoRegion3D geoRegion = new GeoRegion3D();
                    if (geoRegion.Create(Point3Ds))
                    {
                        return geoRegion;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                Point2D[] Point2Ds = new Point2D[pointCount];
                for (int nIndex = 0; nIndex < pointCount; nIndex++)
                {
                    Point2Ds[nIndex] = CTypeConver.P6DToP2D(points[nIndex]);
                }

                if (userAction == CUserAction.USERACTION_ADD_POINT)
                {
                    GeoPoint geoPoint = new GeoPoint();
                    geoPoint.Point = Point2Ds[0];

                    return geoPoint;
                }
                else if (userAction == CUserAction.USERACTION_ADD_REGION || userAction == CUserAction.USERACTION_MEASUER_AREA)
                {
                    // Area measuring shares this branch with USERACTION_ADD_REGION, so it also
                    // yields a GeoRegion.
                    GeoRegion geoRegion = new GeoRegion();
                    bool b = geoRegion.Create(Point2Ds);
                    if (b)
                    {
                        return geoRegion;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Every remaining action ends here and yields a GeoLine, including
                    // USERACTION_ADD_LINE, length and angle measuring, USERACTION_GEOOPERATOR and
                    // USERACTION_NULL.
                    GeoLine geoLine = new GeoLine();
                    bool b = geoLine.Create(Point2Ds);
                    if (b)
                    {
                        return geoLine;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        //将坐标点绘制到跟踪图层
        public void DrawTrackingLayer(List<Point6D> points, CUserAction userAction)
        {
            // An empty list returns before DrawGeometry, so the previous sketch stays on the
            // tracking layer.
            int nCount = points.Count;
            if (nCount <= 0)
            {
                return;
            }

            Geometry geometry = null;

            if (userAction == CUserAction.USERACTION_ADD_POINT6D || userAction == CUserAction.USERACTION_ADD_LINE6D || userAction == CUserAction.USERACTION_ADD_REGION6D)
            {
                // While a shape is being sketched, the geometry grows with the point count. For a
                // 6D region, 1 point draws a point, 2 points draw a line, and from 3 points on the
                // region itself is built.
                if (nCount == 1)
                {
                    geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_POINT6D);
                }
                else if (nCount == 2)
                {
                    geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_LINE6D);
                }
                else if (nCount > 2)
                {
                    geometry = CreateGeomerty(points, userAction);
                }
            }
            else if (userAction == CUserAction.USERACTION_ADD_LINE3D || userAction == CUserAction.USERACTION_ADD_POINT3D
                                  || userAction == CUserAction.USERACTION_ADD_REGION3D)
            {
                if (nCount == 1)
                {
                    geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_POINT3D);
                }
                else if (nCount == 2)
                {
                    geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_LINE3D);
                }
                else if (nCount > 2)
                {
                    geometry = CreateGeomerty(points, userAction);
                }
            }
            else
            {
                if (userAction == CUserAction.USERACTION_ADD_POINT || userAction == CUserAction.USERACTION_ADD_LINE
                    || userAction == CUserAction.USERACTION_ADD_REGION)
                {
                    if (nCount == 1)
                    {
                        geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_POINT);
                    }
                    else if (nCount == 2)
                    {
                        geometry = CreateGeomerty(points, CUserAction.USERACTION_ADD_LINE);
                    }
                    else if (nCount > 2)
                    {
                        geometry = CreateGeomerty(points, userAction);
                    }
                }
                else
                {
                    // Actions outside the add group, such as measuring, are built as requested
                    // whatever the point count.
                    geometry = CreateGeomerty(points, userAction);
                }
            }
            // DrawGeometry receives the original action rather than the substituted one, so a
            // partial sketch is still stored under the Drawing key.
            DrawGeometry(geometry, userAction);
        }

        //绘制几何体
        public void DrawGeometry(Geometry geometry, CUserAction userActiong)
        {
            // Each group keeps a single element on the tracking layer under its own key. The old
            // element is removed before the new one is added, so only the latest sketch,
            // measurement or operator shape is shown. Actions not listed draw nothing.
            switch (userActiong)
            {
                case CUserAction.USERACTION_ADD_POINT:
                case CUserAction.USERACTION_ADD_LINE:
                case CUserAction.USERACTION_ADD_REGION:
                case CUserAction.USERACTION_ADD_POINT3D:
                case CUserAction.USERACTION_ADD_LINE3D:
                case CUserAction.USERACTION_ADD_REGION3D:
                case CUserAction.USERACTION_ADD_POINT6D:
                case CUserAction.USERACTION_ADD_LINE6D:
                case CUserAction.USERACTION_ADD_REGION6D:
                    project.Map.TrackingLayer.RemoveElment("Drawing");
                    project.Map.TrackingLayer.AddEvent(geometry, "Drawing");
                    break;
                case CUserAction.USERACTION_MEASUER_LENGTH:
                case CUserAction.USERACTION_MEASUER_AREA:
                case CUserAction.USERACTION_MEASUER_ANGLE:
                    project.Map.TrackingLayer.RemoveElment("Measure");
                    project.Map.TrackingLayer.AddEvent(geometry, "Measure");
                    break;
                case CUserAction.USERACTION_GEOOPERATOR:
                    project.Map.TrackingLayer.RemoveElment("GeoOperator");
                    project.Map.TrackingLayer.AddEvent(geometry, "GeoOperator");
                    break;
                default:
                    break;
            }
        }

        //创建要素
        public int CreateFeature(VectorLayer vLayer, Geometry geometry)
        {
            if (vLayer != null && geometry != null)
            {
                QueryDef query = new QueryDef();
                query.Type = QueryType.General;
                // A general query is opened only to get a cursor on the layer. PrepareField uses
                // it to give the new feature the layer's field layout before the geometry is set.
                DataCursor cursor = vLayer.Query(query);

                if (cursor != null)
                {
                    Feature feature = new Feature();
                    feature.PrepareField(cursor);
                    if (geometry != null)
                    {
                        feature.SetGeometry(geometry);
                    }

                    // The id from AddFeature is returned after the cursor is closed; -1 below
                    // means the layer, the geometry or the cursor was null.
                    int nGeoID = cursor.AddFeature(feature);
                    cursor.Close();

                    return nGeoID;
                }
            }
            return -1;
        }

        //删除要素
        public void DelectFeature(DataCursor dataCursor)
        {
            // Deletes every record the cursor covers, starting from the first, within a single
            // transaction on its layer.
            if (dataCursor != null)
            {
                VectorLayer vLayer = dataCursor.Layer as VectorLayer;
                if (vLayer != null)
                {
                    dataCursor.MoveFirst();
                    // BeginTrans comes before the first delete and Commit after the cursor closes,
                    // so all deletions are committed together.
                    vLayer.BeginTrans();
                    while (!dataCursor.IsEOF)
                    {
                        dataCursor.GetFeature();
                        dataCursor.DeleteFeature();
                        dataCursor.MoveNext();
                    }
                    dataCursor.Close();
                    vLayer.Commit();
                }
            }
        }

        //获取区、线或点主题的位置
        public int GetThemePos(VectorLayer vLayer, ThemeType themeType)
        {
            // Returns the index of the first theme of the given type, or -1 when the layer has
            // none; later themes of the same type are not considered.
            int nPos = -1;

            int nThemeCount = vLayer.ThemeCount;
            for (int i = 0; i < nThemeCount; i++)
            {
                Theme th = vLayer.GetThemeAt(i);
                if (th.Type == themeType)
                {
                    nPos = i;
                    break;
                }
            }

            return nPos;
        }

        //几何体运算
        public bool GeometryOperation(DataCursor dataCursor, CGeoOperator geoOperator)
        {
            bool bReturn = false;

            try
            {
                Geometry geo = null;

                // The cursor's current record is the first operand, so the cursor should already
                // sit on the first record; it is not moved there here.
                Feature feature = dataCursor.GetFeature();
                Geometry geometrySour = feature.GetGeometry();

                int recordCount = dataCursor.RecordCount;

                // The records are folded left to right: with records A, B and C and
                // OPERATOR_UNION, the result is Union(Union(A, B), C). With one record the loop
                // does not run, geo stays null and the method returns false.
                for (int i = 1; i < recordCount; i++)
                {
                    dataCursor.MoveNext();

                    Feature featureOld = dataCursor.GetFeature();
                    Geometry geometryOld = featureOld.GetGeometry();
                    switch (geoOperator)
                    {
                        case CGeoOperator.OPERATOR_UNION:
                            {
                                geo = GeoOperator.Union(geometrySour, geometryOld);
                                break;
                            }
                        case CGeoOperator.OPERATOR_CLIP_GEO:
                            {
                                geo = GeoOperator.Clip(geometrySour, geometryOld);
                                break;
                            }
                        // OPERATOR_INTERSECT keeps the overlap of the two regions.
                        case CGeoOperator.OPERATOR_INTERSECT:
                            {
                                geo = GeoOperator.Clip(geometrySour, geometryOld);
                                break;
                            }
                        // Any other operator leaves geo null, so the method returns false and adds
                        // nothing.
                        default:
                            break;
                    }
                    // A null intermediate result is passed on as the next left operand.
                    geometrySour = geo;
                }

                if (geo != null)
                {
                    // The result is added as a new feature through the same cursor; the source
                    // features remain in the layer.
                    Feature feature1 = new Feature();
                    feature1.SetGeometry(geo);
                    dataCursor.AddFeature(feature1);
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }

            }
            catch (Exception)
            {
                // An exception shows a localised message, and bReturn is still false, since it is
                // only set to true after the last call in the try.
                MessageBox.Show(_resource.GetLangString("1D0D"));
            }

            // The view is redrawn on every path, including failure.
            mapView.Refresh();

            return bReturn;
        }

        /// <summary>
        /// 根据几何体对某个要素进行拆分
        /// </summary>
        /// <param name="dataCursor"></param>
        /// <param name="geoSplit"></param>
        /// <returns></returns>
        public bool GeometrySplit(DataCursor dataCursor, Geometry geoSplit)
        {
            bool bReturn = false;
            try
            {
                // Only the cursor's first feature is split; any other records in the cursor are
                // ignored.
                if (dataCursor != null)
                {
                    dataCursor.MoveFirst();
                    VectorLayer vLayer = dataCursor.Layer as VectorLayer;

                    if (vLayer != null)
                    {
                        Feature feature = dataCursor.GetFeature();
                        if (geoSplit != null)
                        {
                            Geometry geometry = feature.GetGeometry();

                            Geometry geometry1;
                            Geometry geometry2;
                            // Split returns two parts through out parameters, and success also
                            // requires both parts to be non-null.
                            bReturn = GeoOperator.Split(geometry, geoSplit, out geometry1, out geometry2);
                            if (bReturn)
                            {
                                if (geometry1 == null || geometry2 == null)
                                {
                                    bReturn = false;
                                }
                                else
                                {
                                    // Both parts are added as new features on the same layer. The
                                    // original feature is not removed here, and the CreateFeature
                                    // results are not checked.
                                    CreateFeature(vLayer, geometry1);
                                    CreateFeature(vLayer, geometry2);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return bReturn;
        }

        /// <summary>
        /// 绘制通过参考点的载线提示
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="point"></param>
        public void DrawSnapPoint(Graphics graphics, Point point)
        {
            try
            {
                // Draws a dotted 8 by 8 pixel square centred on the screen point, using a dark
                // grey pen with one-pixel dashes and gaps.
                Pen mPen = new Pen(Color.FromArgb(40, 40, 40));
                mPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                mPen.DashPattern = new float[2] { 1, 1 };
                // Five corners close the square. For point (100, 100) the path is (96, 104), (104,
                // 104), (104, 96), (96, 96) and back to (96, 104). Index 3 is assigned before
                // index 2, but the array order is what gives the outline.
                Point[] cornerPt = new Point[5];
                cornerPt[0] = new Point(point.X - 4, point.Y + 4);
                cornerPt[1] = new Point(point.X + 4, point.Y + 4);
                cornerPt[3] = new Point(point.X - 4, point.Y - 4);
                cornerPt[2] = new Point(point.X + 4, point.Y - 4);
                cornerPt[4] = cornerPt[0];
                graphics.DrawLines(mPen, cornerPt);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 取出几何体中的点
        /// </summary>
        /// <param name="geometry"></param>
        private List<Point6D> GetPoints(Geometry geometry)
        {
            // Flattens any supported geometry into a Point6D list, converting 2D and 3D
            // coordinates through CTypeConver. Any geometry type not listed yields an empty list.
            List<Point6D> points = new List<Point6D>();
            switch (geometry.Type)
            {
                case GeometryType.GeoPoint:
                    {
                        GeoPoint geoPoint = geometry as GeoPoint;
                        points.Add(CTypeConver.P2DToP6D(geoPoint.Point));
                    }
                    break;
                case GeometryType.GeoPoint3D:
                    {
                        GeoPoint3D geoPoint = geometry as GeoPoint3D;
                        points.Add(CTypeConver.P3DToP6D(geoPoint.Point));
                    }
                    break;
                case GeometryType.GeoPoint6D:
                    {
                        GeoPoint6D geoPoint = geometry as GeoPoint6D;
                        points.Add(geoPoint.Point);
                    }
                    break;
                case GeometryType.GeoLine:
                    {
                        GeoLine geoLine = geometry as GeoLine;
                        // Lines keep every vertex, unlike the regions below.
                        for (int i = 0; i < geoLine.PointCount; i++)
                        {
                            points.Add(CTypeConver.P2DToP6D(geoLine.Points[i]));
                        }
                    }
                    break;
                case GeometryType.GeoLine3D:
                    {
                        GeoLine3D geoLine = geometry as GeoLine3D;
                        for (int i = 0; i < geoLine.PointCount; i++)
                        {
                            points.Add(CTypeConver.P3DToP6D(geoLine.Points3D[i]));
                        }
                    }
                    break;
                case GeometryType.GeoLine6D:
                    {
                        GeoLine6D geoLine = geometry as GeoLine6D;
                        for (int i = 0; i < geoLine.PointCount; i++)
                        {
                            points.Add(geoLine.Points6D[i]);
                        }
                    }
                    break;
                case GeometryType.GeoRegion:
                    {
                        GeoRegion geoRegion = geometry as GeoRegion;
                        // Region point lists repeat the first point at the end, so the last point
                        // is dropped. For example, a square stored as 5 points gives 4.
                        for (int i = 0; i < geoRegion.PointCount - 1; i++)
                        {
                            points.Add(CTypeConver.P2DToP6D(geoRegion.Points[i]));
                        }
                    }
                    break;
                case GeometryType.GeoRegion3D:
                    {
                        GeoRegion3D geoRegion = geometry as GeoRegion3D;
                        for (int i = 0; i < geoRegion.PointCount - 1; i++)
                        {
                            points.Add(CTypeConver.P3DToP6D(geoRegion.Points3D[i]));
                        }
                    }
                    break;
                case GeometryType.GeoRegion6D:
                    {
                        GeoRegion6D geoRegion = geometry as GeoRegion6D;
                        for (int i = 0; i < geoRegion.PointCount - 1; i++)
                        {
                            points.Add(geoRegion.Points6D[i]);
                        }
                    }
                    break;
            }
            return points;//将各个几何体类型中的点取出来保存起来
        }
        /// <summary>
        /// 返回某个选择集中的几何体点
        /// </summary>
        /// <param name="selection"></param>
        private List<Point6D> GetSelectionPoint(JalvoVik.Objects.Selection selection)
        {
            // The selection is walked from its first record, and each feature's points are
            // appended in order. The result keeps features and vertices in cursor order, with no
            // duplicates removed.
            VectorLayer layer = selection.Layer as VectorLayer;
            DataCursor dataCursor = selection.ToCursor();
            dataCursor.MoveFirst();
            List<Point6D> points = new List<Point6D>();//将几何体点保存在list表里
            while (!dataCursor.IsEOF)
            {
                Feature ft = dataCursor.GetFeature();
                Geometry geometry = ft.GetGeometry();
                List<Point6D> tempPoints = GetPoints(geometry);
                for (int i = 0; i < tempPoints.Count; i++)
                {
                    points.Add(tempPoints[i]);
                }
                dataCursor.MoveNext();
            }
            return points;
        }
        /// <summary>
        /// 根据指定图层的图层几何类型，定义操作
        /// </summary>
        /// <param name="vLayer"></param>
        CUserAction GetActionByLayer(VectorLayer vLayer)
        {
            // Maps a layer's geometry type to the matching add action. Any other type stays
            // USERACTION_NULL, which CreateGeomerty turns into a 2D line.
            CUserAction action = CUserAction.USERACTION_NULL;
            switch (vLayer.GeometryType)
            {
                case GeometryType.GeoPoint:
                    action = CUserAction.USERACTION_ADD_POINT;
                    break;
                case GeometryType.GeoPoint3D:
                    action = CUserAction.USERACTION_ADD_POINT3D;
                    break;
                case GeometryType.GeoPoint6D:
                    action = CUserAction.USERACTION_ADD_POINT6D;
                    break;
                case GeometryType.GeoLine:
                    action = CUserAction.USERACTION_ADD_LINE;
                    break;
                case GeometryType.GeoLine3D:
                    action = CUserAction.USERACTION_ADD_LINE3D;
                    break;
                case GeometryType.GeoLine6D:
                    action = CUserAction.USERACTION_ADD_LINE6D;
                    break;
                case GeometryType.GeoRegion:
                    action = CUserAction.USERACTION_ADD_REGION;
                    break;
                case GeometryType.GeoRegion3D:
                    action = CUserAction.USERACTION_ADD_REGION3D;
                    break;
                case GeometryType.GeoRegion6D:
                    action = CUserAction.USERACTION_ADD_REGION6D;
                    break;
            }
            return action;
        }
        /// <summary>
        /// 点转线
        /// </summary>
        /// <param name="strLayerName"></param>
        public void PointToLine(Selection pSelection, string strLayerName)
        {
            try
            {
                if (pSelection != null)
                {
                    // At least two selected features are required; fewer shows a message and
                    // returns.
                    int pSelectionCount = pSelection.Count;
                    if (pSelectionCount < 2)
                    {
                        MessageBox.Show(_resource.GetLangString("1D0F"));
                        return;
                    }
                    // The target layer's geometry type, not the method name, decides what is
                    // built. A line layer gets a line through all selected points in selection
                    // order, while a point layer would get only the first point.
                    VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                    List<Point6D> points = new List<Point6D>();
                    CUserAction pAction = CUserAction.USERACTION_NULL;
                    points = GetSelectionPoint(pSelection);
                    pAction = GetActionByLayer(vLayer);
                    Geometry geometry = CreateGeomerty(points, pAction);
                    // The refresh and the success message happen only when a feature id other than
                    // -1 comes back.
                    if (CreateFeature(vLayer, geometry) != -1)
                    {
                        mapView.Refresh();
                        MessageBox.Show(_resource.GetLangString("1D0E"));
                    }
                    // Exceptions in this method are swallowed, so failures show nothing to the
                    // user.
                    GC.Collect();
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D10"));
                    return;
                }
            } catch (Exception) { }
        }
        /// <summary>
        /// 点转面
        /// </summary>
        /// <param name="strLayerName"></param>
        public void PointToRegion(Selection pSelection, string strLayerName)
        {
            try
            {
                if (pSelection != null)
                {
                    int pSelectionCount = pSelection.Count;
                    // Needs at least 3 selected features.
                    if (pSelectionCount > 2)
                    {
                        // As in PointToLine, points from all selected features are joined in
                        // selection order into one geometry of the target layer's type.
                        VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                        List<Point6D> points = new List<Point6D>();
                        CUserAction pAction = CUserAction.USERACTION_NULL;
                        points = GetSelectionPoint(pSelection);
                        pAction = GetActionByLayer(vLayer);
                        Geometry geometry = CreateGeomerty(points, pAction);
                        if (CreateFeature(vLayer, geometry) != -1)
                        {
                            mapView.Refresh();
                            MessageBox.Show(_resource.GetLangString("1D0E"));
                        }
                        GC.Collect();
                    }
                    else
                    {
                        MessageBox.Show(_resource.GetLangString("1D11"));
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D10"));
                    return;
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// 线转面
        /// </summary>
        /// <param name="strLayerName"></param>
        public void LineToRegion(Selection pSelection, string strLayerName)
        {
            try
            {
                // Accepts any non-empty selection. The catch rethrows, so unlike the point
                // conversions, errors reach the caller.
                if (pSelection != null && pSelection.Count > 0)
                {
                    VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                    List<Point6D> points = new List<Point6D>();
                    CUserAction pAction = CUserAction.USERACTION_NULL;
                    points = GetSelectionPoint(pSelection);
                    pAction = GetActionByLayer(vLayer);
                    // With a region target layer, all vertices of all selected lines are chained
                    // in selection order, so several lines become a single region whose outline
                    // follows that order.
                    Geometry geometry = CreateGeomerty(points, pAction);
                    if (CreateFeature(vLayer, geometry) != -1)
                    {
                        mapView.Refresh();
                        MessageBox.Show(_resource.GetLangString("1D0E"));
                    }
                    GC.Collect();
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D12"));
                    return;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 区转线
        /// </summary>
        /// <param name="strLayerName"></param>
        public void RegionToLine(Selection pSelection, string strLayerName)
        {
            try
            {
                if (pSelection != null && pSelection.Count > 0)
                {
                    VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                    List<Point6D> points = new List<Point6D>();
                    CUserAction pAction = CUserAction.USERACTION_NULL;
                    points = GetSelectionPoint(pSelection);
                    pAction = GetActionByLayer(vLayer);
                    // Region vertices come without their repeated closing point, so the line built
                    // from a single region ends at its last distinct vertex rather than back at
                    // the start.
                    Geometry geometry = CreateGeomerty(points, pAction);
                    if (CreateFeature(vLayer, geometry) != -1)
                    {
                        mapView.Refresh();
                        MessageBox.Show(_resource.GetLangString("1D0E"));
                    }
                    GC.Collect();
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D13"));
                    return;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 线转点
        /// </summary>
        /// <param name="strLayerName"></param>
        public void LineToPoint(Selection pSelection, string strLayerName)
        {
            try
            {
                if (pSelection != null && pSelection.Count > 0)
                {
                    // No deduplication is done, so a vertex shared by two selected lines gives two
                    // point features.
                    VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                    List<Point6D> points = new List<Point6D>();
                    CUserAction pAction = CUserAction.USERACTION_NULL;
                    points = GetSelectionPoint(pSelection);//获取几何体点的选择集
                    pAction = GetActionByLayer(vLayer);//根据构造函数创建几何体
                    // Each extracted point becomes its own feature. A null geometry from
                    // CreateGeomerty is skipped by CreateFeature.
                    for (int i = 0; i < points.Count; i++)
                    {
                        List<Point6D> tempPoints = new List<Point6D>();
                        tempPoints.Add(points[i]);
                        Geometry geometry = CreateGeomerty(tempPoints, pAction);
                        CreateFeature(vLayer, geometry);
                    }
                    // Commit is called once, after all points are added and before the refresh.
                    vLayer.Commit();
                    GC.Collect();
                    mapView.Refresh();
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D12"));
                    return;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 区转点
        /// </summary>
        /// <param name="strLayerName"></param>
        public void RegionToPoint(Selection pSelection, string strLayerName)
        {
            try
            {
                if (pSelection != null && pSelection.Count > 0)
                {
                    VectorLayer vLayer = project.Map.GetLayer(strLayerName) as VectorLayer;
                    List<Point6D> points = new List<Point6D>();
                    CUserAction pAction = CUserAction.USERACTION_NULL;
                    // Because GetPoints drops each region's closing point, every corner of a
                    // region gives exactly one point feature, including the starting corner.
                    points = GetSelectionPoint(pSelection);//获取几何体点的选择集
                    pAction = GetActionByLayer(vLayer);//根据构造函数创建几何体
                    for (int i = 0; i < points.Count; i++)
                    {
                        List<Point6D> tempPoints = new List<Point6D>();
                        tempPoints.Add(points[i]);
                        Geometry geometry = CreateGeomerty(tempPoints, pAction);
                        CreateFeature(vLayer, geometry);
                    }
                    vLayer.Commit();
                    GC.Collect();
                    mapView.Refresh();
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("1D13"));
                    return;
                }
            }
            catch (Exception) { throw; }
        }

        //是否包含排序字段
        public bool IsHaveRangField(VectorLayer vLayer)
        {
            // Returns true as soon as any field is Float, INT16, INT32, INT64 or Double. A layer
            // with no fields, or only other types, returns false.
            bool bReturn = false;

            int nFiledCount = vLayer.FieldCount;
            for (int nIndex = 0; nIndex < nFiledCount; nIndex++)
            {
                JalvoVik.Objects.FieldInfo fieldInfo = vLayer.GetFieldInfoAt(nIndex);
                if (fieldInfo.nType == JalvoVik.Objects.FieldType.Float || fieldInfo.nType == JalvoVik.Objects.FieldType.INT32
                     || fieldInfo.nType == JalvoVik.Objects.FieldType.INT16 || fieldInfo.nType == JalvoVik.Objects.FieldType.Double
                     || fieldInfo.nType == JalvoVik.Objects.FieldType.INT64)
                {
                    bReturn = true;
                    break;
                }
            }

            return bReturn;
        }

        /// <summary>
        /// 获取上级目录
        /// </summary>
        /// <returns></returns>
        public string GetPrevAppDir()
        {
            // Returns the parent of the executable's folder with a trailing separator, so
            // C:\App\bin\x.exe gives C:\App\.
            string str = Application.ExecutablePath;
            int nIndex = str.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (nIndex != -1)
            {
                str = str.Remove(nIndex);
                nIndex = str.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (nIndex >= 1)
                {
                    str = str.Remove(nIndex + 1);
                }
                else
                {
                    // When no separator is left, as for an executable in a drive root like
                    // C:\x.exe, the remaining C: gets a backslash and C:\ is returned.
                    str += "\\";
                }
            }
            return str;
        }

        //测量角度
        public double MeasureAngle(Point6D startPoint, Point6D endPoint)
        {
            // Returns the bearing from startPoint to endPoint in degrees, measured clockwise from
            // the positive Y axis, in the range 0 to under 360.
            try
            {
                //起点与终点X坐标的差
                double a = System.Math.Abs(startPoint.X - endPoint.X);
                //起点与终点Y坐标的差
                double b = System.Math.Abs(startPoint.Y - endPoint.Y);
                ////张角
                double result = 0;

                // Up and right: for a difference of (3, 4), Atan2(4, 3) is about 53.13 degrees
                // above the X axis, so the bearing is 90 - 53.13 = 36.87. The other three
                // quadrants add the same angle to, or subtract it from, 270 or 90.
                if (endPoint.X > startPoint.X && endPoint.Y > startPoint.Y)
                {
                    result = System.Math.Atan2(b, a);
                    result = 90 - result * 180 / System.Math.PI;
                }

                if (endPoint.X < startPoint.X && endPoint.Y > startPoint.Y)
                {
                    result = System.Math.Atan2(b, a);
                    result = 270 + result * 180 / System.Math.PI;
                }

                if (endPoint.X < startPoint.X && endPoint.Y < startPoint.Y)
                {
                    result = System.Math.Atan2(b, a);
                    result = 270 - result * 180 / System.Math.PI;
                }

                if (endPoint.X > startPoint.X && endPoint.Y < startPoint.Y)
                {
                    result = System.Math.Atan2(b, a);
                    result = 90 + result * 180 / System.Math.PI;
                }
                ////如果相等的话就判断为这些
                if (endPoint.X == startPoint.X && endPoint.Y > startPoint.Y)
                {
                    // Points on an axis are set directly: straight up is 0, down is 180, right is
                    // 90 and left is 270.
                    result = 0;
                }

                if (endPoint.X == startPoint.X && endPoint.Y < startPoint.Y)
                {
                    result = 180;
                }

                if (endPoint.X > startPoint.X && endPoint.Y == startPoint.Y)
                {
                    result = 90;
                }

                if (endPoint.X < startPoint.X && endPoint.Y == startPoint.Y)
                {
                    result = 270;
                }

                // Identical points match no case and return 0.
                return result;
            }
            catch (Exception)
            {
                // Any exception also yields 0, the same value as an upward bearing or identical
                // points.
                return 0;
            }
        }

        //绘制正射影像的纠偏线
        public void DrawRectifyLine(System.Collections.Generic.List<Point2D> pRectifyList)
        {
            //先清空Tracking层
            this.project.Map.TrackingLayer.RemoveElment("Rectify");
            // Old rectify marks are cleared first; then each point gets a cross, and the points
            // are joined in pairs.
            int nCount = pRectifyList.Count;
            for (int i = 0; i < nCount; i++)
            {
                //将地理位置转换为屏幕位置
                Point2D pPoint = pRectifyList[i];
                // MPToDP converts to screen pixels so that the cross arms can be sized in pixels.
                Point pDPPoint = this.mapView.MPToDP(pPoint);

                /***绘制地理位置点的水平线和垂直线***/
                Point2D[] pPoints1 = new Point2D[2];
                Point2D[] pPoints2 = new Point2D[2];
                // Each arm reaches 8 pixels from the centre, giving a 16-pixel horizontal and a
                // 16-pixel vertical stroke. They are converted back to map coordinates, so the
                // cross spans 16 pixels at the current scale and scales with the map afterwards.
                System.Drawing.Point pDPPoint1 = new System.Drawing.Point(pDPPoint.X - 8, pDPPoint.Y);
                System.Drawing.Point pDPPoint2 = new System.Drawing.Point(pDPPoint.X + 8, pDPPoint.Y);
                System.Drawing.Point pDPPoint3 = new System.Drawing.Point(pDPPoint.X, pDPPoint.Y + 8);
                System.Drawing.Point pDPPoint4 = new System.Drawing.Point(pDPPoint.X, pDPPoint.Y - 8);
                //将屏幕位置转换为地理位置
                pPoints1[0] = this.mapView.DPToMP(pDPPoint1);
                pPoints1[1] = this.mapView.DPToMP(pDPPoint2);
                pPoints2[0] = this.mapView.DPToMP(pDPPoint3);
                pPoints2[1] = this.mapView.DPToMP(pDPPoint4);
                //绘制线
                GeoLine pGeoLine1 = new GeoLine();
                pGeoLine1.Create(pPoints1);
                this.project.Map.TrackingLayer.AddEvent(pGeoLine1, "Rectify");

                GeoLine pGeoLine2 = new GeoLine();
                pGeoLine2.Create(pPoints2);
                this.project.Map.TrackingLayer.AddEvent(pGeoLine2, "Rectify");
                //绘制连线
                if (i % 2 == 1)
                {
                    // Points are connected in consecutive pairs. With five points, lines join 0 to
                    // 1 and 2 to 3, and point 4 gets only its cross.
                    Point2D[] pPoints = new Point2D[2];
                    pPoints[0] = pRectifyList[i - 1];
                    pPoints[1] = pRectifyList[i];
                    GeoLine pGeoLine = new GeoLine();
                    pGeoLine.Create(pPoints);
                    this.project.Map.TrackingLayer.AddEvent(pGeoLine, "Rectify");
                }
            }

            GC.Collect();
        }
    }

}
