/*
 * Declares the private instance fields of the partial class mainFrm. The class is a ComVisible
 * form derived from DotNetBar's Office2007RibbonForm. The fields cover ribbon tabs, panels and
 * bars with their buttons, combo boxes, color pickers and switches, plus docking sites and their
 * managers, a tree, tab controls, context menus, a WebBrowser, map and layout views, a project
 * object, two WinForms timers and a print dialog. No field has an initializer, so each holds its
 * type's default value until assigned. Because the class is partial, every declaration of mainFrm
 * shares these same fields on one instance. The InteropServices using supplies
 * ComVisibleAttribute, which WinForms requires of any object assigned to
 * WebBrowser.ObjectForScripting, so removing the attribute would break such use.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MilaVo
{
    [ComVisible(true)]
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// RibbonControl is the DotNetBar container that hosts ribbon tabs and their panels. Inside
        /// it, RibbonTabItem fields select RibbonPanel fields, and RibbonBar fields group items
        /// within a panel.
        /// </summary>
        private DevComponents.DotNetBar.RibbonControl MainMenu;
        /// <summary>
        /// Nine RibbonPanel fields, ribbonPanel1 through ribbonPanel9, are declared out of numeric
        /// order, starting here with 6. Declaration order has no effect on layout: each tab item's
        /// Panel property ties it to its panel.
        /// </summary>
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel6;
        private DevComponents.DotNetBar.RibbonBar ribbonBar11;
        /// <summary>
        /// A plain WinForms TextBox, unlike the DotNetBar TextBoxItem fields, is a Control in its
        /// own right. It is placed through a parent control's Controls collection rather than an
        /// item container's SubItems.
        /// </summary>
        private System.Windows.Forms.TextBox txtDataTransSavePath;
        /// <summary>
        /// ButtonX is a standalone DotNetBar control with its own Click event. The many ButtonItem
        /// fields are lightweight items that render only after being added to a host such as a
        /// RibbonBar, ItemContainer or ItemPanel.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnSetDataSavePath;
        /// <summary>
        /// ItemContainer arranges its sub-items in the one direction set by LayoutOrientation, and
        /// nesting containers of opposite orientation is how DotNetBar stacks label-and-input rows.
        /// The container numbers run from 1 to 57 but do not follow declaration order, so a suffix
        /// says nothing about position on screen.
        /// </summary>
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        /// <summary>
        /// LabelItem only displays text and takes no input. Many LabelItem fields in this list are
        /// declared directly before the ComboBoxItem, TextBoxItem, ColorPickerDropDown or
        /// SwitchButtonItem that follows them.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer39;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.ButtonItem btnAssignTasks;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonItem btnItemUserMana;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        /// <summary>
        /// ComboBoxItem is a ribbon-hosted combo box whose entries live in its Items collection.
        /// Its SelectedIndex is -1 while nothing is chosen, so code reading the selection has to
        /// handle that case before indexing.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cbxItemIPs;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        /// <summary>
        /// TextBoxItem exposes its content only as a string and by default does not restrict what
        /// is typed. Any numeric use of this text must cope with empty or non-numeric input.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem txtItemPort;
        private DevComponents.DotNetBar.ButtonItem btnItemOpenServer;
        private DevComponents.DotNetBar.ButtonItem btnItemCloseServer;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.ButtonItem ToolImportData;
        private DevComponents.DotNetBar.RibbonBar DataConvertRBar;
        private DevComponents.DotNetBar.ButtonItem ToolFormatConver;
        private DevComponents.DotNetBar.RibbonBar StartDicRBar;
        private DevComponents.DotNetBar.ButtonItem ToolMakeDictionary;
        private DevComponents.DotNetBar.ButtonItem ToolExportMakeDictionary;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem btnItemExportLocus;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem ToolCreateNaviPoint;
        private DevComponents.DotNetBar.RibbonBar StartCoordSysRBar;
        private DevComponents.DotNetBar.ButtonItem ToolMakeCoordProject;
        private DevComponents.DotNetBar.ButtonItem ToolImportCoordProject;
        private DevComponents.DotNetBar.ButtonItem ToolExportCoordProject;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel4;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonItem QuerryAttributeTable;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem QuerrySQL;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel7;
        private DevComponents.DotNetBar.RibbonBar LayerThemaRBar;
        private DevComponents.DotNetBar.ButtonItem LayerLableMap;
        private DevComponents.DotNetBar.ButtonItem LayerSingleMap;
        private DevComponents.DotNetBar.ButtonItem LayerRangeMap;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem LayerTopBtn;
        private DevComponents.DotNetBar.ButtonItem LayerUpBtn;
        private DevComponents.DotNetBar.ButtonItem LayerDownBtn;
        private DevComponents.DotNetBar.ButtonItem LayerBottomBtn;
        private DevComponents.DotNetBar.RibbonBar LayerRegionStyleRbar;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.LabelItem labelItem12;
        /// <summary>
        /// ColorPickerDropDown reports the chosen color through SelectedColor and raises
        /// SelectedColorChanged. Five of these pickers are declared, including colorPickerDropDown1
        /// further down, and each is an independent control: changing one leaves the others
        /// untouched.
        /// </summary>
        private DevComponents.DotNetBar.ColorPickerDropDown LayerFrameColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.LabelItem labelItem15;
        /// <summary>
        /// ComboBoxItem.Text is a string, so a width or size taken from LayerFrameWide,
        /// LayerLineWide or LayerPointSize must be parsed before it can be used as a number. That
        /// parse can fail on text that is not numeric.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem LayerFrameWide;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.ItemContainer itemContainer30;
        private DevComponents.DotNetBar.LabelItem labelItem16;
        private DevComponents.DotNetBar.ColorPickerDropDown LayerFillColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer31;
        private DevComponents.DotNetBar.LabelItem labelItem17;
        /// <summary>
        /// SwitchButtonItem holds an on/off state in its Value property and raises ValueChanged
        /// when it flips. LayerIsFill and MapSwitchSnap are the two switches declared.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem LayerIsFill;
        private DevComponents.DotNetBar.RibbonBar LayerLineStyleRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer49;
        private DevComponents.DotNetBar.ItemContainer itemContainer50;
        private DevComponents.DotNetBar.LabelItem labelItem27;
        private DevComponents.DotNetBar.ColorPickerDropDown LayerLineColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer51;
        private DevComponents.DotNetBar.LabelItem labelItem28;
        private DevComponents.DotNetBar.ComboBoxItem LayerLineWide;
        private DevComponents.DotNetBar.RibbonBar LayerPointStyleRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer46;
        private DevComponents.DotNetBar.ItemContainer itemContainer47;
        private DevComponents.DotNetBar.LabelItem labelItem25;
        private DevComponents.DotNetBar.ColorPickerDropDown LayerPointColor;
        private DevComponents.DotNetBar.ItemContainer itemContainer48;
        private DevComponents.DotNetBar.LabelItem labelItem26;
        private DevComponents.DotNetBar.ComboBoxItem LayerPointSize;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel5;
        /// <summary>
        /// A RibbonBar lays its items out within the height of its ribbon panel. The Edit-prefixed
        /// bars and buttons declared from here on are grouped only by that prefix in their names.
        /// </summary>
        private DevComponents.DotNetBar.RibbonBar EditTypeConvertRBar;
        private DevComponents.DotNetBar.ButtonItem EditTypeConverBtn;
        private DevComponents.DotNetBar.RibbonBar EditGraphEditRBar;
        private DevComponents.DotNetBar.ButtonItem EditUnionBtn;
        private DevComponents.DotNetBar.ButtonItem EditClipBtn;
        private DevComponents.DotNetBar.ButtonItem EditInIntersectBtn;
        private DevComponents.DotNetBar.ButtonItem EditSpltBtn;
        private DevComponents.DotNetBar.RibbonBar EditNodeRBar;
        private DevComponents.DotNetBar.ButtonItem EditAddNoteBtn;
        private DevComponents.DotNetBar.ButtonItem EditDelNoteBtn;
        private DevComponents.DotNetBar.ButtonItem EditMoveNoteBtn;
        private DevComponents.DotNetBar.RibbonBar EditEditRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ButtonItem EditMoveBtn;
        private DevComponents.DotNetBar.ButtonItem EditDelBtn;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ButtonItem EditCancelBtn;
        private DevComponents.DotNetBar.ButtonItem EditUnCancelBtn;
        private DevComponents.DotNetBar.RibbonBar EditDrawRBar;
        private DevComponents.DotNetBar.ButtonItem EditDrawBtn;
        private DevComponents.DotNetBar.RibbonBar EditLayerRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ButtonItem buttonItem82;
        private DevComponents.DotNetBar.ComboBoxItem EdiLayerListCmb;
        private DevComponents.DotNetBar.ButtonItem EditStartBtn;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ItemContainer itemContainer32;
        private DevComponents.DotNetBar.LabelItem labelItem18;
        private DevComponents.DotNetBar.SwitchButtonItem MapSwitchSnap;
        private DevComponents.DotNetBar.RibbonBar MapMeasureRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ComboBoxItem MapDisUnitCmb;
        private DevComponents.DotNetBar.ButtonItem MapDiseMeasure;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ComboBoxItem MapAreaUnitCmb;
        private DevComponents.DotNetBar.ButtonItem MapAreaMeasure;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.ComboBoxItem MapAngUnitCmb;
        private DevComponents.DotNetBar.ButtonItem MapAngleMeasure;
        private DevComponents.DotNetBar.ButtonItem MapClearMeasure;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar13;
        private DevComponents.DotNetBar.ButtonItem btnItemPrint;
        private DevComponents.DotNetBar.RibbonBar StartLayerRBar;
        private DevComponents.DotNetBar.ButtonItem StartNewLayer;
        private DevComponents.DotNetBar.ButtonItem StartOpenLayers;
        private DevComponents.DotNetBar.ButtonItem StartCopyLayer;
        private DevComponents.DotNetBar.ButtonItem StartDeleteLayer;
        private DevComponents.DotNetBar.ButtonItem StartCloseLayers;
        private DevComponents.DotNetBar.RibbonBar StartProjectRBar;
        private DevComponents.DotNetBar.ButtonItem StartNewProject;
        private DevComponents.DotNetBar.ButtonItem StartOpenProject;
        private DevComponents.DotNetBar.ButtonItem StartCloseProject;
        private DevComponents.DotNetBar.ButtonItem StartSaveProject;
        /// <summary>
        /// Office2007StartButton is the application button at the corner of a ribbon. Its menu is
        /// built from the items placed in its SubItems, which can include ItemContainer, ButtonItem
        /// and GalleryContainer items.
        /// </summary>
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        /// <summary>
        /// Nine RibbonTabItem fields are declared in total, including rbtGPS and rbtGPSNavi further
        /// down. Selecting a tab by index depends on the order tabs were added to the
        /// RibbonControl, not on the order they are declared here.
        /// </summary>
        private DevComponents.DotNetBar.RibbonTabItem StartRibtab;
        private DevComponents.DotNetBar.RibbonTabItem MapRibtab;
        private DevComponents.DotNetBar.RibbonTabItem EditRibtab;
        private DevComponents.DotNetBar.RibbonTabItem LayerRibtab;
        private DevComponents.DotNetBar.RibbonTabItem QuerryRti;
        private DevComponents.DotNetBar.RibbonTabItem ToolRibtab;
        private DevComponents.DotNetBar.RibbonTabItem rbnTabItemRealTime;
        private DevComponents.DotNetBar.ButtonItem LayerNewLabel;
        private DevComponents.DotNetBar.ButtonItem LayerEditTabel;
        private DevComponents.DotNetBar.ButtonItem LayerDelTabel;
        private DevComponents.DotNetBar.ButtonItem LayerNewUnique;
        private DevComponents.DotNetBar.ButtonItem LayerEditUnique;
        private DevComponents.DotNetBar.ButtonItem LayerDelUnique;
        private DevComponents.DotNetBar.ButtonItem LayerNewRange;
        private DevComponents.DotNetBar.ButtonItem LayerEditRange;
        private DevComponents.DotNetBar.ButtonItem LayerDelRange;
        private DevComponents.DotNetBar.ButtonItem EditPToLBtn;
        private DevComponents.DotNetBar.ButtonItem EditPToRBtn;
        private DevComponents.DotNetBar.ButtonItem EditLToPBtn;
        private DevComponents.DotNetBar.ButtonItem EditLToRBtn;
        private DevComponents.DotNetBar.ButtonItem EditRToPBtn;
        private DevComponents.DotNetBar.ButtonItem EditRToLBtn;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem FileNewProject;
        private DevComponents.DotNetBar.ButtonItem FileOpenProject;
        private DevComponents.DotNetBar.ButtonItem FileSaveProject;
        private DevComponents.DotNetBar.ButtonItem FileSaveAsProject;
        private DevComponents.DotNetBar.ButtonItem FileCloseProject;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        /// <summary>
        /// FileRecentBtn0 to FileRecentBtn3 are four fixed ButtonItem fields. Any code filling them
        /// from a list by index must stop after the fourth and blank or hide any left over when the
        /// list is shorter; for example, a two-entry list fills only 0 and 1.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem FileRecentBtn0;
        private DevComponents.DotNetBar.ButtonItem FileRecentBtn1;
        private DevComponents.DotNetBar.ButtonItem FileRecentBtn2;
        private DevComponents.DotNetBar.ButtonItem FileRecentBtn3;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem FileExitBtn;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.LabelItem labelItem13;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ItemContainer itemContainer33;
        private DevComponents.DotNetBar.ItemContainer itemContainer34;
        private DevComponents.DotNetBar.LabelItem labelItem19;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem4;
        private DevComponents.DotNetBar.ItemContainer itemContainer35;
        private DevComponents.DotNetBar.LabelItem labelItem20;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer36;
        private DevComponents.DotNetBar.ItemContainer itemContainer37;
        private DevComponents.DotNetBar.LabelItem labelItem21;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem6;
        private DevComponents.DotNetBar.ItemContainer itemContainer38;
        private DevComponents.DotNetBar.LabelItem labelItem22;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem7;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        /// <summary>
        /// StyleManager sets the ManagerStyle that DotNetBar controls on the form follow when their
        /// own style defers to it. Changing it therefore restyles ribbons, bars and buttons
        /// together.
        /// </summary>
        private DevComponents.DotNetBar.StyleManager mainStyleManager;
        /// <summary>
        /// IContainer is the container the WinForms designer pattern uses to collect components
        /// such as timers and context menus, so that disposing the container disposes them. A
        /// component not added to it is not released that way.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// DevComponents.Editors.ComboItem is one entry of a DotNetBar combo box. comboItem1
        /// through comboItem41 are declared out of numeric order, with comboItem29 before
        /// comboItem15 and comboItem30 after comboItem14, so the suffix tells nothing about which
        /// combo holds an entry or where it sits.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.Editors.ComboItem comboItem28;
        /// <summary>
        /// DotNetBarManager runs docking for a form: the bars it manages dock into DockSite
        /// controls placed along the edges. Two managers are declared, and eight DockSite fields
        /// are declared near each, dockSite1 to dockSite8 here and dockSite9 to dockSite16 with
        /// dotNetBarManager2.
        /// </summary>
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite3;
        /// <summary>
        /// In DotNetBar docking, a Bar shows DockContainerItem entries, and each DockContainerItem
        /// displays a PanelDockContainer as its content. Controls meant for a docked window
        /// therefore go inside the panel, not directly on the Bar.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        /// <summary>
        /// AdvTree is DotNetBar's tree control, and NodeConnector draws the lines linking its
        /// nodes. The seven ElementStyle fields define looks that nodes and cells refer to, so a
        /// node's appearance can change by editing or swapping a style without touching the node.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.ElementStyle elementStyle7;
        /// <summary>
        /// ContextMenuStrip is the WinForms pop-up menu. Three are declared, ProjectContextMenu,
        /// LayerContextMenu and MapRectifyMenu, each with its own ToolStripMenuItem and
        /// ToolStripSeparator entries. A menu appears only when assigned to a control's
        /// ContextMenuStrip property or opened with Show.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ProjectContextMenu;
        private System.Windows.Forms.ToolStripMenuItem RightNewProject;
        private System.Windows.Forms.ToolStripMenuItem RightOpenProject;
        private System.Windows.Forms.ToolStripMenuItem RightSaveProject;
        private System.Windows.Forms.ToolStripMenuItem RightSaveSaProject;
        private System.Windows.Forms.ToolStripMenuItem RightCloseProject;
        /// <summary>
        /// ToolStripSeparator only draws a dividing line and is not clickable, so it needs no
        /// handler.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem RightAddLayers;
        private System.Windows.Forms.ToolStripMenuItem RightCloseLayers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem RightProjectProperty;
        private System.Windows.Forms.ContextMenuStrip LayerContextMenu;
        private System.Windows.Forms.ToolStripMenuItem RightCopyLayer;
        private System.Windows.Forms.ToolStripMenuItem RigheRemoveLayer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem RightAttributeTable;
        private System.Windows.Forms.ToolStripMenuItem RightRebuildIndex;
        private System.Windows.Forms.ToolStripMenuItem RightZoomToLayer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// The three menu-item fields with non-ASCII names are ordinary fields, since C# accepts
        /// Unicode letters in identifiers. 导入投影ToolStripMenuItem1 and 导入投影ToolStripMenuItem are
        /// separate fields despite sharing a prefix.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 导入投影ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出投影ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem RrightLayerProperty;
        /// <summary>
        /// TabItem and TabControlPanel belong to DotNetBar's TabControl, while SuperTabItem and
        /// SuperTabControlPanel belong to SuperTabControl. The two families are not
        /// interchangeable, so each tab item must be paired with a panel of its own kind.
        /// </summary>
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem63;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        /// <summary>
        /// A SuperTabItem shows the SuperTabControlPanel set as its AttachedControl.
        /// superTabControl1 is the only SuperTabControl declared, and four SuperTabItem fields
        /// (superTabItem1, superTabItem2, superTabItemRT and superTabItemMapping) and four
        /// SuperTabControlPanel fields are declared.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        /// <summary>
        /// ExpandableSplitter resizes the control it is docked beside and can collapse it fully,
        /// while ExpandablePanel collapses to its title bar. Both let a region be hidden without
        /// removing it from the form.
        /// </summary>
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelUser;
        /// <summary>
        /// WebBrowser embeds the system's Internet Explorer engine and, like any control, must be
        /// used only from the UI thread. The loaded page's document is reliably available once
        /// DocumentCompleted has fired for it.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowserGE;
        private DevComponents.DotNetBar.SuperTabItem superTabItemRT;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        /// <summary>
        /// ItemPanel is a Control that lays out BaseItem children such as ButtonItem, so button
        /// items can appear outside a ribbon. itemPanel2 and itemPanel1 are each followed in this
        /// list by their own run of ButtonItem fields.
        /// </summary>
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        /// <summary>
        /// ButtonItem fields given AutoCheckOnClick and a shared OptionGroup act as mutually
        /// exclusive toggles. This is how DotNetBar keeps only one button of a set checked at a
        /// time; without it, each button's Checked state is independent.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItemZoomIn;
        private DevComponents.DotNetBar.ButtonItem buttonItemZoomout;
        private DevComponents.DotNetBar.ButtonItem buttonItemZoomfree;
        private DevComponents.DotNetBar.ButtonItem buttonItemPan;
        private DevComponents.DotNetBar.ButtonItem buttonItemFullMap;
        private DevComponents.DotNetBar.ButtonItem buttonItemRefrush;
        private DevComponents.DotNetBar.SuperTabItem superTabItemMapping;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ButtonItem ToolsSelectBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsRSelectBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsZoomInBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsZoomOutBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsFreeZoomBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsPanBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsEnterViewBtn;
        private DevComponents.DotNetBar.ButtonItem ToolsRefreshBtn;
        private JalvoVik.Objects.MapView mainMV;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private JalvoVik.Objects.LayoutView layoutView1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ButtonX btnXUpdateLst;
        /// <summary>
        /// Resco AdvancedList lays out each row from a RowTemplate made of cells. textCell1,
        /// buttonCell1 and buttonCell2 are declared after rowTemplateSelect, and textCell2 after
        /// rowTemplateDefault. The template a row uses decides which set of cells it shows.
        /// </summary>
        private Resco.Controls.AdvancedList.AdvancedList advListUser;
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateSelect;
        private Resco.Controls.AdvancedList.TextCell textCell1;
        private Resco.Controls.AdvancedList.ButtonCell buttonCell1;
        private Resco.Controls.AdvancedList.ButtonCell buttonCell2;
        private Resco.Controls.AdvancedList.RowTemplate rowTemplateDefault;
        private Resco.Controls.AdvancedList.TextCell textCell2;
        private DevComponents.DotNetBar.ButtonX btnXLocus;
        private DevComponents.DotNetBar.RibbonBar ribbonBar20;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ItemContainer itemContainer44;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer45;
        private DevComponents.DotNetBar.LabelItem labelItem11;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem1;
        private DevComponents.DotNetBar.RibbonBar sss;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar26;
        private DevComponents.DotNetBar.RibbonBar ribbonBar19;
        private DevComponents.DotNetBar.RibbonBar ribbonBar23;
        private DevComponents.DotNetBar.Bar bar1;
        /// <summary>
        /// ComboBoxEx derives from the WinForms ComboBox, so its Text can hold typed text that
        /// matches no entry in Items. A number read from cmbCurScale therefore has to be parsed and
        /// can fail on free input.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCurScale;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// TextBoxX is a DotNetBar subclass of the WinForms TextBox. Unlike TextBoxItem,
        /// txtCenterPoint and txtCurPoint are Controls, read and set through Text like any WinForms
        /// text box.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCenterPoint;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCurPoint;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ContextMenuStrip MapRectifyMenu;
        private System.Windows.Forms.ToolStripMenuItem MapRectifyInput;
        private System.Windows.Forms.ToolStripMenuItem MapRectifyCtrUndo;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread, and only while Enabled is true.
        /// Interval is in milliseconds and defaults to 100, and a slow Tick handler delays later
        /// ticks rather than overlapping them. Handlers may update controls directly but must stay
        /// short to keep the form responsive. timerGPS is the same kind of timer.
        /// </summary>
        private System.Windows.Forms.Timer timerRefrushUser;
        private JalvoVik.Objects.Project mainProject;
        /// <summary>
        /// PrintDialog only gathers printer settings and prints nothing itself. ShowDialog returns
        /// DialogResult.OK when the user accepts, and printing then happens through a
        /// PrintDocument, commonly the one assigned to the dialog's Document property.
        /// </summary>
        private System.Windows.Forms.PrintDialog printDialog1;
        /// <summary>
        /// UCMappintTitle, UCCompass, UCLegend, UCMappingScale and UCLayoutPaper are each declared
        /// twice, once with suffix 1 and once with suffix 2. The fields are separate, so unless
        /// both are set to the same object, a change made through one does not reach the other.
        /// </summary>
        private UCMappintTitle ucMappintTitle1;
        private UCCompass ucCompass1;
        private UCLegend ucLegend1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private UCMappingScale ucMappingScale1;
        private DevComponents.DotNetBar.ButtonItem btnEditMapElt;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private UCLayoutPaper ucLayoutPaper1;
        private DevComponents.DotNetBar.ButtonItem btnLayoutZoomIn;
        private DevComponents.DotNetBar.ButtonItem btnLayoutZoomOut;
        private DevComponents.DotNetBar.ButtonItem btnLayoutPan;
        private DevComponents.DotNetBar.RibbonBar ribbonBar15;
        private DevComponents.DotNetBar.ButtonItem btnItemAddKML;
        private DevComponents.DotNetBar.RibbonBar ribbonBar16;
        private DevComponents.DotNetBar.ButtonItem btnCoordTrans;
        private System.Windows.Forms.ToolStripMenuItem 导入投影ToolStripMenuItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar12;
        private DevComponents.DotNetBar.ButtonItem ToolAboutBtn;
        private DevComponents.DotNetBar.ButtonItem ConvertKMLBtn;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem30;
        private DevComponents.DotNetBar.RibbonBar ribbonBar14;
        private DevComponents.DotNetBar.ButtonItem btnImgDownLoad;
        private DevComponents.DotNetBar.RibbonBar ribbonBar18;
        /// <summary>
        /// MapLanguageType is a ButtonItem declared just before btnZHCN, btnZHTW and btnENUS. A
        /// ButtonItem shows the ButtonItems in its SubItems as a drop-down, the usual DotNetBar way
        /// to offer several choices under one button.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem MapLanguageType;
        private DevComponents.DotNetBar.ButtonItem btnZHCN;
        private DevComponents.DotNetBar.ButtonItem btnZHTW;
        private DevComponents.DotNetBar.ButtonItem btnENUS;
        private DevComponents.DotNetBar.RibbonBar DataTIFFRBar;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.LabelItem labelItem14;
        private DevComponents.DotNetBar.ComboBoxItem DataLayersCmb;
        private DevComponents.DotNetBar.ButtonItem ToolRectifyBtn;
        private DevComponents.DotNetBar.ButtonItem ToolGridViewBtn;
        private DevComponents.DotNetBar.RibbonBar DataLayerRBar;
        private DevComponents.DotNetBar.ButtonItem ToolImagePyramid;
        private DevComponents.DotNetBar.ButtonItem ToolRebuildIndex;
        private DevComponents.DotNetBar.ButtonItem btnNavTrack;
        /// <summary>
        /// ProgressBar.Value must stay between Minimum and Maximum (0 and 100 by default), or
        /// setting it throws ArgumentOutOfRangeException. A computed percentage has to be clamped
        /// first; for example, 105 must become 100 before assignment.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgStatus;
        private DevComponents.DotNetBar.RibbonBar DataPostProcess;
        private DevComponents.DotNetBar.ButtonItem btnDataPP;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel8;
        private DevComponents.DotNetBar.RibbonBar rbbGpsCollectSatuse;
        private DevComponents.DotNetBar.ButtonItem btnGpsCollectStart;
        private DevComponents.DotNetBar.ButtonItem btnGpsCollectPause;
        private DevComponents.DotNetBar.ButtonItem btnGpsCollectCancelVect;
        private DevComponents.DotNetBar.ButtonItem btnGpsCollectOK;
        private DevComponents.DotNetBar.ButtonItem btnGpsCollectCancel;
        private DevComponents.DotNetBar.RibbonBar rbbGpsCollectType;
        private DevComponents.DotNetBar.ItemContainer itemContainer43;
        private DevComponents.DotNetBar.LabelItem labGpsCollectType;
        private DevComponents.DotNetBar.ComboBoxItem cmbGpsCollectType;
        private DevComponents.DotNetBar.RibbonBar rbbGpsCollectLayer;
        private DevComponents.DotNetBar.ItemContainer itemContainer40;
        private DevComponents.DotNetBar.LabelItem labGpsCollectLayer;
        private DevComponents.DotNetBar.ComboBoxItem cmbGpsCollectLayer;
        private DevComponents.DotNetBar.RibbonTabItem rbtGPS;
        private DevComponents.DotNetBar.RibbonBar rbbGpsCollectInfo;
        private DevComponents.DotNetBar.ItemContainer itemContainer53;
        private DevComponents.DotNetBar.LabelItem labGpsCollectSpace;
        private System.Windows.Forms.Timer timerGPS;
        private DevComponents.Editors.ComboItem comboItem31;
        private DevComponents.Editors.ComboItem comboItem32;
        private DevComponents.Editors.ComboItem comboItem33;
        private DevComponents.Editors.ComboItem comboItem34;
        private DevComponents.Editors.ComboItem comboItem35;
        private DevComponents.Editors.ComboItem comboItem36;
        private DevComponents.DotNetBar.ComboBoxItem cmbTimeSpace;
        private DevComponents.Editors.ComboItem comboItem37;
        private DevComponents.Editors.ComboItem comboItem38;
        private DevComponents.Editors.ComboItem comboItem39;
        private DevComponents.Editors.ComboItem comboItem40;
        private DevComponents.Editors.ComboItem comboItem41;
        private DevComponents.DotNetBar.ItemContainer itemContainer54;
        private DevComponents.DotNetBar.ItemContainer itemContainer55;
        private DevComponents.DotNetBar.LabelItem labGPSTimeInfo;
        private DevComponents.DotNetBar.ItemContainer itemContainer56;
        private DevComponents.DotNetBar.LabelItem labGeoInfo;
        private DevComponents.DotNetBar.ItemContainer itemContainer57;
        private DevComponents.DotNetBar.LabelItem labGpsNodeInfo;
        private DevComponents.DotNetBar.ButtonItem ToolAttributeBtn;
        private UCLayoutPaper ucLayoutPaper2;
        private UCMappingScale ucMappingScale2;
        private UCLegend ucLegend2;
        private UCCompass ucCompass2;
        private UCMappintTitle ucMappintTitle2;
        private DevComponents.DotNetBar.DockSite dockSite10;
        private DevComponents.DotNetBar.DockSite dockSite9;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
        private DevComponents.DotNetBar.DockSite dockSite11;
        private DevComponents.DotNetBar.DockSite dockSite12;
        private DevComponents.DotNetBar.DockSite dockSite13;
        private DevComponents.DotNetBar.DockSite dockSite14;
        private DevComponents.DotNetBar.DockSite dockSite15;
        private DevComponents.DotNetBar.DockSite dockSite16;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager2;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel9;
        private DevComponents.DotNetBar.RibbonTabItem rbtGPSNavi;
        private DevComponents.DotNetBar.RibbonBar rbbNaviType;
        private DevComponents.DotNetBar.RibbonBar rbbGPSNaviInfo;
        private DevComponents.DotNetBar.ItemContainer itemContainer41;
        private DevComponents.DotNetBar.ItemContainer itemContainer42;
        /// <summary>
        /// CheckBoxItem keeps its state in Checked and raises CheckedChanged when that changes.
        /// chbCurrentPosition, chbGPSCenter, chbNaviInfo and chbNaviCoordInfo are the four
        /// declared.
        /// </summary>
        private DevComponents.DotNetBar.CheckBoxItem chbCurrentPosition;
        private DevComponents.DotNetBar.ItemContainer itemContainer52;
        private DevComponents.DotNetBar.CheckBoxItem chbGPSCenter;
        private DevComponents.DotNetBar.RibbonBar rbbGPSSet;
        private DevComponents.DotNetBar.ButtonItem btnGPSSet;
        private DevComponents.DotNetBar.ItemContainer itcNavi5;
        private DevComponents.DotNetBar.CheckBoxItem chbNaviInfo;
        private DevComponents.DotNetBar.CheckBoxItem chbNaviCoordInfo;
        private DevComponents.DotNetBar.ItemContainer itcNavi1;
        private DevComponents.DotNetBar.ItemContainer itcNavi2;
        private DevComponents.DotNetBar.ItemContainer itcNavi3;
        private DevComponents.DotNetBar.LabelItem labNaviLon;
        /// <summary>
        /// txtNaviLon and txtNaviLat are free-text TextBoxItems, so any numeric use must parse
        /// them, and that parse depends on culture. Under the invariant culture, double.TryParse
        /// reads 116,4 as 1164, treating the comma as a group separator. Under a culture that uses
        /// a comma as its decimal separator, the same text reads as 116.4.
        /// </summary>
        private DevComponents.DotNetBar.TextBoxItem txtNaviLon;
        private DevComponents.DotNetBar.ItemContainer itcNavi4;
        private DevComponents.DotNetBar.LabelItem labNaviLat;
        private DevComponents.DotNetBar.TextBoxItem txtNaviLat;
        private DevComponents.DotNetBar.ButtonItem btnInputNavi;
        private DevComponents.DotNetBar.ButtonItem btnNaviCancel;
        /// <summary>
        /// LabelX is a DotNetBar Control, unlike LabelItem, so labCoordsInfo and labNaviInof sit in
        /// a parent's Controls collection and are shown or hidden through Visible like any control.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labCoordsInfo;
        private DevComponents.DotNetBar.LabelX labNaviInof;
        private DevComponents.DotNetBar.ButtonItem ToolDiJiConvetBtn;
        /// <summary>
        /// _snapPoint is the only underscore-prefixed field. Because it has no initializer, its
        /// type, JalvoVik.Objects.Point2D, decides whether it starts as null (if it is a class) or
        /// as a zero-valued struct.
        /// </summary>
        private JalvoVik.Objects.Point2D _snapPoint;
        /// <summary>
        /// frmImageRectify and frmSqlQuerry are fields rather than locals. Whatever instance is
        /// stored in them outlives the method that stored it and can be checked or reused across
        /// calls.
        /// </summary>
        private FrmImageRectify frmImageRectify;
        private FrmSqlQuerry frmSqlQuerry;
    }
}
