/*
 * Builds the main ribbon window of a map and GPS desktop application: the constructor wires the
 * map view and layout view to one project, and the Load handler runs a fixed startup sequence
 * behind a splash screen. It creates the layer-tree and map-event helpers, then fills ribbon lists
 * from a config file and enables or hides ribbon groups to match project state. Most handlers
 * after that share one refresh chain. A project or layer action goes through _mapEvent, then the
 * layer tree, UpdataMainMenu and UpdataLayerSelect are rebuilt. _mapEvent must exist before
 * anything that asks it for paths or project names, and the recent-project list in _pathLists must
 * match the gallery buttons built from it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;
using JalvoVik.Objects;
using System.Runtime.ExceptionServices;
using PriviRex.Lib.GNSSWin;
using System.Security.Permissions;


namespace MilaVo
{
    public partial class mainFrm : Office2007RibbonForm
    {
        #region 成员变量
        /// <summary>
        /// Created in InitaializeLayerTreeManager during load; handlers that call
        /// UpDataTreeLayerManager assume load has already run.
        /// </summary>
        private CLayerTreeManager _layerTreeManager = null;  //图层管理器
        /// <summary>
        /// Created in InitaialzeMapEvent; project open/save/close, path lookup and theme queries
        /// all go through it, so it must exist before InitaializeFileMeun builds the recent
        /// buttons.
        /// </summary>
        private CMapEvent _mapEvent = null;                  //地图事件
        private bool bIsEdit = false;                       //是否编辑状态
        private CGeoOperator _geoOperator = CGeoOperator.OPERATOR_NULL;  //几何操作
        private List<Point6D> _pointList = new List<Point6D>();        //点信息集
        private List<Point6D> _pMeasureList = new List<Point6D>();        //测量点集
        private List<Point2D> _pRectifyList = new List<Point2D>();          //纠正点集
        private List<Point6D> _pGeoOperatorList = new List<Point6D>();  //几何操作点信息集
        /// <summary>
        /// Recent project paths, most recent at index 0. Gallery button "btnItemN" opens the path
        /// at index N, so this list and the buttons must be rebuilt together.
        /// </summary>
        private List<string> _pathLists = new List<string>();           //点击路径点集
        private bool _bIsSnap = false;                    //是否捕捉状态
        /// <summary>
        /// Holds a relative default only until mainFrm_Load replaces it with
        /// _mapEvent.GetPrevAppDir(); icon and cursor files are loaded relative to it.
        /// </summary>
        private string _strAppPath = "../";                 //程序路径
        private GPSCollectOperate gpsOperate = new GPSCollectOperate();  //GPS采集操作
        private NaviInfo _naviInfo = new NaviInfo();                     //导航信息
        #endregion 成员变量
        private ResourceSettings _resource = new ResourceSettings(typeof(mainFrm)); //多语言资源
        public string StartPrjPath=null;
        private bool isSetGE = false;                                   //是否已设置Google Earth
        private bool ServerIsOpen = false;                              //服务是否开启
        private MapTypeEnum OnlineMap = MapTypeEnum.GoogleEarth;        //在线地图类型
        private SocketMsgAnalyst sockMsgAnalyst = new SocketMsgAnalyst(); //消息解析
        private List<string> IPs = new List<string>();                  //本机IP集
        private List<UserOnline> UsersOnline = new List<UserOnline>();  //在线用户集
        private FormExportNavTrack frmNavTrack = null;                  //导航轨迹导出窗口

        /// <summary>
        /// Both the map view and the layout view attach to the same mainProject, and SysMana gets
        /// static references to the two. Code reached through SysMana therefore works on this
        /// form's map and project.
        /// </summary>
        public mainFrm()
        {
            InitializeComponent();

            //启动界面
            CStartSplash.Status = System.DateTime.Now.ToString("hh':'mm':'ss  ") + _resource.GetLangString("0001");

            // 皮肤
            this.mainStyleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;

            //地图和工程attach
            this.mainMV.Attach(this.mainProject);
            this.layoutView1.Attach(this.mainProject);
            SysMana.MapViewManager = this.mainMV;
            SysMana.ProjectManager = this.mainProject;

            //默认选中图层管理tab
            this.superTabControl1.SelectedTabIndex = 0;

            // 标题
            this.Text = CGlobalVariables.softInfo.SoftName;
        }

        //初始化主界面
        private void mainFrm_Load(object sender, EventArgs e)
        {
            //for Google Earth
            webBrowserGE.ObjectForScripting = this;

            // 初始化下拉列表
            this.InitaializeUnitComBox();
            // 主界面菜单状态
            this.UpdataMainMenu();

            //启动界面
            CStartSplash.Status = System.DateTime.Now.ToString("hh':'mm':'ss  ") + _resource.GetLangString("0002");
            // The form stays topmost while the splash status is stepped through. The Sleep calls
            // block the UI thread on purpose so each status stays visible. TopMost is cleared
            // again at the very end of the handler.
            this.TopMost = true;            
            System.Threading.Thread.Sleep(500);

            // 初始化图层管理器
            this.InitaializeLayerTreeManager();

            // 初始化MapVIewEvent
            this.InitaialzeMapEvent();

            //初始化程序当前路径
            this._strAppPath = _mapEvent.GetPrevAppDir();
            // 修改法标题ICON
            this.SetIcon(this._strAppPath);

            //启动界面
            CStartSplash.Status = System.DateTime.Now.ToString("hh':'mm':'ss  ") + _resource.GetLangString("0003"); System.Threading.Thread.Sleep(500);

            //按钮控制初始化
            this.UpdataMainMenu();
            // Editing starts disabled; StopEdit returns the ribbon to the same state later.
            this.UpdataEditMenu(false);

            //文件菜单初始化
            this.InitaializeFileMeun();
            //图层样式初始化

            this.InitaializeLayerStyle();
            //地图菜单初始化
            this.InitaializeMapMenun();
            //设置跟踪层风格，跟踪层用来画几何要素
            this.SetTrackingLayerStyle();
            //地图浏览时，捕捉开关关闭
            MapSwitchSnap.Value = false;
            // The ribbon switch and the map view's own snap flag are set separately, so both are
            // cleared to keep them consistent.
            this.mainMV.IsEnableSnap = false;

            CStartSplash.Status = System.DateTime.Now.ToString("hh':'mm':'ss  ") + _resource.GetLangString("0004");
            System.Threading.Thread.Sleep(300);
            // The splash is closed before the Google Earth, user, service and GPS setup that
            // follows, so those steps run with no splash status.
            CStartSplash.Close();

            //初始化Google Earth
            InitGoogleEarth();
            InitlLocusMana();
            InitUserMana();
            InitDataTransService();
            advListUser.DataRows.Clear();
            GetHostIP();
            InitServerInfo();

            InitGPSBtn();
            // The GPS state and collection events are subscribed only once, here at load, and stay
            // subscribed for the life of the form.
            GPSReciver.StateChanged += OnStateChanged;
            gpsOperate.OnShowTimeInfo += OnSetTimeInfo;
            gpsOperate.OnShowGeoInfo += OnSetGeoInfo;
            gpsOperate.OnShowNodeInfo += OnSetNodeInfo;
            gpsOperate.OnNodeStart += OnNodeEnd;

            // Releases the topmost state set before the startup sequence.
            this.TopMost = false;
        }

        /// <summary>
        /// Attached to GPSReciver.StateChanged during load. Starting and stopping timerGPS is the
        /// whole effect of a state change.
        /// </summary>
        void OnStateChanged(object sender, EventArgs e)
        {
            // The sender carries the device state itself, not the raising object. The GPS timer
            // runs in every state except Exception.
            GPSDEVICESTATE state = (GPSDEVICESTATE)sender;
            if (state == GPSDEVICESTATE.Exception)
            {
                timerGPS.Enabled = false;
            }
            else
            {
                timerGPS.Enabled = true;
            }
        }

        #region 实现插件需要的方法

        // 设置ICON
        private void SetIcon(string basepath)
        {
            // The same .ico file feeds both the window icon and the ribbon start-button bitmap. A
            // missing file makes the Icon constructor throw, which aborts the rest of
            // mainFrm_Load.
            string strIconPath = basepath + "Resource/Logo.ico";
            this.Icon = new Icon(strIconPath);
            Bitmap icon = new Bitmap(strIconPath);
            office2007StartButton1.Image = icon;
        }

        // 初始化图层管理器
        private void InitaializeLayerTreeManager()
        {
            // Hands the tree control, map view and project to the manager, so
            // UpDataTreeLayerManager can rebuild the tree from the project's layers.
            this._layerTreeManager = new CLayerTreeManager();
            this._layerTreeManager.LTMadvTree = this.advTree1;
            this._layerTreeManager.MapView = this.mainMV;
            this._layerTreeManager.Project = this.mainProject;
        }

        // 初始化MapViewEvent
        private void InitaialzeMapEvent()
        {
            // Binds the helper to this form's map view and project. Every later _mapEvent call
            // works against these two objects.
            this._mapEvent = new CMapEvent();
            this._mapEvent.MapView = this.mainMV;
            this._mapEvent.Project = this.mainProject;
        }

        // 初始化图层属性
        private void InitaializeLayerStyle()
        {
            // 初始化点大小
            for (int i = 1; i < 255; i++)
            {
                // Point sizes 1 through 254 are offered as strings; the loop bound 255 is
                // excluded.
                this.LayerPointSize.Items.Add(i.ToString());
            }

            // 初始化线宽 和 面的边界的线宽
            for (int i = 1; i < 25; i++)
            {
                // Line widths and region border widths share the range 1 through 24.
                this.LayerLineWide.Items.Add(i.ToString());
                this.LayerFrameWide.Items.Add(i.ToString());
            }

            // 初始化颜色默认值
            this.LayerPointColor.SelectedColor = Color.FromArgb(104, 160, 87);
            // All four style pickers start on the same colour. They only show the real layer style
            // after UpdataStyleMenu loads a selected layer.
            this.LayerLineColor.SelectedColor = Color.FromArgb(104, 160, 87);
            this.LayerFrameColor.SelectedColor = Color.FromArgb(104, 160, 87);
            this.LayerFillColor.SelectedColor = Color.FromArgb(104, 160, 87);

            // 初始化下拉默认值
            this.LayerFrameWide.Text = "1";
            // Only the text is set, so the list index is not moved and SelectedIndexChanged
            // handlers are not triggered by these defaults.
            this.LayerPointSize.Text = "24";
            this.LayerLineWide.Text = "1";
        }

        // 初始化文件目录
        private void InitaializeFileMeun()
        {
            // Goes up one directory from the startup folder. LastIndexOf finds the final
            // separator, and Remove(pos + 1) keeps everything up to and including it, so
            // "C:\App\bin" becomes "C:\App\" and the file read is "C:\App\Config\ConfigFile.xml".
            string strCfgPath = Application.StartupPath;
            int pos = strCfgPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            strCfgPath = strCfgPath.Remove(pos + 1);
            strCfgPath += @"Config\ConfigFile.xml";

            CXmlEvent xmlEvent = new CXmlEvent();
            // The stored paths are read into _pathLists by reference, replacing its contents. The
            // gallery is then rebuilt from that same list so the button indexes line up.
            xmlEvent.GetPaths(strCfgPath, ref this._pathLists);

            this.SetRecentsPathBtn(this._pathLists);
        }

        // 初始化地图菜单
        private void InitaializeMapMenun()
        {
            // Same parent-directory rule as InitaializeFileMeun, so both read one shared config
            // file.
            string strCfgPathTmp = Application.StartupPath;
            int pos = strCfgPathTmp.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            strCfgPathTmp = strCfgPathTmp.Remove(pos + 1);
            strCfgPathTmp += @"Config\ConfigFile.xml";

            CXmlEvent xmlEvent = new CXmlEvent();
            // The unit settings for the current language are loaded into the CGlobalVariables unit
            // strings. Those strings are then shown in the combo boxes filled earlier by
            // InitaializeUnitComBox.
            xmlEvent.GetUnitSetings(strCfgPathTmp, CGlobalVariables.strLanguageType);

            // 初始化各个计量值
            this.MapDisUnitCmb.Text = CGlobalVariables.strLengUnit;
            this.MapAreaUnitCmb.Text = CGlobalVariables.strAreaUnit;
            this.MapAngUnitCmb.Text = CGlobalVariables.strAngleUnit;
        }


        // 初始化单位下拉列表
        private void InitaializeUnitComBox()
        {
            // 初始化单位
            CFillComboBox.FillLengthUnitComboBox(this.MapDisUnitCmb); //长度
            // Each combo is filled by a shared helper, so the unit names shown here match those
            // used elsewhere through CFillComboBox.
            CFillComboBox.FillAreaUnitComboBox(this.MapAreaUnitCmb); //面积
            CFillComboBox.FillAngleUnitComboBox(this.MapAngUnitCmb); //角度
        }

        #endregion 实现插件需要的方法

        
        #region 设置界面按钮状态

        // 设置文件菜单按钮
        private void SetRecentsPathBtn(List<string> m_pathLists)
        {
            // The gallery is always cleared first. With an empty list nothing is added back, not
            // even the heading label.
            int length = m_pathLists.Count;
            this.galleryContainer1.SubItems.Clear();
            if (length > 0)
            {
                LabelItem lab = new LabelItem();
                // A heading label goes in first, then one button per path in list order, so the
                // most recent project sits at the top.
                lab.Text = this._resource.GetLangString("0005"); ;
                this.galleryContainer1.SubItems.Add(lab);
                for (int i = 0; i < length; i++)
                {
                    ButtonItem btn = new ButtonItem();
                    // The index is encoded in the name; BtnItem_Click recovers it by stripping the
                    // seven-character prefix "btnItem".
                    btn.Name = "btnItem" + i.ToString();
                    btn.Text = this._mapEvent.GetProjectName(m_pathLists[i]);                    
                    btn.Click += new EventHandler(this.BtnItem_Click);
                    this.galleryContainer1.SubItems.Add(btn);
                }
            }
        }

        // 加载按钮事件
        private void BtnItem_Click(object sender, EventArgs e)
        {
            // Recovers the list index from the button name: "btnItem3" minus its first seven
            // characters gives "3", which selects _pathLists[3]. This only works while the list
            // still matches the buttons built from it.
            ButtonItem btn = sender as ButtonItem;
            string btnName = btn.Name;
            int counts = int.Parse(btnName.Remove(0, 7));
            string prjName = this._pathLists[counts];
            // The file is checked first, so a recent entry whose project was moved or deleted
            // shows a message instead of reaching OpenProject.
            if (File.Exists(prjName))
            {
                if (_mapEvent.OpenProject(prjName))
                {
                    // After a successful open, the tree, ribbon state and layer combos are
                    // rebuilt, then the view zooms to the full extent of the new map.
                    this._layerTreeManager.UpDataTreeLayerManager();
                    this.UpdataMainMenu();
                    this.UpdataLayerSelect();

                    mainMV.ViewEntire();
                    mainMV.Refresh();
                }
                else
                {
                    MessageBox.Show(this._resource.GetLangString("0006"));
                }
            }
            else
            {
                MessageBox.Show(this._resource.GetLangString("0007"));
            }

        }

        // 更新文件路径
        private void UpDataRecentPathBtn()
        {
            try
            {
                // Only an open project has a path to record. This is why callers run it before
                // closing or replacing the current project.
                if (this.mainProject.IsOpen)
                {
                    string path = this.mainProject.Path;
                    int length = this._pathLists.Count;
                    // Below seven entries the path is inserted at the front. At seven or more,
                    // entries 0 to 5 shift down one place and the old index 6 is dropped. For
                    // example, [A..G] plus P gives [P, A, B, C, D, E, F]. No duplicate check is
                    // made, so reopening the same project adds it again.
                    if (length < 7)
                    {
                        this._pathLists.Insert(0, path);
                    }
                    else
                    {
                        for (int i = 6; i > 0; i--)
                        {
                            this._pathLists[i] = this._pathLists[i - 1];
                        }
                        this._pathLists[0] = path;
                    }

                    // The gallery is rebuilt so the button names match the new index order.
                    this.SetRecentsPathBtn(this._pathLists);
                }
            }
            catch (Exception)
            {
            }
        }

        // 设置主题菜单
        private void UpdataThemeMenu(VectorLayer vLayer, ThemeType themeType)
        {
            // A layer without attribute fields cannot carry a theme, so the whole theme bar is
            // disabled and the per-theme buttons are left unchanged.
            int fieldCount = vLayer.FieldCount;
            if (fieldCount > 0)
            {
                this.LayerThemaRBar.Enabled = true;
                // The range-theme button is enabled only when _mapEvent reports a field that a
                // range theme can use.
                if (this._mapEvent.IsHaveRangField(vLayer))
                {
                    this.LayerRangeMap.Enabled = true;
                }
                else
                {
                    this.LayerRangeMap.Enabled = false;
                }

                // A position of -1 means the layer has no theme of this type yet. Then only "new"
                // is enabled; otherwise edit and delete are enabled and "new" is disabled,
                // allowing at most one theme of each type from this menu.
                int Pos = this._mapEvent.GetThemePos(vLayer, themeType);
                if (Pos > -1)
                {
                    if (themeType == ThemeType.ttLabel)
                    {
                        this.LayerEditTabel.Enabled = true;
                        this.LayerDelTabel.Enabled = true;
                        this.LayerNewLabel.Enabled = false;
                    }
                    else if (themeType == ThemeType.ttRange)
                    {
                        this.LayerEditRange.Enabled = true;
                        this.LayerDelRange.Enabled = true;
                        this.LayerNewRange.Enabled = false;
                    }
                    else
                    {
                        // This last branch covers ttUnique and any other theme type passed in.
                        this.LayerEditUnique.Enabled = true;
                        this.LayerDelUnique.Enabled = true;
                        this.LayerNewUnique.Enabled = false;
                    }
                }
                else
                {
                    if (themeType == ThemeType.ttLabel)
                    {
                        this.LayerEditTabel.Enabled = false;
                        this.LayerDelTabel.Enabled = false;
                        this.LayerNewLabel.Enabled = true;
                    }
                    else if (themeType == ThemeType.ttRange)
                    {
                        this.LayerEditRange.Enabled = false;
                        this.LayerDelRange.Enabled = false;
                        this.LayerNewRange.Enabled = true;
                    }
                    else
                    {
                        this.LayerEditUnique.Enabled = false;
                        this.LayerDelUnique.Enabled = false;
                        this.LayerNewUnique.Enabled = true;
                    }
                }
            }
            else
            {
                this.LayerThemaRBar.Enabled = false;
            }
        }

        // 编辑菜单可见控制
        private void UpdataEditMenu(bool bIsShow)
        {
            // The four edit ribbon bars are always switched together by this one flag.
            this.EditDrawRBar.Enabled = bIsShow;
            this.EditEditRBar.Enabled = bIsShow;
            this.EditGraphEditRBar.Enabled = bIsShow;
            this.EditTypeConvertRBar.Enabled = bIsShow;
        }

        // 更新样式菜单
        private void UpdataStyleMenu(VectorLayer vLayer)
        {
            // Only the style bar matching the layer's geometry family (point, line or region, in
            // 2D, 3D or 6D) is enabled here. UpdataSubMenu disables all three beforehand, so
            // switching layers hides the other families.
            Style style = vLayer.Style;
            // 点图层菜单控制
            if (vLayer.GeometryType == GeometryType.GeoPoint || vLayer.GeometryType == GeometryType.GeoPoint3D || vLayer.GeometryType == GeometryType.GeoPoint6D)
            {
                // The change handlers are detached while the controls are loaded from the layer
                // style. Otherwise setting them here would run the handlers as if the user had
                // changed the style. They are reattached right after.
                this.LayerPointColor.SelectedColorChanged -= new EventHandler(this.LayerPointColor_SelectedColorChanged);
                this.LayerPointSize.SelectedIndexChanged -= new EventHandler(this.LayerPointSize_SelectedIndexChanged);
                // A point's colour is shown from the style's line colour, not its fill colour.
                this.LayerPointColor.SelectedColor = style.clrLine;
                this.LayerPointSize.Text = style.nMarkerSize.ToString();
                this.LayerPointColor.SelectedColorChanged += new EventHandler(this.LayerPointColor_SelectedColorChanged);
                this.LayerPointSize.SelectedIndexChanged += new EventHandler(this.LayerPointSize_SelectedIndexChanged);

                // 是否可见控制
                this.LayerPointStyleRBar.Enabled = true;
            }

            // 线图层菜单控制
            else if (vLayer.GeometryType == GeometryType.GeoLine || vLayer.GeometryType == GeometryType.GeoLine3D || vLayer.GeometryType == GeometryType.GeoLine6D)
            {
                this.LayerLineColor.SelectedColorChanged -= new EventHandler(this.LayerLineColor_SelectedColorChanged);
                this.LayerLineWide.SelectedIndexChanged -= new EventHandler(this.LayerLineWide_SelectedIndexChanged);
                this.LayerLineColor.SelectedColor = style.clrLine;
                this.LayerLineWide.Text = style.nLineWidth.ToString();
                this.LayerLineColor.SelectedColorChanged += new EventHandler(this.LayerLineColor_SelectedColorChanged);
                this.LayerLineWide.SelectedIndexChanged += new EventHandler(this.LayerLineWide_SelectedIndexChanged);
                // 是否可见
                this.LayerLineStyleRBar.Enabled = true;
            }

            // 面图层菜单控制
            else if (vLayer.GeometryType == GeometryType.GeoRegion || vLayer.GeometryType == GeometryType.GeoRegion3D || vLayer.GeometryType == GeometryType.GeoRegion6D)
            {
                this.LayerFrameColor.SelectedColorChanged -= new EventHandler(this.LayerFrameColor_SelectedColorChanged);
                this.LayerFrameWide.SelectedIndexChanged -= new EventHandler(this.LayerFrameWide_SelectedIndexChanged);
                this.LayerFillColor.SelectedColorChanged -= new EventHandler(this.LayerFillColor_SelectedColorChanged);
                this.LayerIsFill.ValueChanged -= new EventHandler(this.LayerIsFill_ValueChanged);

                this.LayerFrameColor.SelectedColor = style.clrLine;
                this.LayerFrameWide.Text = style.nLineWidth.ToString();
                this.LayerFillColor.SelectedColor = style.clrFillFore;
                // A fill style value of 1 is treated as filled; any other value shows the fill
                // switch off.
                if (style.nFillStyle == 1)
                {
                    this.LayerIsFill.Value = true;
                }
                else
                {
                    this.LayerIsFill.Value = false;
                }
                this.LayerFrameColor.SelectedColorChanged += new EventHandler(this.LayerFrameColor_SelectedColorChanged);
                this.LayerFrameWide.SelectedIndexChanged += new EventHandler(this.LayerFrameWide_SelectedIndexChanged);
                this.LayerIsFill.ValueChanged += new EventHandler(this.LayerIsFill_ValueChanged);
                this.LayerFillColor.SelectedColorChanged += new EventHandler(this.LayerFillColor_SelectedColorChanged);

                // 是否可见控制
                this.LayerRegionStyleRbar.Enabled = true;
            }
        }

        // 更新图层菜单
        private void UpdataLayerMenu(VectorLayer vLayer)
        {
            // 样式
            this.UpdataStyleMenu(vLayer);
            // 标签专题，点分图层菜单控制
            this.UpdataThemeMenu(vLayer, ThemeType.ttLabel);
            // 范围专题，线图层菜单控制
            this.UpdataThemeMenu(vLayer, ThemeType.ttRange);
            // 唯一值，面图层菜单控制
            this.UpdataThemeMenu(vLayer, ThemeType.ttUnique);
        }

        // 更新图层发送子菜单
        private void UpdataSubMenu(string strLayerName)
        {
            // An unknown name returns null and leaves every menu as it was.
            Layer layer = this.mainProject.Map.GetLayer(strLayerName);
            if (layer != null)
            {
                // Every layer-specific item is first set to its default: copy, delete and
                // coordinate import/export on, the rest off. The raster or vector branch below
                // then enables only what that type supports.
                this.ToolExportCoordProject.Enabled = true;
                this.ToolImportCoordProject.Enabled = true;
                this.ToolExportMakeDictionary.Enabled = false;
                this.StartCopyLayer.Enabled = true;
                this.StartDeleteLayer.Enabled = true;
                this.ToolRebuildIndex.Enabled = false;
                this.QuerryAttributeTable.Enabled = false;
                this.ToolImagePyramid.Enabled = false;
                this.LayerThemaRBar.Enabled = false;
                this.LayerPointStyleRBar.Enabled = false; 
                this.LayerLineStyleRBar.Enabled = false;
                this.LayerRegionStyleRbar.Enabled = false;
                if (layer.Type == LayerType.Raster)
                {
                    this.ToolImagePyramid.Enabled = true;
                }
                else if (layer.Type == LayerType.Vector)
                {
                    this.ToolExportMakeDictionary.Enabled = true;
                    this.ToolRebuildIndex.Enabled = true;
                    this.QuerryAttributeTable.Enabled = true;
                    VectorLayer vLayer = layer as VectorLayer;
                    if (vLayer != null)
                    {
                        this.UpdataLayerMenu(vLayer);
                    }
                }
            }
        }

        // S更新主菜单
        private void UpdataMainMenu()
        {
            // Three states are handled: open with at least one layer shows the data tabs; open but
            // empty still allows creating navigation points; closed disables that too. In both of
            // the last two, layer tabs and layer actions are hidden or disabled.
            bool bIsOpen = this.mainProject.IsOpen;
            if (bIsOpen && this.mainProject.Map.LayerCount > 0)
            {
                this.DataTIFFRBar.Enabled = true;
                this.ToolCreateNaviPoint.Enabled = true;
                this.MapRibtab.Visible = true;
                this.LayerRibtab.Visible = true;
                this.QuerryRti.Visible = true;
                this.EditRibtab.Visible = true;
                this.QuerryRti.Visible = true;
                // The GPS ribbon tabs are hidden in every branch of this method.
                this.rbtGPS.Visible = false;
                this.rbtGPSNavi.Visible = false;
            }
            else
            {
                if (bIsOpen)
                {
                    this.ToolCreateNaviPoint.Enabled = true;
                }
                else
                {
                    this.ToolCreateNaviPoint.Enabled = false;
                }
                this.DataTIFFRBar.Enabled = false;
                this.QuerryRti.Visible = false;
                this.LayerRibtab.Visible = false;
                this.EditRibtab.Visible = false;
                this.MapRibtab.Visible = false;
                this.StartDeleteLayer.Enabled = false;
                this.StartCopyLayer.Enabled = false;
                this.ToolExportCoordProject.Enabled = false;
                this.ToolImportCoordProject.Enabled = false;
                this.ToolExportMakeDictionary.Enabled = false;
                this.rbtGPS.Visible = false;
                this.rbtGPSNavi.Visible = false;
            }
            // Every refresh switches the ribbon back to the Start tab, even if the user was on
            // another tab.
            this.MainMenu.SelectedRibbonTabItem = this.StartRibtab;
            this.MainMenu.Refresh();
        }

        // 更新图层清单
        private void UpdataLayerSelect()
        {
            // The current names are saved before the combos are cleared, so the same layers can be
            // reselected by name after the rebuild.
            string strOldDataLayer = this.DataLayersCmb.Text;
            string strOldLayerList = this.EdiLayerListCmb.Text;
            string strOldGpsCollectLayer = this.cmbGpsCollectLayer.Text;
            this.DataLayersCmb.Items.Clear();
            this.EdiLayerListCmb.Items.Clear();
            this.cmbGpsCollectLayer.Items.Clear();
            int iCount = this.mainProject.Map.LayerCount;
            for (int i = 0; i < iCount; i++)
            {
                Layer layer = this.mainProject.Map.GetLayer(i);
                string newLayerName = layer.Name;
                // Raster layers go only to DataLayersCmb. All other layer types go to both the
                // edit list and the GPS collection list.
                if (layer.Type != LayerType.Raster)
                {
                    this.EdiLayerListCmb.Items.Add(newLayerName);
                    this.cmbGpsCollectLayer.Items.Add(newLayerName);
                }
                else
                {
                    this.DataLayersCmb.Items.Add(newLayerName);
                }

                if (strOldDataLayer == newLayerName)
                {
                    this.DataLayersCmb.SelectedItem = newLayerName;
                }
                // The GPS collection combo is reselected from the edit list's previous name, so
                // the two stay on the same layer.
                if (strOldLayerList == newLayerName)
                {
                    this.EdiLayerListCmb.SelectedItem = newLayerName;
                    this.cmbGpsCollectLayer.SelectedItem = newLayerName;
                }
            }
            // 判断影像图层有无
            if (this.DataLayersCmb.Items.Count <= 0)
            {
                this.DataTIFFRBar.Enabled = false;
                // 影像纠正界面可见控制
                if (this.frmImageRectify != null && !frmImageRectify.IsDisposed)
                {
                    this.frmImageRectify.Dispose();
                }

                this.mainProject.Map.TrackingLayer.RemoveElment("Rectify");
                userAction = CUserAction.USERACTION_SELECT;
                string appDir = _mapEvent.GetPrevAppDir();
                this.mainMV.Cursor = new Cursor(appDir + @"Resource/Select.ico");
                this.mainMV.Refresh();
            }

            // When the old name is gone or nothing was selected, the first entry is selected.
            // Example: removing the selected raster layer leaves index 0 selected if any raster
            // remains.
            if (this.DataLayersCmb.Items.Count >= 1 && this.DataLayersCmb.SelectedItem == null)
            {
                this.DataLayersCmb.SelectedIndex = 0;
            }

            if (this.EdiLayerListCmb.Items.Count >= 1 && this.EdiLayerListCmb.SelectedItem == null)
            {

                // Both vector combos are reset to index 0 together; they hold the same items in
                // the same order.
                this.EdiLayerListCmb.SelectedIndex = 0;
                this.cmbGpsCollectLayer.SelectedIndex = 0;
            }
        }


        #endregion 设置界面按钮状态


        // 设置跟踪层风格
        private void SetTrackingLayerStyle()
        {
            // The tracking layer draws geometry while it is being built. This style (width 2,
            // black outline, grey fill) replaces whatever style was set before.
            Style style = new Style();
            style.nLineWidth = 2;
            style.clrLine = Color.FromArgb(0, 0, 0);
            style.clrFillFore = Color.FromArgb(150, 150, 150);
            this.mainProject.Map.TrackingLayer.Style = style;
        }

        // 设置测量图层的风格
        private void SetMeasureLayerStyle()
        {
            // This replaces the same tracking-layer style object as SetTrackingLayerStyle, so
            // whichever of the two ran last decides how drawn features look.
            Style style = new Style();
            style.nLineWidth = 2;
            style.clrLine = Color.FromArgb(120, 20, 20);
            style.nLineStyle = 2;
            style.nFillStyle = 1;
            this.mainProject.Map.TrackingLayer.Style = style;
        }

        #region 响应界面按钮事件
        #region "文件"菜单响应事件

        // 新建按钮
        private void FileNewProject_Click(object sender, EventArgs e)
        {
            // The layer tree and menus are refreshed only if creation succeeded; a cancelled or
            // failed create leaves the UI as it was.
            bool bIsCreate = this._mapEvent.CreateMapProject();
            if (bIsCreate)
            {
                this._layerTreeManager.UpDataTreeLayerManager();
                this.UpdataMainMenu();
                this.UpdataLayerSelect();
            }
        }

        // 打开按钮
        private void FileOpenProject_Click(object sender, EventArgs e)
        {
            // The refresh chain runs whatever the result, so the UI reflects the project state
            // even after a cancelled open.
            bool bIsOpen = this._mapEvent.OpenMapProject();

            this._layerTreeManager.UpDataTreeLayerManager();
            this.UpdataMainMenu();
            this.UpdataLayerSelect();
        }

        // 保存按钮
        private void FileSaveProject_Click(object sender, EventArgs e)
        {
            if (!this._mapEvent.SaveMapProject())
            {
                MessageBox.Show(this._resource.GetLangString("0008"));
            }
        }

        // 另存为按钮
        private void FileSaveAsProject_Click(object sender, EventArgs e)
        {
            if (!this._mapEvent.SaveAsMapProject())
            {
                MessageBox.Show(this._resource.GetLangString("0008"));
            }
        }

        // 获取样本数据
        private void FileSampleData_Click(object sender, EventArgs e)
        {

        }

        // 坐标转换按钮
        private void FilePrint_Click(object sender, EventArgs e)
        {
            // Opens the coordinate converter modally; the handler returns only after the dialog
            // closes.
            FrmCoordConverter fmCoordCon = new FrmCoordConverter();
            fmCoordCon.ShowDialog();
        }
        #endregion "文件"菜单响应事件


        #region "起步"菜单响应事件

        // 文件关闭
        private void FileCloseProject_Click(object sender, EventArgs e)
        {
            // The current path is recorded before closing, because UpDataRecentPathBtn reads
            // mainProject.Path only while the project is still open.
            this.UpDataRecentPathBtn();
            this._mapEvent.CloseMapProject();
            this._layerTreeManager.UpDataTreeLayerManager();
            this.UpdataMainMenu();
        }

        // 新建地图
        private void StartNewProject_Click(object sender, EventArgs e)
        {
            // The current project is recorded into the recent list before the create dialog can
            // replace it.
            this.UpDataRecentPathBtn();
            FrmCreatProject freCreateProject = new FrmCreatProject(0);
            freCreateProject.Project = mainProject;
            freCreateProject.ShowDialog();
            this.mainMV.Refresh();
            this._layerTreeManager.UpDataTreeLayerManager();
            this.UpdataMainMenu();
            this.UpdataLayerSelect();

        }

        // 打开地图
        private void StartOpenProject_Click(object sender, EventArgs e)
        {
            // The current project is recorded first, because a successful open replaces it.
            this.UpDataRecentPathBtn();
            if (this._mapEvent.OpenMapProject())
            {
                this.mainMV.Refresh();
                this._layerTreeManager.UpDataTreeLayerManager();
                this.UpdataMainMenu();
                this.UpdataLayerSelect();
            }
            else
            {
                MessageBox.Show(this._resource.GetLangString("0009"));
            }
        }

        // 根据路径直接开启某一地图
        private void StartFrmOpenProject()
        {
            // StartPrjPath is a public field set from outside the form. Null or empty makes this a
            // no-op, so the recent list is untouched too.
            if (!string.IsNullOrEmpty(StartPrjPath))
            {
                this.UpDataRecentPathBtn();
                if (this._mapEvent.OpenMapProject(StartPrjPath))
                {
                    this.mainMV.Refresh();
                    this._layerTreeManager.UpDataTreeLayerManager();
                    this.UpdataMainMenu();
                    this.UpdataLayerSelect();
                }
                else
                {
                    MessageBox.Show("      打开项目失败！");
                }
            }
        }


        // 停止编辑
        private void StopEdit()
        {
            // Puts the edit UI back into browse mode: node editing off, start button image and
            // text restored from resources, layer choice unlocked, edit bars disabled.
            this.bIsEdit = false;
            this.EditNodeRBar.Enabled = false;
            this.EditStartBtn.Image = this._resource.GetObject("EditStartBtn.Image") as System.Drawing.Image;
            this.EditStartBtn.Text = this._resource.GetLangString("0011");
            this.EdiLayerListCmb.Enabled = true;
            this.UpdataEditMenu(false);
        }

        // 关闭地图
        private void StartCloseProject_Click(object sender, EventArgs e)
        {
            if (this.mainProject.IsOpen)
            {
                // Editing is stopped and the path is recorded while the project is still open. The
                // tracking layer is then cleared so sketched geometry does not carry over to the
                // next project.
                this.StopEdit();
                this.UpDataRecentPathBtn();
                this._mapEvent.CloseMapProject();
                this.mainProject.Map.TrackingLayer.ReleaseAll();

                this._layerTreeManager.UpDataTreeLayerManager();
                this.UpdataLayerSelect();
                this.UpdataMainMenu();
                this.mainMV.Refresh();
            }
        }

        /// <summary>
        /// Same save path and failure message as FileSaveProject_Click.
        /// </summary>
        private void StartSaveProject_Click(object sender, EventArgs e)
        {
            if (!this._mapEvent.SaveMapProject())
            {
                MessageBox.Show(this._resource.GetLangString("0008"));
            }
        }

        /// <summary>
        /// The layer tree and lists are refreshed only when the dialog returns OK.
        /// </summary>
        private void StartNewLayer_Click(object sender, EventArgs e)
        {
            FrmCreateNewLayer fmNewLayer = new FrmCreateNewLayer();
            fmNewLayer.ShowDialog();
            if (fmNewLayer.DialogResult == DialogResult.OK)
            {
                this._layerTreeManager.UpDataTreeLayerManager();
                this.UpdataMainMenu();
                this.UpdataLayerSelect();
            }
        }

        /// <summary>
        /// The refresh chain runs whatever AddMapLayers did, which keeps the combos in step with
        /// the map.
        /// </summary>
        private void StartOpenLayers_Click(object sender, EventArgs e)
        {
            this._mapEvent.AddMapLayers();
            this._layerTreeManager.UpDataTreeLayerManager();
            this.UpdataMainMenu();
            this.UpdataLayerSelect();
        }

        private void StartCloseLayers_Click(object sender, EventArgs e)
        {
            // Editing is stopped first, since the layer being edited is about to be removed. Then
            // all layers and tracking graphics are cleared. UpdataLayerSelect will then find no
            // raster layer and reset the rectify state.
            this.StopEdit();
            this._mapEvent.RemoveAllLayer();
            this.mainProject.Map.TrackingLayer.ReleaseAll();
            this._layerTreeManager.UpDataTreeLayerManager();
            this.UpdataMainMenu();
            this.UpdataLayerSelect();
            this.mainMV.Refresh();
        }

        /// <summary>
        /// Runs the same generic new-layer dialog and refresh as StartNewLayer_Click.
        /// </summary>
        private void StartNewPointLayer_Click(object sender, EventArgs e)
        {
            FrmCreateNewLayer fmNewLayer = new FrmCreateNewLayer();
            fmNewLayer.ShowDialog();
            // The refresh depends on the dialog's result.
            if (fmNewLayer.DialogResult == DialogResult.OK)
            {
                this._layerTreeManager.UpDataTreeLayerManager();
                this.UpdataMainMenu();
                this.UpdataLayerSelect();
            }
            
        }
        #endregion "起步"菜单响应事件


        #region "工具"菜单响应事件

        // 缩小
        private void MapZoomOut_Click(object sender, EventArgs e)
        {

            // Each zoom tool sets three things together: the map view action, the form's
            // userAction value, and a cursor loaded from the Resource folder under _strAppPath. A
            // missing cursor file makes the Cursor constructor throw.
            this.mainMV.SetAction(MapAction.ZoomOut);
            userAction = CUserAction.USERACTION_ZOOMOUT;
            this.mainMV.Cursor = new Cursor(this._strAppPath + @"Resource/ZoomOut.ico");
        }

        // 自由缩放
        private void MapZoomFree_Click(object sender, EventArgs e)
        {
            // Same three-step tool switch as MapZoomOut_Click, for free zoom.
            this.mainMV.SetAction(MapAction.ZoomFree);
            userAction = CUserAction.USERACTION_ZOOMFREE;
            this.mainMV.Cursor = new Cursor(this._strAppPath + @"Resource/ZoomFree.ico");
        }

        // 刷新
        private void MapRefresh_Click(object sender, EventArgs e)
        {
            // Redraws the map only; the layer tree and menus are not rebuilt.
            this.mainMV.Refresh();
        }
        #endregion "工具"菜单响应事件
#endregion 响应界面按钮事件



    }
}
