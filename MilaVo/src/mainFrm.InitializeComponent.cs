/*
 * Builds the main ribbon window: ribbon buttons get their images and text from the form's
 * localized resources through ApplyResources and are wired to Click handlers, while timers, menus
 * and bar managers join one container that Dispose releases.
 */
using System;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;
using Resco.Controls.AdvancedList;
using System.Collections.Generic;

namespace MilaVo
{
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Components Declare

        protected override void Dispose(bool disposing)
        {
            // Skipped on the finalizer path, where disposing is false, and when
            // InitializeComponent never created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control before configuring any, so the continuation methods called at the
        /// end can use all fields; layout stays suspended while they run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrm));
            this.MainMenu = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.btnItemPrint = new DevComponents.DotNetBar.ButtonItem();
            this.StartLayerRBar = new DevComponents.DotNetBar.RibbonBar();
            this.StartNewLayer = new DevComponents.DotNetBar.ButtonItem();
            this.StartOpenLayers = new DevComponents.DotNetBar.ButtonItem();
            this.StartCopyLayer = new DevComponents.DotNetBar.ButtonItem();
            this.StartDeleteLayer = new DevComponents.DotNetBar.ButtonItem();
            this.StartCloseLayers = new DevComponents.DotNetBar.ButtonItem();
            this.StartProjectRBar = new DevComponents.DotNetBar.RibbonBar();
            this.StartNewProject = new DevComponents.DotNetBar.ButtonItem();
            this.StartOpenProject = new DevComponents.DotNetBar.ButtonItem();
            this.StartCloseProject = new DevComponents.DotNetBar.ButtonItem();
            this.StartSaveProject = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel5 = new DevComponents.DotNetBar.RibbonPanel();
            this.EditTypeConvertRBar = new DevComponents.DotNetBar.RibbonBar();
            this.EditTypeConverBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditPToLBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditPToRBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditLToPBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditLToRBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditRToPBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditRToLBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditGraphEditRBar = new DevComponents.DotNetBar.RibbonBar();
            this.EditUnionBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditClipBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditInIntersectBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditSpltBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditNodeRBar = new DevComponents.DotNetBar.RibbonBar();
            this.EditAddNoteBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditDelNoteBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditMoveNoteBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditEditRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.EditMoveBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditDelBtn = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.EditCancelBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditUnCancelBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditDrawRBar = new DevComponents.DotNetBar.RibbonBar();
            this.EditDrawBtn = new DevComponents.DotNetBar.ButtonItem();
            this.EditLayerRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem82 = new DevComponents.DotNetBar.ButtonItem();
            this.EdiLayerListCmb = new DevComponents.DotNetBar.ComboBoxItem();
            this.EditStartBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel7 = new DevComponents.DotNetBar.RibbonPanel();
            this.LayerThemaRBar = new DevComponents.DotNetBar.RibbonBar();
            this.LayerLableMap = new DevComponents.DotNetBar.ButtonItem();
            this.LayerNewLabel = new DevComponents.DotNetBar.ButtonItem();
            this.LayerEditTabel = new DevComponents.DotNetBar.ButtonItem();
            this.LayerDelTabel = new DevComponents.DotNetBar.ButtonItem();
            this.LayerSingleMap = new DevComponents.DotNetBar.ButtonItem();
            this.LayerNewUnique = new DevComponents.DotNetBar.ButtonItem();
            this.LayerEditUnique = new DevComponents.DotNetBar.ButtonItem();
            this.LayerDelUnique = new DevComponents.DotNetBar.ButtonItem();
            this.LayerRangeMap = new DevComponents.DotNetBar.ButtonItem();
            this.LayerNewRange = new DevComponents.DotNetBar.ButtonItem();
            this.LayerEditRange = new DevComponents.DotNetBar.ButtonItem();
            this.LayerDelRange = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.LayerTopBtn = new DevComponents.DotNetBar.ButtonItem();
            this.LayerUpBtn = new DevComponents.DotNetBar.ButtonItem();
            this.LayerDownBtn = new DevComponents.DotNetBar.ButtonItem();
            this.LayerBottomBtn = new DevComponents.DotNetBar.ButtonItem();
            this.LayerRegionStyleRbar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.LayerFrameColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.LayerFrameWide = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer30 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem16 = new DevComponents.DotNetBar.LabelItem();
            this.LayerFillColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer31 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem17 = new DevComponents.DotNetBar.LabelItem();
            this.LayerIsFill = new DevComponents.DotNetBar.SwitchButtonItem();
            this.LayerLineStyleRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer49 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer50 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem27 = new DevComponents.DotNetBar.LabelItem();
            this.LayerLineColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer51 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem28 = new DevComponents.DotNetBar.LabelItem();
            this.LayerLineWide = new DevComponents.DotNetBar.ComboBoxItem();
            this.LayerPointStyleRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer46 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer47 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem25 = new DevComponents.DotNetBar.LabelItem();
            this.LayerPointColor = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer48 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem26 = new DevComponents.DotNetBar.LabelItem();
            this.LayerPointSize = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonPanel3 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem18 = new DevComponents.DotNetBar.LabelItem();
            this.MapSwitchSnap = new DevComponents.DotNetBar.SwitchButtonItem();
            this.MapMeasureRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.MapDisUnitCmb = new DevComponents.DotNetBar.ComboBoxItem();
            this.MapDiseMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.MapAreaUnitCmb = new DevComponents.DotNetBar.ComboBoxItem();
            this.MapAreaMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.MapAngUnitCmb = new DevComponents.DotNetBar.ComboBoxItem();
            this.MapAngleMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.MapClearMeasure = new DevComponents.DotNetBar.ButtonItem();
            this.DataTIFFRBar = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.DataLayersCmb = new DevComponents.DotNetBar.ComboBoxItem();
            this.ToolRectifyBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolGridViewBtn = new DevComponents.DotNetBar.ButtonItem();
            this.DataLayerRBar = new DevComponents.DotNetBar.RibbonBar();
            this.ToolImagePyramid = new DevComponents.DotNetBar.ButtonItem();
            this.ToolRebuildIndex = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel4 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.QuerryAttributeTable = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.QuerrySQL = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar12 = new DevComponents.DotNetBar.RibbonBar();
            this.ToolAboutBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar18 = new DevComponents.DotNetBar.RibbonBar();
            this.MapLanguageType = new DevComponents.DotNetBar.ButtonItem();
            this.btnZHCN = new DevComponents.DotNetBar.ButtonItem();
            this.btnZHTW = new DevComponents.DotNetBar.ButtonItem();
            this.btnENUS = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar14 = new DevComponents.DotNetBar.RibbonBar();
            this.btnImgDownLoad = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.ToolImportData = new DevComponents.DotNetBar.ButtonItem();
            this.DataPostProcess = new DevComponents.DotNetBar.RibbonBar();
            this.btnDataPP = new DevComponents.DotNetBar.ButtonItem();
            this.DataConvertRBar = new DevComponents.DotNetBar.RibbonBar();
            this.ToolFormatConver = new DevComponents.DotNetBar.ButtonItem();
            this.ConvertKMLBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolDiJiConvetBtn = new DevComponents.DotNetBar.ButtonItem();
            this.StartDicRBar = new DevComponents.DotNetBar.RibbonBar();
            this.ToolMakeDictionary = new DevComponents.DotNetBar.ButtonItem();
            this.ToolExportMakeDictionary = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.btnNavTrack = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemExportLocus = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.ToolCreateNaviPoint = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar16 = new DevComponents.DotNetBar.RibbonBar();
            this.btnCoordTrans = new DevComponents.DotNetBar.ButtonItem();
            this.StartCoordSysRBar = new DevComponents.DotNetBar.RibbonBar();
            this.ToolMakeCoordProject = new DevComponents.DotNetBar.ButtonItem();
            this.ToolImportCoordProject = new DevComponents.DotNetBar.ButtonItem();
            this.ToolExportCoordProject = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel6 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar15 = new DevComponents.DotNetBar.RibbonBar();
            this.btnItemAddKML = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.txtDataTransSavePath = new System.Windows.Forms.TextBox();
            this.btnSetDataSavePath = new DevComponents.DotNetBar.ButtonX();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem1 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer39 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar10 = new DevComponents.DotNetBar.RibbonBar();
            this.btnAssignTasks = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.btnItemUserMana = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.cbxItemIPs = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.txtItemPort = new DevComponents.DotNetBar.TextBoxItem();
            this.btnItemOpenServer = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemCloseServer = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel8 = new DevComponents.DotNetBar.RibbonPanel();
            this.rbbGpsCollectInfo = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer54 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer55 = new DevComponents.DotNetBar.ItemContainer();
            this.labGPSTimeInfo = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer56 = new DevComponents.DotNetBar.ItemContainer();
            this.labGeoInfo = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer57 = new DevComponents.DotNetBar.ItemContainer();
            this.labGpsNodeInfo = new DevComponents.DotNetBar.LabelItem();
            this.rbbGpsCollectSatuse = new DevComponents.DotNetBar.RibbonBar();
            this.btnGpsCollectStart = new DevComponents.DotNetBar.ButtonItem();
            this.btnGpsCollectPause = new DevComponents.DotNetBar.ButtonItem();
            this.btnGpsCollectCancelVect = new DevComponents.DotNetBar.ButtonItem();
            this.btnGpsCollectOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnGpsCollectCancel = new DevComponents.DotNetBar.ButtonItem();
            this.rbbGpsCollectType = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer43 = new DevComponents.DotNetBar.ItemContainer();
            this.labGpsCollectType = new DevComponents.DotNetBar.LabelItem();
            this.cmbGpsCollectType = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer53 = new DevComponents.DotNetBar.ItemContainer();
            this.labGpsCollectSpace = new DevComponents.DotNetBar.LabelItem();
            this.cmbTimeSpace = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem37 = new DevComponents.Editors.ComboItem();
            this.comboItem38 = new DevComponents.Editors.ComboItem();
            this.comboItem39 = new DevComponents.Editors.ComboItem();
            this.comboItem40 = new DevComponents.Editors.ComboItem();
            this.comboItem41 = new DevComponents.Editors.ComboItem();
            this.rbbGpsCollectLayer = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.labGpsCollectLayer = new DevComponents.DotNetBar.LabelItem();
            this.cmbGpsCollectLayer = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonPanel9 = new DevComponents.DotNetBar.RibbonPanel();
            this.rbbGPSSet = new DevComponents.DotNetBar.RibbonBar();
            this.btnGPSSet = new DevComponents.DotNetBar.ButtonItem();
            this.rbbGPSNaviInfo = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer42 = new DevComponents.DotNetBar.ItemContainer();
            this.chbCurrentPosition = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer52 = new DevComponents.DotNetBar.ItemContainer();
            this.chbGPSCenter = new DevComponents.DotNetBar.CheckBoxItem();
            this.itcNavi5 = new DevComponents.DotNetBar.ItemContainer();
            this.chbNaviInfo = new DevComponents.DotNetBar.CheckBoxItem();
            this.chbNaviCoordInfo = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbbNaviType = new DevComponents.DotNetBar.RibbonBar();
            this.itcNavi1 = new DevComponents.DotNetBar.ItemContainer();
            this.itcNavi2 = new DevComponents.DotNetBar.ItemContainer();
            this.itcNavi3 = new DevComponents.DotNetBar.ItemContainer();
            this.labNaviLon = new DevComponents.DotNetBar.LabelItem();
            this.txtNaviLon = new DevComponents.DotNetBar.TextBoxItem();
            this.itcNavi4 = new DevComponents.DotNetBar.ItemContainer();
            this.labNaviLat = new DevComponents.DotNetBar.LabelItem();
            this.txtNaviLat = new DevComponents.DotNetBar.TextBoxItem();
            this.btnInputNavi = new DevComponents.DotNetBar.ButtonItem();
            this.btnNaviCancel = new DevComponents.DotNetBar.ButtonItem();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.FileNewProject = new DevComponents.DotNetBar.ButtonItem();
            this.FileOpenProject = new DevComponents.DotNetBar.ButtonItem();
            this.FileSaveProject = new DevComponents.DotNetBar.ButtonItem();
            this.FileSaveAsProject = new DevComponents.DotNetBar.ButtonItem();
            this.FileCloseProject = new DevComponents.DotNetBar.ButtonItem();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.FileRecentBtn0 = new DevComponents.DotNetBar.ButtonItem();
            this.FileRecentBtn1 = new DevComponents.DotNetBar.ButtonItem();
            this.FileRecentBtn2 = new DevComponents.DotNetBar.ButtonItem();
            this.FileRecentBtn3 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.FileExitBtn = new DevComponents.DotNetBar.ButtonItem();
            this.StartRibtab = new DevComponents.DotNetBar.RibbonTabItem();
            this.MapRibtab = new DevComponents.DotNetBar.RibbonTabItem();
            this.EditRibtab = new DevComponents.DotNetBar.RibbonTabItem();
            this.LayerRibtab = new DevComponents.DotNetBar.RibbonTabItem();
            this.QuerryRti = new DevComponents.DotNetBar.RibbonTabItem();
            this.ToolRibtab = new DevComponents.DotNetBar.RibbonTabItem();
            this.rbnTabItemRealTime = new DevComponents.DotNetBar.RibbonTabItem();
            this.rbtGPS = new DevComponents.DotNetBar.RibbonTabItem();
            this.rbtGPSNavi = new DevComponents.DotNetBar.RibbonTabItem();
            this.comboItem31 = new DevComponents.Editors.ComboItem();
            this.comboItem32 = new DevComponents.Editors.ComboItem();
            this.comboItem33 = new DevComponents.Editors.ComboItem();
            this.comboItem34 = new DevComponents.Editors.ComboItem();
            this.comboItem35 = new DevComponents.Editors.ComboItem();
            this.comboItem36 = new DevComponents.Editors.ComboItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer33 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem19 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem4 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer35 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem20 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem5 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem21 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem6 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem22 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem7 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.mainStyleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.comboItem29 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem23 = new DevComponents.Editors.ComboItem();
            this.comboItem24 = new DevComponents.Editors.ComboItem();
            this.comboItem25 = new DevComponents.Editors.ComboItem();
            this.comboItem26 = new DevComponents.Editors.ComboItem();
            this.comboItem27 = new DevComponents.Editors.ComboItem();
            this.comboItem28 = new DevComponents.Editors.ComboItem();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle7 = new DevComponents.DotNetBar.ElementStyle();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.ProjectContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RightNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.RightOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.RightSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.RightSaveSaProject = new System.Windows.Forms.ToolStripMenuItem();
            this.RightCloseProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RightAddLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.RightCloseLayers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.导入投影ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RightProjectProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.LayerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RightCopyLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.RigheRemoveLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.RightAttributeTable = new System.Windows.Forms.ToolStripMenuItem();
            this.RightRebuildIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.RightZoomToLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.导入投影ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出投影ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.RrightLayerProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.buttonItem63 = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labCoordsInfo = new DevComponents.DotNetBar.LabelX();
            this.labNaviInof = new DevComponents.DotNetBar.LabelX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.ToolsSelectBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsRSelectBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsZoomInBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsZoomOutBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsFreeZoomBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsPanBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsEnterViewBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolAttributeBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ToolsRefreshBtn = new DevComponents.DotNetBar.ButtonItem();
            this.mainMV = new JalvoVik.Objects.MapView();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandablePanelUser = new DevComponents.DotNetBar.ExpandablePanel();
            this.btnXUpdateLst = new DevComponents.DotNetBar.ButtonX();
            this.advListUser = new Resco.Controls.AdvancedList.AdvancedList();
            this.rowTemplateSelect = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCell1 = new Resco.Controls.AdvancedList.TextCell();
            this.buttonCell1 = new Resco.Controls.AdvancedList.ButtonCell();
            this.buttonCell2 = new Resco.Controls.AdvancedList.ButtonCell();
            this.rowTemplateDefault = new Resco.Controls.AdvancedList.RowTemplate();
            this.textCell2 = new Resco.Controls.AdvancedList.TextCell();
            this.btnXLocus = new DevComponents.DotNetBar.ButtonX();
            this.webBrowserGE = new System.Windows.Forms.WebBrowser();
            this.superTabItemRT = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.layoutView1 = new JalvoVik.Objects.LayoutView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.expandablePanel5 = new DevComponents.DotNetBar.ExpandablePanel();
            this.ucLayoutPaper2 = new UCLayoutPaper();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.ucMappingScale2 = new UCMappingScale();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.ucLegend2 = new UCLegend();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.ucCompass2 = new UCCompass();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.ucMappintTitle2 = new UCMappintTitle();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItemZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemZoomout = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemZoomfree = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPan = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFullMap = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditMapElt = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayoutZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayoutZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.btnLayoutPan = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRefrush = new DevComponents.DotNetBar.ButtonItem();
            this.superTabItemMapping = new DevComponents.DotNetBar.SuperTabItem();
            this.ribbonBar20 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer44 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer45 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.sss = new DevComponents.DotNetBar.RibbonBar();
            this.colorPickerDropDown1 = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.ribbonBar26 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar19 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar23 = new DevComponents.DotNetBar.RibbonBar();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.prgStatus = new System.Windows.Forms.ProgressBar();
            this.cmbCurScale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.comboItem13 = new DevComponents.Editors.ComboItem();
            this.comboItem14 = new DevComponents.Editors.ComboItem();
            this.comboItem30 = new DevComponents.Editors.ComboItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtCenterPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCurPoint = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.MapRectifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MapRectifyInput = new System.Windows.Forms.ToolStripMenuItem();
            this.MapRectifyCtrUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRefrushUser = new System.Windows.Forms.Timer(this.components);
            this.mainProject = new JalvoVik.Objects.Project();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.timerGPS = new System.Windows.Forms.Timer(this.components);
            this.dotNetBarManager2 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite12 = new DevComponents.DotNetBar.DockSite();
            this.dockSite9 = new DevComponents.DotNetBar.DockSite();
            this.dockSite10 = new DevComponents.DotNetBar.DockSite();
            this.dockSite16 = new DevComponents.DotNetBar.DockSite();
            this.dockSite13 = new DevComponents.DotNetBar.DockSite();
            this.dockSite14 = new DevComponents.DotNetBar.DockSite();
            this.dockSite15 = new DevComponents.DotNetBar.DockSite();
            this.dockSite11 = new DevComponents.DotNetBar.DockSite();
            this.ucLayoutPaper1 = new UCLayoutPaper();
            this.ucMappingScale1 = new UCMappingScale();
            this.ucLegend1 = new UCLegend();
            this.ucCompass1 = new UCCompass();
            this.ucMappintTitle1 = new UCMappintTitle();
            this.MainMenu.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel5.SuspendLayout();
            this.ribbonPanel7.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonPanel4.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel6.SuspendLayout();
            this.ribbonBar11.SuspendLayout();
            this.ribbonPanel8.SuspendLayout();
            this.ribbonPanel9.SuspendLayout();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.ProjectContextMenu.SuspendLayout();
            this.LayerContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.expandablePanelUser.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.expandablePanel5.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.expandablePanel3.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.MapRectifyMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            this.MainMenu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MainMenu.CaptionVisible = true;
            this.MainMenu.Controls.Add(this.ribbonPanel1);
            this.MainMenu.Controls.Add(this.ribbonPanel5);
            this.MainMenu.Controls.Add(this.ribbonPanel7);
            this.MainMenu.Controls.Add(this.ribbonPanel3);
            this.MainMenu.Controls.Add(this.ribbonPanel4);
            this.MainMenu.Controls.Add(this.ribbonPanel2);
            this.MainMenu.Controls.Add(this.ribbonPanel6);
            this.MainMenu.Controls.Add(this.ribbonPanel8);
            this.MainMenu.Controls.Add(this.ribbonPanel9);
            resources.ApplyResources(this.MainMenu, "MainMenu");
            this.MainMenu.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.MainMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.StartRibtab,
            this.MapRibtab,
            this.EditRibtab,
            this.LayerRibtab,
            this.QuerryRti,
            this.ToolRibtab,
            this.rbnTabItemRealTime,
            this.rbtGPS,
            this.rbtGPSNavi});
            this.MainMenu.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.MainMenu.SystemText.MaximizeRibbonText = resources.GetString("MainMenu.SystemText.MaximizeRibbonText");
            this.MainMenu.SystemText.MinimizeRibbonText = resources.GetString("MainMenu.SystemText.MinimizeRibbonText");
            this.MainMenu.SystemText.QatAddItemText = resources.GetString("MainMenu.SystemText.QatAddItemText");
            this.MainMenu.SystemText.QatCustomizeMenuLabel = resources.GetString("MainMenu.SystemText.QatCustomizeMenuLabel");
            this.MainMenu.SystemText.QatCustomizeText = resources.GetString("MainMenu.SystemText.QatCustomizeText");
            this.MainMenu.SystemText.QatDialogAddButton = resources.GetString("MainMenu.SystemText.QatDialogAddButton");
            this.MainMenu.SystemText.QatDialogCancelButton = resources.GetString("MainMenu.SystemText.QatDialogCancelButton");
            this.MainMenu.SystemText.QatDialogCaption = resources.GetString("MainMenu.SystemText.QatDialogCaption");
            this.MainMenu.SystemText.QatDialogCategoriesLabel = resources.GetString("MainMenu.SystemText.QatDialogCategoriesLabel");
            this.MainMenu.SystemText.QatDialogOkButton = resources.GetString("MainMenu.SystemText.QatDialogOkButton");
            this.MainMenu.SystemText.QatDialogPlacementCheckbox = resources.GetString("MainMenu.SystemText.QatDialogPlacementCheckbox");
            this.MainMenu.SystemText.QatDialogRemoveButton = resources.GetString("MainMenu.SystemText.QatDialogRemoveButton");
            this.MainMenu.SystemText.QatPlaceAboveRibbonText = resources.GetString("MainMenu.SystemText.QatPlaceAboveRibbonText");
            this.MainMenu.SystemText.QatPlaceBelowRibbonText = resources.GetString("MainMenu.SystemText.QatPlaceBelowRibbonText");
            this.MainMenu.SystemText.QatRemoveItemText = resources.GetString("MainMenu.SystemText.QatRemoveItemText");
            this.MainMenu.TabGroupHeight = 14;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar13);
            this.ribbonPanel1.Controls.Add(this.StartLayerRBar);
            this.ribbonPanel1.Controls.Add(this.StartProjectRBar);
            resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // 
            // 
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar13
            // 
            this.ribbonBar13.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar13.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar13, "ribbonBar13");
            // 
            // 
            // 
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemPrint});
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.ribbonBar13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar13.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnItemPrint
            // 
            this.btnItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnItemPrint.Image")));
            this.btnItemPrint.Name = "btnItemPrint";
            this.btnItemPrint.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnItemPrint, "btnItemPrint");
            this.btnItemPrint.Click += new System.EventHandler(this.btnItemPrint_Click);
            // 
            // StartLayerRBar
            // 
            this.StartLayerRBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.StartLayerRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.StartLayerRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.StartLayerRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.StartLayerRBar, "StartLayerRBar");
            // 
            // 
            // 
            this.StartLayerRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.StartNewLayer,
            this.StartOpenLayers,
            this.StartCopyLayer,
            this.StartDeleteLayer,
            this.StartCloseLayers});
            this.StartLayerRBar.Name = "StartLayerRBar";
            this.StartLayerRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.StartLayerRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.StartLayerRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // StartNewLayer
            // 
            this.StartNewLayer.Image = ((System.Drawing.Image)(resources.GetObject("StartNewLayer.Image")));
            this.StartNewLayer.Name = "StartNewLayer";
            this.StartNewLayer.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartNewLayer, "StartNewLayer");
            this.StartNewLayer.Click += new System.EventHandler(this.StartNewLayer_Click);
            // 
            // StartOpenLayers
            // 
            this.StartOpenLayers.Image = ((System.Drawing.Image)(resources.GetObject("StartOpenLayers.Image")));
            this.StartOpenLayers.Name = "StartOpenLayers";
            this.StartOpenLayers.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartOpenLayers, "StartOpenLayers");
            this.StartOpenLayers.Click += new System.EventHandler(this.StartOpenLayers_Click);
            // 
            // StartCopyLayer
            // 
            this.StartCopyLayer.Image = ((System.Drawing.Image)(resources.GetObject("StartCopyLayer.Image")));
            this.StartCopyLayer.Name = "StartCopyLayer";
            this.StartCopyLayer.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartCopyLayer, "StartCopyLayer");
            this.StartCopyLayer.Visible = false;
            this.StartCopyLayer.Click += new System.EventHandler(this.StartCopyLayer_Click);
            // 
            // StartDeleteLayer
            // 
            this.StartDeleteLayer.Image = ((System.Drawing.Image)(resources.GetObject("StartDeleteLayer.Image")));
            this.StartDeleteLayer.Name = "StartDeleteLayer";
            this.StartDeleteLayer.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartDeleteLayer, "StartDeleteLayer");
            this.StartDeleteLayer.Click += new System.EventHandler(this.StartDeleteLayer_Click);
            // 
            // StartCloseLayers
            // 
            this.StartCloseLayers.Image = ((System.Drawing.Image)(resources.GetObject("StartCloseLayers.Image")));
            this.StartCloseLayers.Name = "StartCloseLayers";
            this.StartCloseLayers.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartCloseLayers, "StartCloseLayers");
            this.StartCloseLayers.Click += new System.EventHandler(this.StartCloseLayers_Click);
            // 
            // StartProjectRBar
            // 
            this.StartProjectRBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.StartProjectRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.StartProjectRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.StartProjectRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.StartProjectRBar, "StartProjectRBar");
            // 
            // 
            // 
            this.StartProjectRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.StartNewProject,
            this.StartOpenProject,
            this.StartCloseProject,
            this.StartSaveProject});
            this.StartProjectRBar.Name = "StartProjectRBar";
            this.StartProjectRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.StartProjectRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.StartProjectRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // StartNewProject
            // 
            this.StartNewProject.FixedSize = new System.Drawing.Size(50, 0);
            this.StartNewProject.Image = ((System.Drawing.Image)(resources.GetObject("StartNewProject.Image")));
            this.StartNewProject.Name = "StartNewProject";
            this.StartNewProject.PopupType = DevComponents.DotNetBar.ePopupType.Form;
            this.StartNewProject.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.StartNewProject, "StartNewProject");
            this.StartNewProject.Click += new System.EventHandler(this.StartNewProject_Click);
            // 
            // StartOpenProject
            // 
            this.StartOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("StartOpenProject.Image")));
            this.StartOpenProject.Name = "StartOpenProject";
            this.StartOpenProject.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartOpenProject, "StartOpenProject");
            this.StartOpenProject.Click += new System.EventHandler(this.StartOpenProject_Click);
            // 
            // StartCloseProject
            // 
            this.StartCloseProject.Image = ((System.Drawing.Image)(resources.GetObject("StartCloseProject.Image")));
            this.StartCloseProject.Name = "StartCloseProject";
            resources.ApplyResources(this.StartCloseProject, "StartCloseProject");
            this.StartCloseProject.Click += new System.EventHandler(this.StartCloseProject_Click);
            // 
            // StartSaveProject
            // 
            this.StartSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("StartSaveProject.Image")));
            this.StartSaveProject.Name = "StartSaveProject";
            this.StartSaveProject.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.StartSaveProject, "StartSaveProject");
            this.StartSaveProject.Click += new System.EventHandler(this.StartSaveProject_Click);
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel5.Controls.Add(this.EditTypeConvertRBar);
            this.ribbonPanel5.Controls.Add(this.EditGraphEditRBar);
            this.ribbonPanel5.Controls.Add(this.EditNodeRBar);
            this.ribbonPanel5.Controls.Add(this.EditEditRBar);
            this.ribbonPanel5.Controls.Add(this.EditDrawRBar);
            this.ribbonPanel5.Controls.Add(this.EditLayerRBar);
            resources.ApplyResources(this.ribbonPanel5, "ribbonPanel5");
            this.ribbonPanel5.Name = "ribbonPanel5";
            // 
            // 
            // 
            this.ribbonPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // EditTypeConvertRBar
            // 
            this.EditTypeConvertRBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.EditTypeConvertRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditTypeConvertRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditTypeConvertRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditTypeConvertRBar, "EditTypeConvertRBar");
            // 
            // 
            // 
            this.EditTypeConvertRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditTypeConverBtn});
            this.EditTypeConvertRBar.Name = "EditTypeConvertRBar";
            this.EditTypeConvertRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.EditTypeConvertRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditTypeConvertRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // EditTypeConverBtn
            // 
            this.EditTypeConverBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditTypeConverBtn.Image")));
            this.EditTypeConverBtn.Name = "EditTypeConverBtn";
            this.EditTypeConverBtn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditPToLBtn,
            this.EditPToRBtn,
            this.EditLToPBtn,
            this.EditLToRBtn,
            this.EditRToPBtn,
            this.EditRToLBtn});
            this.EditTypeConverBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditTypeConverBtn, "EditTypeConverBtn");
            this.EditTypeConverBtn.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.EditTypeConverBtn_PopupOpen);
            // 
            // EditPToLBtn
            // 
            this.EditPToLBtn.Name = "EditPToLBtn";
            resources.ApplyResources(this.EditPToLBtn, "EditPToLBtn");
            this.EditPToLBtn.Click += new System.EventHandler(this.EditPToLBtn_Click);
            // 
            // EditPToRBtn
            // 
            this.EditPToRBtn.Name = "EditPToRBtn";
            resources.ApplyResources(this.EditPToRBtn, "EditPToRBtn");
            this.EditPToRBtn.Click += new System.EventHandler(this.EditPToRBtn_Click);
            // 
            // EditLToPBtn
            // 
            this.EditLToPBtn.Name = "EditLToPBtn";
            resources.ApplyResources(this.EditLToPBtn, "EditLToPBtn");
            this.EditLToPBtn.Click += new System.EventHandler(this.EditLToPBtn_Click);
            // 
            // EditLToRBtn
            // 
            this.EditLToRBtn.Name = "EditLToRBtn";
            resources.ApplyResources(this.EditLToRBtn, "EditLToRBtn");
            this.EditLToRBtn.Click += new System.EventHandler(this.EditLToRBtn_Click);
            // 
            // EditRToPBtn
            // 
            this.EditRToPBtn.Name = "EditRToPBtn";
            resources.ApplyResources(this.EditRToPBtn, "EditRToPBtn");
            this.EditRToPBtn.Click += new System.EventHandler(this.EditRToPBtn_Click);
            // 
            // EditRToLBtn
            // 
            this.EditRToLBtn.Name = "EditRToLBtn";
            resources.ApplyResources(this.EditRToLBtn, "EditRToLBtn");
            this.EditRToLBtn.Click += new System.EventHandler(this.EditRToLBtn_Click);
            // 
            // EditGraphEditRBar
            // 
            this.EditGraphEditRBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.EditGraphEditRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditGraphEditRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditGraphEditRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditGraphEditRBar, "EditGraphEditRBar");
            // 
            // 
            // 
            this.EditGraphEditRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditUnionBtn,
            this.EditClipBtn,
            this.EditInIntersectBtn,
            this.EditSpltBtn});
            this.EditGraphEditRBar.Name = "EditGraphEditRBar";
            this.EditGraphEditRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.EditGraphEditRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditGraphEditRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // EditUnionBtn
            // 
            this.EditUnionBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditUnionBtn.Image")));
            this.EditUnionBtn.Name = "EditUnionBtn";
            this.EditUnionBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditUnionBtn, "EditUnionBtn");
            this.EditUnionBtn.Click += new System.EventHandler(this.EditUnionBtn_Click);
            // 
            // EditClipBtn
            // 
            this.EditClipBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditClipBtn.Image")));
            this.EditClipBtn.Name = "EditClipBtn";
            this.EditClipBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditClipBtn, "EditClipBtn");
            this.EditClipBtn.Click += new System.EventHandler(this.EditClipBtn_Click);
            // 
            // EditInIntersectBtn
            // 
            this.EditInIntersectBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditInIntersectBtn.Image")));
            this.EditInIntersectBtn.Name = "EditInIntersectBtn";
            this.EditInIntersectBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditInIntersectBtn, "EditInIntersectBtn");
            this.EditInIntersectBtn.Click += new System.EventHandler(this.EditInIntersectBtn_Click);
            // 
            // EditSpltBtn
            // 
            this.EditSpltBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditSpltBtn.Image")));
            this.EditSpltBtn.Name = "EditSpltBtn";
            this.EditSpltBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditSpltBtn, "EditSpltBtn");
            this.EditSpltBtn.Click += new System.EventHandler(this.EditSpltBtn_Click);
            // 
            // EditNodeRBar
            // 
            this.EditNodeRBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.EditNodeRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditNodeRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditNodeRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditNodeRBar, "EditNodeRBar");
            // 
            // 
            // 
            this.EditNodeRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditAddNoteBtn,
            this.EditDelNoteBtn,
            this.EditMoveNoteBtn});
            this.EditNodeRBar.Name = "EditNodeRBar";
            this.EditNodeRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.EditNodeRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.EditNodeRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // EditAddNoteBtn
            // 
            this.EditAddNoteBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditAddNoteBtn.Image")));
            this.EditAddNoteBtn.Name = "EditAddNoteBtn";
            this.EditAddNoteBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditAddNoteBtn, "EditAddNoteBtn");
            this.EditAddNoteBtn.Click += new System.EventHandler(this.EditAddNoteBtn_Click);
            // 
            // EditDelNoteBtn
            // 
            this.EditDelNoteBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditDelNoteBtn.Image")));
            this.EditDelNoteBtn.Name = "EditDelNoteBtn";
            this.EditDelNoteBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditDelNoteBtn, "EditDelNoteBtn");
            this.EditDelNoteBtn.Click += new System.EventHandler(this.EditDelNoteBtn_Click);
            // 
            // EditMoveNoteBtn
            // 
            this.EditMoveNoteBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditMoveNoteBtn.Image")));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
