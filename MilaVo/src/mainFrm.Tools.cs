/*
 * Handles the main form's toolbar, menu and tree commands for a GIS map view: panning, full-extent
 * view, layer copy and delete, index and pyramid rebuilding, image rectification,
 * coordinate-system import and export, data-dictionary export, and launching helper programs.
 * Layer commands read the layer name from the selected advTree1 node, act through _mapEvent or
 * mainProject.Map, and then rebuild the tree, layer combo or view so the UI matches the map. A
 * second part runs a data-transfer server client. ManagerLogin runs on a worker thread and hands
 * back to the UI thread, which starts socket listening. Incoming user-list, text and position
 * messages are marshalled through DisplayNewMessage into the online user list, the embedded web
 * map and the map's tracking layer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Resco.Controls.AdvancedList;
using JalvoVik.Objects;
using MilaVo.DataTransService;
using System.Threading;
using System.Drawing;
using Microsoft.Win32;


namespace MilaVo
{
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region 工具条事件
        private void ToolsPanBtn_Click(object sender, EventArgs e)
        {
            // Pan mode is set both on the view and in userAction, so the view's own handling and
            // the form's mouse logic agree on the current tool.
            mainMV.SetAction(JalvoVik.Objects.MapAction.Pan);
            userAction = CUserAction.USERACTION_PAN;
            // The cursor is loaded from an .ico file under the application path's Resource folder
            // each time the tool is chosen.
            mainMV.Cursor = new System.Windows.Forms.Cursor(_strAppPath + "Resource/Pan.ico");
        }

        private void ToolsEnterViewBtn_Click(object sender, EventArgs e)
        {

            // Fits the view to the bounds computed over all map layers, which gives a full-extent
            // view. Refresh then redraws at that extent.
            mainMV.ViewByBounds(mainProject.Map.ComputeBounds());
            mainMV.Refresh();
        }
        private void ToolsRefreshBtn_Click(object sender, EventArgs e)
        {
            mainMV.Refresh();
        }

        private void ToolCreateNaviPoint_Click(object sender, EventArgs e)
        {
            // The modal dialog blocks here. The layer combo and the layer tree are rebuilt after
            // it closes, whatever its result, so they match the map's current layers.
            FrmExcelToEmd frmExlToEmd = new FrmExcelToEmd();
            frmExlToEmd.ShowDialog();
            UpdataLayerSelect();
            _layerTreeManager.UpDataTreeLayerManager();
        }
        private void StartCopyLayer_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                int layerType = _layerTreeManager.GetNodeType(pTreeNode);
                // Only nodes of type 2 (layer nodes) are copied; project or other nodes do
                // nothing. The tree is rebuilt before the combo.
                if (layerType == 2)
                {
                    this._mapEvent.CopyLayer(this.advTree1.SelectedNode.Text);
                    _layerTreeManager.UpDataTreeLayerManager();
                    UpdataLayerSelect();
                }
            }
        }
        private void StartDeleteLayer_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                // Deletion is limited to layer nodes. Afterwards the tree, the main menu and the
                // layer combo are all rebuilt so none of them still lists the removed layer.
                if (_layerTreeManager.GetNodeType(pTreeNode) == 2)
                {
                    this._mapEvent.RemoveLayer(pTreeNode.Text);
                    _layerTreeManager.UpDataTreeLayerManager();
                    //更新主菜单
                    UpdataMainMenu();
                    UpdataLayerSelect();
                }
            }
        }
        private void ToolRebuildIndex_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                // The node text is passed as a layer name with no node-type check. The result is
                // reported with one of two localized strings, one for true and one for false.
                if (_mapEvent.ReBuildIndex(pTreeNode.Text) == true)
                {
                    MessageBox.Show(_resource.GetLangString("001F"));
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0020"));
                }
            }
        }

        private void ToolImagePyramid_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                // Same flow as the index rebuild: the selected node's text names the layer, and
                // the boolean from BuildPyramid picks the message shown.
                if (_mapEvent.BuildPyramid(pTreeNode.Text) == true)
                {
                    MessageBox.Show(_resource.GetLangString("001F"));
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0020"));
                }
            }
        }
        private void ToolRectifyBtn_Click(object sender, EventArgs e)
        {
            // Tracking-layer style is set before entering rectify mode so the control-point lines
            // drawn later use it.
            SetTrackingLayerStyle();
            // MapAction.Null turns off the view's built-in mouse action, so clicks reach the
            // form's handling keyed on USERACTION_RECTIFY.
            mainMV.SetAction(JalvoVik.Objects.MapAction.Null);
            userAction = CUserAction.USERACTION_RECTIFY;
            mainMV.Cursor = new System.Windows.Forms.Cursor(_strAppPath + "Resource/Rectify.ico");
        }
        private void ToolGridViewBtn_Click(object sender, EventArgs e)
        {
            // Keeps a single non-modal rectify window. A new one is built only if none exists or
            // the last was closed and disposed.
            if (frmImageRectify == null || frmImageRectify.IsDisposed)
            {
                string strImgLayerName = DataLayersCmb.Text;
                // _pRectifyList is passed by ref so the window and this form work on the same
                // control-point list used by MapRectifyInput and MapRectifyCtrUndo.
                frmImageRectify = new FrmImageRectify(strImgLayerName, ref _pRectifyList);

                frmImageRectify.AdvTree = advTree1;
                frmImageRectify.Project = mainProject;
                frmImageRectify.MapView = mainMV;

                frmImageRectify.Show();
            }
            else
            {
                // An already open window is raised by making it TopMost. Unlike QuerrySQL_Click,
                // TopMost is not reset, so the window stays on top.
                frmImageRectify.TopMost = true;
            }
        }
        private void ToolMakeCoordProject_Click(object sender, EventArgs e)
        {
            FrmCreateCoordSys Frm = new FrmCreateCoordSys();
            // A modal dialog with no result handling; nothing on the form is refreshed afterwards.
            Frm.ShowDialog();
        }
        private void ToolImportCoordProject_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                if (_layerTreeManager.GetNodeType(pTreeNode) == 2)
                {
                    // Layer lookup is by the node's display text, so a layer node whose text
                    // matches no map layer ends the command silently.
                    JalvoVik.Objects.Layer pLayer = this.mainProject.Map.GetLayer(pTreeNode.Text);
                    if (pLayer == null)
                        return;

                    OpenFileDialog dlg;
                    dlg = new OpenFileDialog();
                    dlg.Filter = ("坐标系统文件(*.prj)|*.prj");
                    dlg.Title = ("打开坐标系统文件");
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // A null return from the .prj parser is the only failure signal checked.
                        // On success the layer's coordinate system is replaced and the layer saved
                        // before the view is redrawn.
                        JalvoVik.Objects.CoordSys pCoordSys = JalvoVik.Objects.CoordSysFactory.CreateCoordSysFromPrj(dlg.FileName);
                        if (pCoordSys == null)
                        {
                            MessageBox.Show("导入失败！");
                        }
                        else
                        {
                            pLayer.CoordSys = pCoordSys;
                            pLayer.Save();

                            MessageBox.Show("导入成功！");

                            mainMV.Refresh();
                        }
                    }

                }
            }
        }

        private void ToolExportCoordProject_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                if (_layerTreeManager.GetNodeType(pTreeNode) == 2)
                {
                    JalvoVik.Objects.Layer pLayer = this.mainProject.Map.GetLayer(pTreeNode.Text);
                    if (pLayer == null)
                        return;

                    // A layer without a coordinate system ends the command silently.
                    JalvoVik.Objects.CoordSys pCoordSys = pLayer.CoordSys;
                    if (pCoordSys == null)
                        return;

                    // Coordinate systems of type CST_NONEARTH are refused with a message instead
                    // of being written to a .prj file.
                    if (pCoordSys.Type == JalvoVik.Objects.CoordSysType.CST_NONEARTH)
                    {
                        MessageBox.Show(_resource.GetLangString("0022"));
                    }
                    else
                    {
                        bool bSaveAsSuccess = false;

                        //打开一个SaveFileDialog的导出对话框
                        SaveFileDialog dlg;
                        dlg = new SaveFileDialog();
                        dlg.Filter = _resource.GetLangString("0023");
                        dlg.Title = _resource.GetLangString("0024");

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            string strFilePath = dlg.FileName;
                            // SaveAsPrj's boolean alone decides which of the success or failure
                            // messages is shown.
                            bSaveAsSuccess = pCoordSys.SaveAsPrj(strFilePath);

                            if (bSaveAsSuccess == true)
                            {
                                MessageBox.Show(_resource.GetLangString("0025"));
                            }
                            else
                            {
                                MessageBox.Show(_resource.GetLangString("0026"));
                            }
                        }
                    }
                }
            }

        }
        #endregion
        #region Office按钮事件
        /// <summary>
        /// 制作数据字典
        /// </summary>
        private void ToolMakeDictionary_Click(object sender, EventArgs e)
        {
            // Opens the dictionary-builder dialog modally; its result is not used here.
            FrmCreateDataDictionary frmCreateDataDictionary = new FrmCreateDataDictionary();
            frmCreateDataDictionary.ShowDialog();
        }
        #endregion
        #region 属性菜单
        /// <summary>
        /// 输出数据字典
        /// </summary>
        private void ToolExportMakeDictionary_Click(object sender, EventArgs e)
        {
            // Starts true and is ANDed (&=) with each later step, so any failure while gathering
            // info or creating the database makes the whole export report failure.
            bool bSaveAsSuccess = true;
            DevComponents.AdvTree.Node pTreeNode = this.advTree1.SelectedNode;
            if (pTreeNode != null)
            {
                List<CLayerConfigInfo> layerConfigInfos = new List<CLayerConfigInfo>();
                string strDDicName = null;
                // Type 1 exports the whole project's layer configurations under the project name.
                // Type 2 exports one vector layer under its own name. Any other node type returns
                // before a folder is asked for.
                int layerType = _layerTreeManager.GetNodeType(pTreeNode);
                if (layerType == 1)//工程
                {
                    string strProjectPath = mainProject.Path;
                    strDDicName = _mapEvent.GetProjectName(strProjectPath);
                    // GetProjectInfo fills the list through ref with one entry per project layer.
                    bSaveAsSuccess &= _mapEvent.GetProjectInfo(ref layerConfigInfos);
                }
                else if (layerType == 2)//图层
                {
                    JalvoVik.Objects.Layer mapLayer = this.mainProject.Map.GetLayer(pTreeNode.Text);

                    // Raster and other non-vector layers are refused, because the info is read
                    // through a VectorLayer cast.
                    if (mapLayer != null && mapLayer.Type != JalvoVik.Objects.LayerType.Vector)
                    {
                        MessageBox.Show(_resource.GetLangString("0027"));
                        return;
                    }

                    strDDicName = mapLayer.Name;
                    CLayerConfigInfo layerConfigInfo = new CLayerConfigInfo();
                    JalvoVik.Objects.VectorLayer vectorLayer = mapLayer as JalvoVik.Objects.VectorLayer;
                    // Collects one configuration record for this layer; the list then holds
                    // exactly one entry.
                    bSaveAsSuccess &= _mapEvent.GetLayerInfo(ref layerConfigInfo, vectorLayer);
                    layerConfigInfos.Add(layerConfigInfo);
                }
                else
                {
                    return;
                }

                FolderBrowserDialog dlg = new FolderBrowserDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CSqliteData pSqliteData = new CSqliteData();
                    // The dictionary gets its own folder named after the project or layer, created
                    // if missing. For example, with folder D:\out and name Roads the file is
                    // D:\out\Roads\Roads.ddic.
                    string strDDicPath = dlg.SelectedPath + "\\" + strDDicName;
                    if (!Directory.Exists(strDDicPath))
                    {
                        Directory.CreateDirectory(strDDicPath);
                    }
                    strDDicPath = strDDicPath + "\\" + strDDicName + ".ddic";
                    // The SQLite file is created first. Rows are written only if the earlier
                    // gathering steps and this creation all succeeded.
                    bSaveAsSuccess &= pSqliteData.CreateDB(strDDicPath);
                    if (bSaveAsSuccess == true)
                    {
                        int size = layerConfigInfos.Count;
                        for (int i = 0; i < size; i++)
                        {
                            // Each record is written to the same file. The per-record write result
                            // is not folded into bSaveAsSuccess, so the success message depends
                            // only on the earlier steps.
                            pSqliteData.WriteLayerInfoToDB(layerConfigInfos[i], strDDicPath);

                        }
                        MessageBox.Show(_resource.GetLangString("0025"));
                    }
                    else
                    {
                        MessageBox.Show(_resource.GetLangString("0026"));
                    }
                }
            }
        }
        #endregion

        #region 数据转换
        private void ToolFormatConver_Click(object sender, EventArgs e)
        {
            string strPath = System.Windows.Forms.Application.StartupPath;
            int lastPathIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Trims StartupPath to its parent directory, keeping the trailing separator. For
            // example, C:\App\bin becomes C:\App\, so Config and DataConverter are looked up
            // beside the bin folder.
            strPath = strPath.Remove(lastPathIndex + 1);
            //读取配置文件中的程序语言
            string strXmlPath = strPath + "Config/SystemSettings.xml";
            CXmlEvent pXmlEvent = new CXmlEvent();
            // The language code read from SystemSettings.xml picks the branch, but each of the
            // three branches builds the same DataConverter/DataConverter.exe path.
            string strLanguageType = pXmlEvent.GetLanguageType(strXmlPath);
            if (strLanguageType == "zh-CN")
            {
                strPath = strPath + "DataConverter/DataConverter.exe";
            }
            else if ("zh-TW" == strLanguageType)
            {
                strPath = strPath + "DataConverter/DataConverter.exe";       
            }
            else
            {
                strPath = strPath + "DataConverter/DataConverter.exe";
            }
            StartProcess(strPath);
        }

        private void QuerrySQL_Click(object sender, EventArgs e)
        {
            // Reuses one SQL query window and builds a new one only when none exists or the
            // previous one was disposed by closing.
            if (frmSqlQuerry == null || frmSqlQuerry.IsDisposed)
            {
                frmSqlQuerry = new FrmSqlQuerry();
            }
            // TopMost is set and then cleared around Show so the window comes to the front without
            // staying above other windows.
            frmSqlQuerry.TopMost = true;
            frmSqlQuerry.Show();
            frmSqlQuerry.TopMost = false;
        }

        private void QuerryAttributeTable_Click(object sender, EventArgs e)
        {
            //选择查看图层结点
            DevComponents.AdvTree.Node selectNode = this.advTree1.SelectedNode;
            if (selectNode != null)
            {
                FrmAttributeTableEx frmAttributeTableEx = new FrmAttributeTableEx();
                // The selected node's text is handed over as the layer name with no node-type
                // check, and the table window is shown modally.
                frmAttributeTableEx.LayerName = selectNode.Text;
                    frmAttributeTableEx.ShowDialog();
            }
        }
        #endregion
        #region 菜单栏目
        private void ToolAboutBtn_Click(object sender, EventArgs e)
        {
            FrmAbout frmAbout = new FrmAbout();
            // Opens the about box modally.
            frmAbout.ShowDialog();
        }

        private void ToolImportData_Click(object sender, EventArgs e)
        {
            FrmImportData frmImport = new FrmImportData();
            // Opens the import dialog modally; nothing is refreshed here afterwards.
            frmImport.ShowDialog();
        }
        #endregion

        private void advTree1_BeforeNodeDragStart(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
        {
            // Every drag in the layer tree is cancelled, so users cannot reorder nodes by
            // dragging.
            e.Cancel=true;
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {

            string strPath = System.Windows.Forms.Application.StartupPath;
            int lastPathIndex = strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Uses the same parent-directory trimming as ToolFormatConver_Click, then starts
            // ForestTable/SkyForestPoliceTool.exe from there through StartProcess.
            strPath = strPath.Remove(lastPathIndex + 1);
            strPath = strPath + "ForestTable/SkyForestPoliceTool.exe";
            StartProcess(strPath);

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.Node selectNode = this.advTree1.SelectedNode;
            if (selectNode != null)
            {
                // Looks up the layer named by the selected node and hands it to CLayerToExcel. Its
                // boolean return chooses between the shared success and failure messages.
                JalvoVik.Objects.Layer selectLayer=this.mainProject.Map.GetLayer(selectNode.Text);
                CLayerToExcel layerToExcel = new CLayerToExcel();
                if(layerToExcel.ToExcel(selectLayer))
                {
                    MessageBox.Show(_resource.GetLangString("0025"));
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0026"));
                }
            }
            
        }

        /// <summary>
        /// 属性距离单位选择事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapDisUnitCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = MapDisUnitCmb.SelectedIndex;
            // SelectedIndex is -1 when the combo has no selection, for example after its items are
            // cleared. The global unit is then left unchanged.
            if (index == -1)
            {
                return;
            }
            //获取距离单位
            CGlobalVariables.strLengUnit = MapDisUnitCmb.SelectedItem.ToString();
        }

        /// <summary>
        /// 属性面积单位选择事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapAreaUnitCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = MapAreaUnitCmb.SelectedIndex;
            // Same rule as the distance combo: no selection leaves CGlobalVariables.strAreaUnit as
            // it was.
            if (index == -1)
            {
                return;
            }
            //获取面积单位
            CGlobalVariables.strAreaUnit = MapAreaUnitCmb.SelectedItem.ToString();
             
        }
        /// <summary>
        /// 属性角度单位选择事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapAngUnitCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = MapAngUnitCmb.SelectedIndex;
            // Same rule again: no selection leaves CGlobalVariables.strAngleUnit as it was.
            if (index == -1)
            {
                return;
            }
            //获取角度单位
            CGlobalVariables.strAngleUnit = MapAngUnitCmb.SelectedItem.ToString();
        }

        /// <summary>
        /// 纠正控制点录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapRectifyInput_Click(object sender, EventArgs e)
        {
            FrmInputRectifyPoint frmInputRectifyPoint = new FrmInputRectifyPoint();
            // Only an OK result appends the typed point. The rectify lines are then redrawn from
            // the whole list, and only the tracking layer is refreshed, not the full map.
            if (frmInputRectifyPoint.ShowDialog() == DialogResult.OK)
            {
                _pRectifyList.Add(frmInputRectifyPoint.Point2D);
                _mapEvent.DrawRectifyLine(_pRectifyList);
                mainMV.RefreshTrackingLayer();
            }
        }

        private void MapRectifyCtrUndo_Click(object sender, EventArgs e)
        {
            int size = _pRectifyList.Count;
            // Acts only on an odd count. For example, with 5 entries the entry at index 4 is
            // removed and the lines redrawn; with an even count such as 4 the click does nothing.
            if (size % 2 == 1)
            {
                _pRectifyList.RemoveAt(size - 1);
                _mapEvent.DrawRectifyLine(_pRectifyList);
                mainMV.RefreshTrackingLayer();
            }
        }



        public void SetOnlineMap(string type)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException when type names no
            // MapTypeEnum member. OnlineMap then chooses which marker script DsiplayUserPosition
            // calls.
            OnlineMap = (MapTypeEnum)Enum.Parse(typeof(MapTypeEnum), type);
        }

        #region 网络通信
        #region 初始化相关
        private void InitGoogleEarth()
        {
            // isSetGE makes the page load run once; later calls return immediately.
            if (!isSetGE)
            {
                int lastPathIndex = Application.StartupPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                // The language setting is read from Config under the parent of StartupPath, but
                // the HTML page is always taken from StartupPath itself.
                if (lastPathIndex > -1)
                {
                    string strPath = Application.StartupPath.Substring(0, lastPathIndex + 1);
                    //读取配置文件中的程序语言
                    string strXmlPath = strPath + "Config\\SystemSettings.xml";
                    CXmlEvent pXmlEvent = new CXmlEvent();
                    string strLanguageType = pXmlEvent.GetLanguageType(strXmlPath);
                    string strHtmlPath = "";
                    if (strLanguageType == "zh-CN")
                    {
                        strHtmlPath = Application.StartupPath + "\\GoogleEarth.htm";
                    }
                    else if ("zh-TW" == strLanguageType)
                    {
                        strHtmlPath = Application.StartupPath + "\\GoogleEarth.htm";
                    }
                    else
                    {
                        strHtmlPath = Application.StartupPath + "\\GoogleEarth.htm";
                    }
                    // An absolute local path passed to Uri becomes a file URI, which the embedded
                    // browser loads as the online map page.
                    webBrowserGE.Url = new Uri(strHtmlPath);
                    isSetGE = true;
                }
            }
        }
        #endregion
        private void superTabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Switching to the mapping tab hides panel1 and collapses the splitter before
            // SetLayoutView runs, so the layout is computed without the panel.
            if (e.NewValue == superTabItemMapping)
            {
                if (panel1.Visible)
                {
                    panel1.Visible = false;
                    expandableSplitter2.Expanded = false;
                }

                SetLayoutView();
            }
        }

        private void InitDataTransService()
        {
            // Creates the transfer-service client held in SysMana and fills the save-path box from
            // the DataSavePath section of the INI file.
            SysMana.DataTrans = new DataTransService.DataTransService();
            INI ini = CreateIni();
            txtDataTransSavePath.Text = ini.ReadValue("DataSavePath", "Path");

        }


        private void btnItemOpenServer_Click(object sender, EventArgs e)
        {
            // ServerIsOpen guards against starting a second login while the server is already
            // running.
            if (!ServerIsOpen)
            {
                string strPort = txtItemPort.Text;
                string strIP = cbxItemIPs.Text;
                SysMana.DataTrans.Url = "http://" + strIP + ":" + strPort + "/";
                // Login runs on a background thread so the UI does not block on the network call.
                // IsBackground stops that thread from keeping the process alive on exit.
                Thread thread = new Thread(new ThreadStart(ManagerLogin));
                thread.IsBackground = true;
                thread.Start();
                //网页地图没有浏览器引擎时（如 Mono）Document 为 null，对网页的调用略过
                HtmlDocument doc = webBrowserGE.Document;
                doc?.InvokeScript("setIconServerInfo", new object[] { strIP + ":" + strPort });
            }
        }

        private void ManagerLogin()
        {
            try
            {

                // A false return does nothing, and the UI stays in the closed state. Only an
                // exception shows the localized failure text.
                if (SysMana.DataTrans.ManagerLogin("000000", "000000", Application.StartupPath))
                {
                    // ManagerLoginOK touches controls, so it is marshalled to the UI thread with
                    // Invoke.
                    this.Invoke(new BoastThreadHandler(ManagerLoginOK));
                }
            }
            catch (System.Exception)
            {
                string strInfo = "";
                // The failure text is chosen from three hard-coded strings by
                // CGlobalVariables.strLanguageType, not from the resource table used elsewhere.
                if (CGlobalVariables.strLanguageType == "zh-CN")
                {
                    strInfo = "服务开启失败！";
                }
                else if ("zh-TW" == CGlobalVariables.strLanguageType)
                {
                    strInfo = "服務開啟失敗！";
                }
                else
                {
                    strInfo = "Open faild!";
                }
                MessageBox.Show(strInfo);
            }
        }
        private void ManagerLoginOK()
        {
            MessageBox.Show(_resource.GetLangString("0029"));
            // The message handler is attached before ListenMessage starts, so incoming messages
            // always have a handler to go to.
            sockMsgAnalyst.NewMessage = new NewMessageHandler(
                                         DisplayNewMessage);

            sockMsgAnalyst.ListenMessage();// 开始监听
            // Starts the user-refresh timer and swaps the Open and Close buttons. ServerIsOpen is
            // set only after a confirmed login.
            timerRefrushUser.Enabled = true;
            btnItemCloseServer.Enabled = true;
            btnItemOpenServer.Enabled = false;
            ServerIsOpen = true;
            // Passes the save-path box to the service, then saves IP and port to the ServerInfo
            // section, which InitServerInfo reads back at the next start.
            SysMana.DataTrans.SetDataTransSavePath(txtDataTransSavePath.Text);
            //保存历史记录
            INI ini = CreateIni();
            ini.Writue("ServerInfo", "IPAdress", cbxItemIPs.Text);
            ini.Writue("ServerInfo", "Port", txtItemPort.Text);
        }
        private void btnItemCloseServer_Click(object sender, EventArgs e)
        {
            CloseServer();
        }

        private void CloseServer()
        { //关闭服务，断开连接
            // Nothing changes unless ManagerLogout returns true. On false, ServerIsOpen and the
            // buttons keep the open state, and the user can try again.
            if (ServerIsOpen)
            {
                if (SysMana.DataTrans != null)
                {
                    if (SysMana.DataTrans.ManagerLogout("000000"))
                    {
                        // Receiving is turned off and the heartbeat timer disposed before the flag
                        // and buttons are reset.
                        sockMsgAnalyst.isReceive = false;
                        sockMsgAnalyst.timerHB.Dispose();  //关闭心跳连接
                        ServerIsOpen = false;

                        btnItemCloseServer.Enabled = false;
                        btnItemOpenServer.Enabled = true;
                    }
                }
            }
        }

        private void InitServerInfo()
        {
            INI ini = CreateIni();
            // Reads the IP saved by ManagerLoginOK. An empty value adds nothing to the combo.
            string strIP = ini.ReadValue("ServerInfo", "IPAdress");
            //保存的服务地址不是本机网卡地址时（如 127.0.0.1）也列出
            if (strIP != "" && !cbxItemIPs.Items.Contains(strIP)) cbxItemIPs.Items.Add(strIP);
            // Selects the combo entry equal to the saved IP. The port box is then filled from the
            // same INI section.
            foreach (object ip in cbxItemIPs.Items)
            {
                if (ip.Equals(strIP)) cbxItemIPs.Text = ip.ToString();
            }
            txtItemPort.Text = ini.ReadValue("ServerInfo", "Port");
        }
        private void GetHostIP()
        {
            try
            {
                // The host lookup runs only while IPs is empty, so repeated calls neither query
                // DNS again nor add duplicate combo items.
                if (IPs.Count == 0)
                {
                    string name = System.Net.Dns.GetHostName();
                    IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(name);

                    IPs.Clear();
                    for (int i = 0; i < ipEntry.AddressList.Length; i++)
                    {
                        // Only IPv4 addresses are kept; IPv6 entries from the host lookup are
                        // skipped.
                        if (ipEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                        {
                            string ip = ipEntry.AddressList[i].ToString();
                            IPs.Add(ip);

                        }
                    }
                    foreach (string ip in IPs)
                    {
                        cbxItemIPs.Items.Add(ip);
                    }
                    // The first local address is preselected when there is at least one.
                    if (IPs.Count > 0) cbxItemIPs.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                // A failed host lookup is reported with a localized prefix plus the exception
                // text. The combo then keeps whatever items it had.
                MessageBox.Show(_resource.GetLangString("0038") + ex.Message);
            }
        }

        /// <summary>
        /// 处理接收的消息
        /// </summary>
        /// <param name="message"></param>
        private void DisplayNewMessage(string message, string userId, MsgType type)
        {
            // Each known message type is sent through Invoke to a UI-thread handler with the text
            // and sender id. Other MsgType values are ignored.
            switch (type)
            {
                case MsgType.用户列表:
                    ThreadWork fun1 = new ThreadWork(DisplayUserLst);//
                    Invoke(fun1, message, userId.ToString());      //fun1参数
                    break;
                case MsgType.消息:
                    ThreadWork fun2 = new ThreadWork(DisplayMsg);//
                    Invoke(fun2, message, userId.ToString());      //fun2参数
                    break;
                case MsgType.点坐标:
                    ThreadWork fun3 = new ThreadWork(DsiplayUserPosition);//
                    Invoke(fun3, message, userId.ToString());      //fun3参数
                    break;
            }
        }


        private void DsiplayUserPosition(string message, string userId)
        {

            // Expects message as lon|lat split at the first '|'. For example, 116.39|39.91 gives
            // lon 116.39 and lat 39.91.
            string lon = message.Substring(0, message.IndexOf('|'));
            string lat = message.Substring(message.IndexOf('|') + 1);

            HtmlDocument doc = webBrowserGE.Document;
            // Position updates are applied only for users already in UsersOnline. An unknown
            // sender triggers a full list refresh from the server instead.
            UserOnline curUserOL = UsersOnlineGetUser(userId);

            if (curUserOL != null)
            {
                UserInfo curUserInfo = SysMana.UserMana.GetModel(curUserOL.UserId);
                string html = CreateUserInfoHtml(curUserInfo);
                // Each web map type has its own add-marker script. All take latitude before
                // longitude, and the marker id userId_P is what the removal scripts in the list
                // refresh use.
                switch (OnlineMap)
                {
                    case MapTypeEnum.GoogleEarth:
                        doc?.InvokeScript("addPlacemark", new object[] { lat, lon, userId + "_P", html });
                        break;
                    case MapTypeEnum.GoogleMap:
                        doc?.InvokeScript("addGMarker", new object[] { lat, lon, userId + "_P", html });
                        break;
                    case MapTypeEnum.BMap:
                        doc?.InvokeScript("addMarker", new object[] { lat, lon, userId + "_P", html });
                        break;
                    case MapTypeEnum.TMap:
                        doc?.InvokeScript("addMarkerT", new object[] { lat, lon, userId + "_P", html });
                        break;
                }
                //在SkyMap中添加用户位置显示
                if (mainProject.IsOpen && mainProject.Map.CoordSys.Type == JalvoVik.Objects.CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
                {
                    JalvoVik.Objects.Point2D curUserPs = new JalvoVik.Objects.Point2D(double.Parse(lon), double.Parse(lat));
                    JalvoVik.Objects.GeoPoint pGeoPt = new JalvoVik.Objects.GeoPoint();
                    pGeoPt.Point = curUserPs;
                    JalvoVik.Objects.Style pStyle = new JalvoVik.Objects.Style();
                    pStyle.nMarkerSize = 65;
                    pStyle.clrLine = Color.Red;
                    pStyle.nMarkerStyle = 88890;
                    pGeoPt.Style = pStyle;
                    // The user's previous userId_LOC element is removed before the new one is
                    // added, so each user keeps a single location marker on the tracking layer.
                    mainProject.Map.TrackingLayer.RemoveElment(userId + "_LOC");
                    mainProject.Map.TrackingLayer.AddEvent(pGeoPt, userId + "_LOC");
                    mainMV.RefreshTrackingLayer();
                }

                //更新
                curUserOL.Lat = double.Parse(lat);
                curUserOL.Lon = double.Parse(lon);
            }
            else
            {
                RefrushUserLst();
            }


            // The track point is recorded and passed to the page's recordBmapLocus script for
            // every position message, known user or not.
            SysMana.LocusManager.RecordLocus(lon, lat, userId);
            doc?.InvokeScript("recordBmapLocus", new object[] { lon, lat, userId });
        }

        public void RecordBMapLocus(string lon, string lat, string userid)
        {
            // Records one track point through the locus manager's BMap-specific method with the
            // strings as given.
            SysMana.LocusManager.RecordLocusBMap(lon, lat, userid);
        }
        private string CreateUserInfoHtml(UserInfo userinfo)
        {
            // Starting from null is fine because string concatenation treats null as empty.
            string strHtml = null;
            strHtml += "<table  border=\"0\" cellspacing=\"0\" cellpadding=\"5\" align=\"center\">";
            strHtml += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
            strHtml += "<td>用户名</td>";
            // Each user field is HTML-encoded, so characters such as < or & in a name or remark
            // show as text and do not break the popup table.
            strHtml += "<td>" + WebUtility.HtmlEncode(userinfo.UserName) + "</td>";
            strHtml += "</tr>";
            strHtml += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
            strHtml += "<td>姓名</td>";
            strHtml += "<td>" + WebUtility.HtmlEncode(userinfo.FullName) + "</td>";
            strHtml += "</tr>";
            strHtml += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
            strHtml += "<td>联系方式</td>";
            strHtml += "<td>" + WebUtility.HtmlEncode(userinfo.Contact) + "</td>";
            strHtml += "</tr>";
            strHtml += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
            strHtml += "<td>备注</td>";
            strHtml += "<td>" + WebUtility.HtmlEncode(userinfo.Remark) + "</td>";
            strHtml += "</tr>";
            strHtml += "</table>";
            return strHtml;

        }
        private void DisplayMsg(string message, string userId)
        {
            // Shows the text with the sender id as the dialog caption. The call is modal on the UI
            // thread.
            MessageBox.Show(message, userId);
        }

        private void DisplayUserLst(string message, string userId)
        {
            int indexName = 0;
            // Rebuilds the visible list from scratch on every user-list message. UsersOnline is
            // only added to and never pruned here.
            advListUser.DataRows.Clear();
            List<string> UserIds = new List<string>();
            while (true)
            {
                // The first two characters are dropped and the rest is read as '|'-terminated
                // names. For example, ##alice|bob| gives alice, then bob, and then no further '|'
                // is found. A trailing name with no '|' after it is never read.
                string temp = message.Substring(2, message.Length - 2);
                int indexID = temp.IndexOf("|", indexName);
                if (indexID < 0) break;

                string name = temp.Substring(indexName, indexID - indexName);
                indexName = indexID + 1;
                // The entry equal to the id used in ManagerLogin is skipped, so it never appears
                // as an online user.
                if (name.Equals("000000")) continue;

                UserIds.Add(name);
                UserOnline curUserOL = new UserOnline(name);
                if (!UsersOnlineContains(name)) UsersOnline.Add(curUserOL);

                UserInfo userInfo = SysMana.UserMana.GetModel(name);
                Resco.Controls.AdvancedList.Row item = new Resco.Controls.AdvancedList.Row(2);
                item.TemplateIndex = 1;
                item.SelectedTemplateIndex = 0;
                // The first cell holds the localized multi-line description and the second the
                // bare user id.
                item[0] = _resource.GetLangString("002A") + name + "\r\n" + _resource.GetLangString("002B") + userInfo.FullName + "\r\n" + _resource.GetLangString("002C") + userInfo.Contact + _resource.GetLangString("002D") + userInfo.Remark;
                item[1] = name;
                advListUser.DataRows.Add(item);

            }
            // For users no longer listed, the removal script of every web map type is called, so
            // the userId_P marker goes away whichever map page is loaded.
            foreach (UserOnline ol in UsersOnline)
            {
                if (!UserIds.Contains(ol.UserId))
                {
                    HtmlDocument doc = webBrowserGE.Document;
                    doc?.InvokeScript("removePlacemark", new object[] { ol.UserId + "_P" });
                    doc?.InvokeScript("removeGMapMarker", new object[] { ol.UserId + "_P" });
                    doc?.InvokeScript("removeMarker", new object[] { ol.UserId + "_P" });
                    doc?.InvokeScript("removeMarkerT", new object[] { ol.UserId + "_P" });
                }
            }

        }

        private void btnUpdateLst_Click(object sender, EventArgs e)
        {
            RefrushUserLst();
        }

        private void RefrushUserLst()
        {
            if (ServerIsOpen)
            {
                // Same rebuild as DisplayUserLst, but the names come from the service's
                // GetUserList array instead of a parsed message. When the server is closed the
                // list is only cleared.
                string[] users = SysMana.DataTrans.GetUserList();
                advListUser.DataRows.Clear();
                List<string> UserIds = new List<string>();
                for (int i = 0; i < users.Length; i++)
                {
                    string name = users[i];
                    if (name.Equals("000000")) continue;
                    UserIds.Add(name);
                    UserOnline curUserOL = new UserOnline(name);
                    if (!UsersOnlineContains(name)) UsersOnline.Add(curUserOL);

                    UserInfo userInfo = SysMana.UserMana.GetModel(name);
                    Resco.Controls.AdvancedList.Row item = new Resco.Controls.AdvancedList.Row(2);
                    item.TemplateIndex = 1;
                    item.SelectedTemplateIndex = 0;
                    item[0] = _resource.GetLangString("002A") + name + "\r\n" + _resource.GetLangString("002B") + userInfo.FullName + "\r\n" + _resource.GetLangString("002C") + userInfo.Contact + _resource.GetLangString("002D") + userInfo.Remark;
                    item[1] = name;
                    advListUser.DataRows.Add(item);

                }
                foreach (UserOnline ol in UsersOnline)
                {
                    if (!UserIds.Contains(ol.UserId))
                    {
                        HtmlDocument doc = webBrowserGE.Document;
                        doc?.InvokeScript("removePlacemark", new object[] { ol.UserId + "_P" });
                        doc?.InvokeScript("removeGMapMarker", new object[] { ol.UserId + "_P" });
                        doc?.InvokeScript("removeMarker", new object[] { ol.UserId + "_P" });
                        doc?.InvokeScript("removeMarkerT", new object[] { ol.UserId + "_P" });
                    }
                }
            }
            else advListUser.DataRows.Clear();
        }

        private void btnItemUserMana_Click(object sender, EventArgs e)
        {
            FormUserMana frm = new FormUserMana();
            // The dialog gets this form through mfrm. A form shown with ShowDialog is not disposed
            // on close, so it is disposed here explicitly.
            frm.mfrm = this;
            frm.ShowDialog();
            frm.Dispose();
            frm = null;
        }

        private void InitlLocusMana()
        {

            // Creates the locus manager only once. Its database RealTimeLocus.db sits in the
            // startup directory.
            if (SysMana.LocusManager == null)
            {
                SysMana.LocusManager = new LocusMana();
                SysMana.LocusManager.locusFilePath = System.IO.Path.Combine(Application.StartupPath, "RealTimeLocus.db");
            }
        }
        #endregion

       
    }
}
