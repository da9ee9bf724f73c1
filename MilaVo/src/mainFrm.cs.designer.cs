namespace MilaVo
{
    public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        private void InitializeComponentPart4()
        { 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrm));
            // 
            // FileSaveAsProject
            // 
            this.FileSaveAsProject.Click += new System.EventHandler(this.FileSaveAsProject_Click);
            resources.ApplyResources(this.FileSaveAsProject, "FileSaveAsProject");
            // 
            // FileCloseProject
            // 
            this.FileCloseProject.BeginGroup = true;
            this.FileCloseProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.FileCloseProject.Click += new System.EventHandler(this.StartCloseProject_Click);
            this.FileCloseProject.Image = ((System.Drawing.Image)(resources.GetObject("FileCloseProject.Image")));
            this.FileCloseProject.Name = "FileCloseProject";
            this.FileCloseProject.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.FileCloseProject, "FileCloseProject");
            // 
            // galleryContainer1
            // 
            this.galleryContainer1.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.galleryContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.galleryContainer1.EnableGalleryPopup = false;
            this.galleryContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.galleryContainer1.MinimumSize = new System.Drawing.Size(180, 240);
            this.galleryContainer1.MultiLine = false;
            this.galleryContainer1.Name = "galleryContainer1";
            this.galleryContainer1.PopupUsesStandardScrollbars = false;
            this.galleryContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.FileRecentBtn0,
            this.FileRecentBtn1,
            this.FileRecentBtn2,
            this.FileRecentBtn3});
            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem8.CanCustomize = false;
            this.labelItem8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            resources.ApplyResources(this.labelItem8, "labelItem8");
            // 
            // FileRecentBtn0
            // 
            this.FileRecentBtn0.Name = "FileRecentBtn0";
            resources.ApplyResources(this.FileRecentBtn0, "FileRecentBtn0");
            // 
            // FileRecentBtn1
            // 
            this.FileRecentBtn1.Name = "FileRecentBtn1";
            resources.ApplyResources(this.FileRecentBtn1, "FileRecentBtn1");
            // 
            // FileRecentBtn2
            // 
            this.FileRecentBtn2.Name = "FileRecentBtn2";
            resources.ApplyResources(this.FileRecentBtn2, "FileRecentBtn2");
            // 
            // FileRecentBtn3
            // 
            this.FileRecentBtn3.Name = "FileRecentBtn3";
            resources.ApplyResources(this.FileRecentBtn3, "FileRecentBtn3");
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.FileExitBtn});
            // 
            // FileExitBtn
            // 
            this.FileExitBtn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.FileExitBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.FileExitBtn.Image = ((System.Drawing.Image)(resources.GetObject("FileExitBtn.Image")));
            this.FileExitBtn.Name = "FileExitBtn";
            this.FileExitBtn.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.FileExitBtn, "FileExitBtn");
            this.FileExitBtn.Click += new System.EventHandler(this.FileExitBtn_Click);
            // 
            // StartRibtab
            // 
            this.StartRibtab.Checked = true;
            this.StartRibtab.Name = "StartRibtab";
            this.StartRibtab.Panel = this.ribbonPanel1;
            resources.ApplyResources(this.StartRibtab, "StartRibtab");
            // 
            // MapRibtab
            // 
            this.MapRibtab.Name = "MapRibtab";
            this.MapRibtab.Panel = this.ribbonPanel3;
            resources.ApplyResources(this.MapRibtab, "MapRibtab");
            // 
            // EditRibtab
            // 
            this.EditRibtab.Name = "EditRibtab";
            this.EditRibtab.Panel = this.ribbonPanel5;
            resources.ApplyResources(this.EditRibtab, "EditRibtab");
            // 
            // LayerRibtab
            // 
            this.LayerRibtab.Name = "LayerRibtab";
            this.LayerRibtab.Panel = this.ribbonPanel7;
            resources.ApplyResources(this.LayerRibtab, "LayerRibtab");
            // 
            // QuerryRti
            // 
            this.QuerryRti.Name = "QuerryRti";
            this.QuerryRti.Panel = this.ribbonPanel4;
            resources.ApplyResources(this.QuerryRti, "QuerryRti");
            // 
            // ToolRibtab
            // 
            this.ToolRibtab.Click += new System.EventHandler(this.DataRibtab_Click);
            this.ToolRibtab.Name = "ToolRibtab";
            this.ToolRibtab.Panel = this.ribbonPanel2;
            resources.ApplyResources(this.ToolRibtab, "ToolRibtab");
            // 
            // rbnTabItemRealTime
            // 
            this.rbnTabItemRealTime.Name = "rbnTabItemRealTime";
            this.rbnTabItemRealTime.Panel = this.ribbonPanel6;
            resources.ApplyResources(this.rbnTabItemRealTime, "rbnTabItemRealTime");
            // 
            // rbtGPS
            // 
            this.rbtGPS.Name = "rbtGPS";
            this.rbtGPS.Panel = this.ribbonPanel8;
            resources.ApplyResources(this.rbtGPS, "rbtGPS");
            // 
            // rbtGPSNavi
            // 
            this.rbtGPSNavi.Name = "rbtGPSNavi";
            this.rbtGPSNavi.Panel = this.ribbonPanel9;
            resources.ApplyResources(this.rbtGPSNavi, "rbtGPSNavi");
            // 
            // itemContainer23
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.Name = "itemContainer23";
            // 
            // itemContainer24
            // 
            this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer24.Name = "itemContainer24";
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            // 
            // itemContainer25
            // 
            this.itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer25.Name = "itemContainer25";
            // 
            // itemContainer33
            // 
            this.itemContainer33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer33.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer33.Name = "itemContainer33";
            this.itemContainer33.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer34,
            this.itemContainer35});
            this.itemContainer33.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer34
            // 
            this.itemContainer34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer34.Name = "itemContainer34";
            this.itemContainer34.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem19,
            this.textBoxItem4});
            // 
            // labelItem19
            // 
            this.labelItem19.Name = "labelItem19";
            resources.ApplyResources(this.labelItem19, "labelItem19");
            // 
            // textBoxItem4
            // 
            this.textBoxItem4.Enabled = false;
            this.textBoxItem4.Name = "textBoxItem4";
            resources.ApplyResources(this.textBoxItem4, "textBoxItem4");
            this.textBoxItem4.TextBoxWidth = 128;
            this.textBoxItem4.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer35
            // 
            this.itemContainer35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer35.Name = "itemContainer35";
            this.itemContainer35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem20,
            this.textBoxItem5});
            // 
            // labelItem20
            // 
            this.labelItem20.Name = "labelItem20";
            resources.ApplyResources(this.labelItem20, "labelItem20");
            // 
            // textBoxItem5
            // 
            this.textBoxItem5.Enabled = false;
            this.textBoxItem5.Name = "textBoxItem5";
            resources.ApplyResources(this.textBoxItem5, "textBoxItem5");
            this.textBoxItem5.TextBoxWidth = 128;
            this.textBoxItem5.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer36
            // 
            this.itemContainer36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer36.Name = "itemContainer36";
            this.itemContainer36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer37,
            this.itemContainer38});
            this.itemContainer36.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer37
            // 
            this.itemContainer37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer37.Name = "itemContainer37";
            this.itemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem21,
            this.textBoxItem6});
            // 
            // labelItem21
            // 
            this.labelItem21.Name = "labelItem21";
            resources.ApplyResources(this.labelItem21, "labelItem21");
            // 
            // textBoxItem6
            // 
            this.textBoxItem6.Enabled = false;
            this.textBoxItem6.Name = "textBoxItem6";
            resources.ApplyResources(this.textBoxItem6, "textBoxItem6");
            this.textBoxItem6.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer38
            // 
            this.itemContainer38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem22,
            this.textBoxItem7});
            // 
            // labelItem22
            // 
            this.labelItem22.Name = "labelItem22";
            resources.ApplyResources(this.labelItem22, "labelItem22");
            // 
            // textBoxItem7
            // 
            this.textBoxItem7.Enabled = false;
            this.textBoxItem7.Name = "textBoxItem7";
            resources.ApplyResources(this.textBoxItem7, "textBoxItem7");
            this.textBoxItem7.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // itemContainer19
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.Name = "itemContainer19";
            // 
            // itemContainer20
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.Name = "itemContainer20";
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            // 
            // itemContainer21
            // 
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.Name = "itemContainer21";
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            // 
            // mainStyleManager
            // 
            this.mainStyleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Windows7Blue;
            this.mainStyleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            resources.ApplyResources(this.dockSite4, "dockSite4");
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.bar2);
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            new DevComponents.DotNetBar.DocumentBarContainer(this.bar2, 181, 514)}, DevComponents.DotNetBar.eOrientation.Horizontal);
            resources.ApplyResources(this.dockSite1, "dockSite1");
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.TabStop = false;
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.AutoSyncBarCaption = true;
            this.bar2.CloseSingleTab = true;
            this.bar2.Controls.Add(this.panelDockContainer1);
            this.bar2.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1});
            this.bar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar2.Name = "bar2";
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.Controls.Add(this.advTree1);
            resources.ApplyResources(this.panelDockContainer1, "panelDockContainer1");
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree1, "advTree1");
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.elementStyle2);
            this.advTree1.Styles.Add(this.elementStyle3);
            this.advTree1.Styles.Add(this.elementStyle4);
            this.advTree1.Styles.Add(this.elementStyle5);
            this.advTree1.Styles.Add(this.elementStyle6);
            this.advTree1.Styles.Add(this.elementStyle7);
            this.advTree1.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeClick);
            this.advTree1.BeforeNodeDragStart += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTree1_BeforeNodeDragStart);
            this.advTree1.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTree1_AfterCheck);
            this.advTree1.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeDoubleClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Style = this.elementStyle1;
            resources.ApplyResources(this.node1, "node1");
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderBottomWidth = 1;
            this.elementStyle2.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle2.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderLeftWidth = 1;
            this.elementStyle2.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderRightWidth = 1;
            this.elementStyle2.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle2.BorderTopWidth = 1;
            this.elementStyle2.CornerDiameter = 4;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Description = "Blue";
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.PaddingBottom = 1;
            this.elementStyle2.PaddingLeft = 1;
            this.elementStyle2.PaddingRight = 1;
            this.elementStyle2.PaddingTop = 1;
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(247)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(168)))), ((int)(((byte)(228)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Description = "Blue";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(236)))), ((int)(((byte)(243)))));
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(187)))), ((int)(((byte)(210)))));
            this.elementStyle4.BackColorGradientAngle = 90;
            this.elementStyle4.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle4.BorderBottomWidth = 1;
            this.elementStyle4.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle4.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle4.BorderLeftWidth = 1;
            this.elementStyle4.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle4.BorderRightWidth = 1;
            this.elementStyle4.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle4.BorderTopWidth = 1;
            this.elementStyle4.CornerDiameter = 4;
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Description = "BlueMist";
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.PaddingBottom = 1;
            this.elementStyle4.PaddingLeft = 1;
            this.elementStyle4.PaddingRight = 1;
            this.elementStyle4.PaddingTop = 1;
            this.elementStyle4.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle5
            // 
            this.elementStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(248)))), ((int)(((byte)(224)))));
            this.elementStyle5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(231)))), ((int)(((byte)(146)))));
            this.elementStyle5.BackColorGradientAngle = 90;
            this.elementStyle5.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderBottomWidth = 1;
            this.elementStyle5.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle5.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderLeftWidth = 1;
            this.elementStyle5.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderRightWidth = 1;
            this.elementStyle5.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle5.BorderTopWidth = 1;
            this.elementStyle5.CornerDiameter = 4;
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Description = "Apple";
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.PaddingBottom = 1;
            this.elementStyle5.PaddingLeft = 1;
            this.elementStyle5.PaddingRight = 1;
            this.elementStyle5.PaddingTop = 1;
            this.elementStyle5.TextColor = System.Drawing.Color.Black;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(153)))), ((int)(((byte)(183)))));
            this.elementStyle6.BackColorGradientAngle = 90;
            this.elementStyle6.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderBottomWidth = 1;
            this.elementStyle6.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle6.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderLeftWidth = 1;
            this.elementStyle6.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderRightWidth = 1;
            this.elementStyle6.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle6.BorderTopWidth = 1;
            this.elementStyle6.CornerDiameter = 4;
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Description = "SilverMist";
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.PaddingBottom = 1;
            this.elementStyle6.PaddingLeft = 1;
            this.elementStyle6.PaddingRight = 1;
            this.elementStyle6.PaddingTop = 1;
            this.elementStyle6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(113)))));
            // 
            // elementStyle7
            // 
            this.elementStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(225)))), ((int)(((byte)(226)))));
            this.elementStyle7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(149)))), ((int)(((byte)(151)))));
            this.elementStyle7.BackColorGradientAngle = 90;
            this.elementStyle7.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderBottomWidth = 1;
            this.elementStyle7.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle7.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderLeftWidth = 1;
            this.elementStyle7.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderRightWidth = 1;
            this.elementStyle7.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle7.BorderTopWidth = 1;
            this.elementStyle7.CornerDiameter = 4;
            this.elementStyle7.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle7.Description = "Red";
            this.elementStyle7.Name = "elementStyle7";
            this.elementStyle7.PaddingBottom = 1;
            this.elementStyle7.PaddingLeft = 1;
            this.elementStyle7.PaddingRight = 1;
            this.elementStyle7.PaddingTop = 1;
            this.elementStyle7.TextColor = System.Drawing.Color.Black;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainer1;
            this.dockContainerItem1.Name = "dockContainerItem1";
            resources.ApplyResources(this.dockContainerItem1, "dockContainerItem1");
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            resources.ApplyResources(this.dockSite2, "dockSite2");
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite8, "dockSite8");
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite5, "dockSite5");
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite6, "dockSite6");
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite7, "dockSite7");
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            resources.ApplyResources(this.dockSite3, "dockSite3");
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.TabStop = false;
            // 
            // ProjectContextMenu
            // 
            this.ProjectContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RightNewProject,
            this.RightOpenProject,
            this.RightSaveProject,
            this.RightSaveSaProject,
            this.RightCloseProject,
            this.toolStripSeparator1,
            this.RightAddLayers,
            this.RightCloseLayers,
            this.toolStripSeparator2,
            this.导入投影ToolStripMenuItem,
            this.RightProjectProperty});
            this.ProjectContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.ProjectContextMenu, "ProjectContextMenu");
            // 
            // RightNewProject
            // 
            this.RightNewProject.Name = "RightNewProject";
            resources.ApplyResources(this.RightNewProject, "RightNewProject");
            this.RightNewProject.Click += new System.EventHandler(this.FileNewProject_Click);
            // 
            // RightOpenProject
            // 
            this.RightOpenProject.Name = "RightOpenProject";
            resources.ApplyResources(this.RightOpenProject, "RightOpenProject");
            this.RightOpenProject.Click += new System.EventHandler(this.FileOpenProject_Click);
            // 
            // RightSaveProject
            // 
            this.RightSaveProject.Name = "RightSaveProject";
            resources.ApplyResources(this.RightSaveProject, "RightSaveProject");
            this.RightSaveProject.Click += new System.EventHandler(this.FileSaveProject_Click);
            // 
            // RightSaveSaProject
            // 
            this.RightSaveSaProject.Name = "RightSaveSaProject";
            resources.ApplyResources(this.RightSaveSaProject, "RightSaveSaProject");
            this.RightSaveSaProject.Click += new System.EventHandler(this.FileSaveAsProject_Click);
            // 
            // RightCloseProject
            // 
            this.RightCloseProject.Name = "RightCloseProject";
            resources.ApplyResources(this.RightCloseProject, "RightCloseProject");
            this.RightCloseProject.Click += new System.EventHandler(this.FileCloseProject_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // RightAddLayers
            // 
            this.RightAddLayers.Name = "RightAddLayers";
            resources.ApplyResources(this.RightAddLayers, "RightAddLayers");
            this.RightAddLayers.Click += new System.EventHandler(this.StartOpenLayers_Click);
            // 
            // RightCloseLayers
            // 
            this.RightCloseLayers.Name = "RightCloseLayers";
            resources.ApplyResources(this.RightCloseLayers, "RightCloseLayers");
            this.RightCloseLayers.Click += new System.EventHandler(this.StartCloseLayers_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // 导入投影ToolStripMenuItem
            // 
            this.导入投影ToolStripMenuItem.Name = "导入投影ToolStripMenuItem";
            resources.ApplyResources(this.导入投影ToolStripMenuItem, "导入投影ToolStripMenuItem");
            this.导入投影ToolStripMenuItem.Click += new System.EventHandler(this.导入投影ToolStripMenuItem_Click);
            // 
            // RightProjectProperty
            // 
            this.RightProjectProperty.Name = "RightProjectProperty";
            resources.ApplyResources(this.RightProjectProperty, "RightProjectProperty");
            this.RightProjectProperty.Click += new System.EventHandler(this.RightProjectProperty_Click);
            // 
            // LayerContextMenu
            // 
            this.LayerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RightCopyLayer,
            this.RigheRemoveLayer,
            this.toolStripSeparator3,
            this.RightAttributeTable,
            this.RightRebuildIndex,
            this.RightZoomToLayer,
            this.toolStripMenuItem1,
            this.toolStripSeparator5,
            this.导入投影ToolStripMenuItem1,
            this.导出投影ToolStripMenuItem1,
            this.toolStripSeparator6,
            this.RrightLayerProperty});
            this.LayerContextMenu.Name = "LayerContextMenu";
            resources.ApplyResources(this.LayerContextMenu, "LayerContextMenu");
            // 
            // RightCopyLayer
            // 
            this.RightCopyLayer.Name = "RightCopyLayer";
            resources.ApplyResources(this.RightCopyLayer, "RightCopyLayer");
            this.RightCopyLayer.Click += new System.EventHandler(this.StartCopyLayer_Click);
            // 
            // RigheRemoveLayer
            // 
            this.RigheRemoveLayer.Name = "RigheRemoveLayer";
            resources.ApplyResources(this.RigheRemoveLayer, "RigheRemoveLayer");
            this.RigheRemoveLayer.Click += new System.EventHandler(this.StartDeleteLayer_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // RightAttributeTable
            // 
            this.RightAttributeTable.Name = "RightAttributeTable";
            resources.ApplyResources(this.RightAttributeTable, "RightAttributeTable");
            this.RightAttributeTable.Click += new System.EventHandler(this.QuerryAttributeTable_Click);
            // 
            // RightRebuildIndex
            // 
            this.RightRebuildIndex.Name = "RightRebuildIndex";
            resources.ApplyResources(this.RightRebuildIndex, "RightRebuildIndex");
            this.RightRebuildIndex.Click += new System.EventHandler(this.ToolRebuildIndex_Click);
            // 
            // RightZoomToLayer
            // 
            this.RightZoomToLayer.Name = "RightZoomToLayer";
            resources.ApplyResources(this.RightZoomToLayer, "RightZoomToLayer");
            this.RightZoomToLayer.Click += new System.EventHandler(this.RightZoomToLayer_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // 导入投影ToolStripMenuItem1
            // 
            this.导入投影ToolStripMenuItem1.Name = "导入投影ToolStripMenuItem1";
            resources.ApplyResources(this.导入投影ToolStripMenuItem1, "导入投影ToolStripMenuItem1");
            this.导入投影ToolStripMenuItem1.Click += new System.EventHandler(this.ToolImportCoordProject_Click);
            // 
            // 导出投影ToolStripMenuItem1
            // 
            this.导出投影ToolStripMenuItem1.Name = "导出投影ToolStripMenuItem1";
            resources.ApplyResources(this.导出投影ToolStripMenuItem1, "导出投影ToolStripMenuItem1");
            this.导出投影ToolStripMenuItem1.Click += new System.EventHandler(this.ToolExportCoordProject_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // RrightLayerProperty
            // 
            this.RrightLayerProperty.Name = "RrightLayerProperty";
            resources.ApplyResources(this.RrightLayerProperty, "RrightLayerProperty");
            this.RrightLayerProperty.Click += new System.EventHandler(this.RrightLayerProperty_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // buttonItem63
            // 
            this.buttonItem63.Name = "buttonItem63";
            this.buttonItem63.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.buttonItem63, "buttonItem63");
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(189)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            resources.ApplyResources(this.superTabItem1, "superTabItem1");
            // 
            // superTabControlPanel1
            // 
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel4);
            resources.ApplyResources(this.superTabControl1, "superTabControl1");
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem2,
            this.superTabItemMapping,
            this.superTabItemRT});
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.labCoordsInfo);
            this.superTabControlPanel2.Controls.Add(this.labNaviInof);
            this.superTabControlPanel2.Controls.Add(this.itemPanel1);
            this.superTabControlPanel2.Controls.Add(this.mainMV);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // labCoordsInfo
            // 
            this.labCoordsInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labCoordsInfo, "labCoordsInfo");
            this.labCoordsInfo.Name = "labCoordsInfo";
            // 
            // labNaviInof
            // 
            this.labNaviInof.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labNaviInof, "labNaviInof");
            this.labNaviInof.Name = "labNaviInof";
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanel1, "itemPanel1");
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolsSelectBtn,
            this.ToolsRSelectBtn,
            this.ToolsZoomInBtn,
            this.ToolsZoomOutBtn,
            this.ToolsFreeZoomBtn,
            this.ToolsPanBtn,
            this.ToolsEnterViewBtn,
            this.ToolAttributeBtn,
            this.ToolsRefreshBtn});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.Name = "itemPanel1";
            // 
            // ToolsSelectBtn
            // 
            this.ToolsSelectBtn.Click += new System.EventHandler(this.ToolsSelectBtn_Click);
            this.ToolsSelectBtn.Image = global::MilaVo.Properties.Resources.选择物体;
            this.ToolsSelectBtn.ImagePaddingHorizontal = 0;
            this.ToolsSelectBtn.ImagePaddingVertical = 16;
            this.ToolsSelectBtn.Name = "ToolsSelectBtn";
            resources.ApplyResources(this.ToolsSelectBtn, "ToolsSelectBtn");
            // 
            // ToolsRSelectBtn
            // 
            this.ToolsRSelectBtn.Click += new System.EventHandler(this.ToolsRSelectBtn_Click);
            this.ToolsRSelectBtn.Image = global::MilaVo.Properties.Resources.多边形选择;
            this.ToolsRSelectBtn.ImagePaddingVertical = 16;
            this.ToolsRSelectBtn.Name = "ToolsRSelectBtn";
            resources.ApplyResources(this.ToolsRSelectBtn, "ToolsRSelectBtn");
            // 
            // ToolsZoomInBtn
            // 
            this.ToolsZoomInBtn.Click += new System.EventHandler(this.ToolsZoomIn_Click);
            this.ToolsZoomInBtn.Image = global::MilaVo.Properties.Resources.放大;
            this.ToolsZoomInBtn.ImagePaddingVertical = 16;
            this.ToolsZoomInBtn.Name = "ToolsZoomInBtn";
            resources.ApplyResources(this.ToolsZoomInBtn, "ToolsZoomInBtn");
            // 
            // ToolsZoomOutBtn
            // 
            this.ToolsZoomOutBtn.Click += new System.EventHandler(this.ToolsZoomOutBtn_Click);
            this.ToolsZoomOutBtn.Image = global::MilaVo.Properties.Resources.缩小;
            this.ToolsZoomOutBtn.ImagePaddingVertical = 16;
            this.ToolsZoomOutBtn.Name = "ToolsZoomOutBtn";
            resources.ApplyResources(this.ToolsZoomOutBtn, "ToolsZoomOutBtn");
            // 
            // ToolsFreeZoomBtn
            // 
            this.ToolsFreeZoomBtn.Click += new System.EventHandler(this.ToolsFreeZoomBtn_Click);
            this.ToolsFreeZoomBtn.Image = global::MilaVo.Properties.Resources.自由缩放;
            this.ToolsFreeZoomBtn.ImagePaddingVertical = 16;
            this.ToolsFreeZoomBtn.Name = "ToolsFreeZoomBtn";
            resources.ApplyResources(this.ToolsFreeZoomBtn, "ToolsFreeZoomBtn");
            // 
            // ToolsPanBtn
            // 
            this.ToolsPanBtn.Click += new System.EventHandler(this.ToolsPanBtn_Click);
            this.ToolsPanBtn.Image = global::MilaVo.Properties.Resources.平移;
            this.ToolsPanBtn.ImagePaddingVertical = 16;
            this.ToolsPanBtn.Name = "ToolsPanBtn";
            resources.ApplyResources(this.ToolsPanBtn, "ToolsPanBtn");
            // 
            // ToolsEnterViewBtn
            // 
            this.ToolsEnterViewBtn.Click += new System.EventHandler(this.ToolsEnterViewBtn_Click);
            this.ToolsEnterViewBtn.Image = global::MilaVo.Properties.Resources.全屏显示;
            this.ToolsEnterViewBtn.ImagePaddingVertical = 16;
            this.ToolsEnterViewBtn.Name = "ToolsEnterViewBtn";
            resources.ApplyResources(this.ToolsEnterViewBtn, "ToolsEnterViewBtn");
            // 
            // ToolAttributeBtn
            // 
            this.ToolAttributeBtn.Click += new System.EventHandler(this.ToolAttributeBtn_Click);
            this.ToolAttributeBtn.Image = global::MilaVo.Properties.Resources.Attribute;
            this.ToolAttributeBtn.ImagePaddingVertical = 16;
            this.ToolAttributeBtn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ToolAttributeBtn.Name = "ToolAttributeBtn";
            resources.ApplyResources(this.ToolAttributeBtn, "ToolAttributeBtn");
            // 
            // ToolsRefreshBtn
            // 
            this.ToolsRefreshBtn.Click += new System.EventHandler(this.ToolsRefreshBtn_Click);
            this.ToolsRefreshBtn.Image = global::MilaVo.Properties.Resources.刷新;
            this.ToolsRefreshBtn.ImagePaddingVertical = 16;
            this.ToolsRefreshBtn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ToolsRefreshBtn.Name = "ToolsRefreshBtn";
            resources.ApplyResources(this.ToolsRefreshBtn, "ToolsRefreshBtn");
            // 
            // mainMV
            // 
            resources.ApplyResources(this.mainMV, "mainMV");
            this.mainMV.AppendSelectMode = false;
            this.mainMV.IsEnableSnap = false;
            this.mainMV.MapScale = 0;
            this.mainMV.Name = "mainMV";
            this.mainMV.Paint += new System.Windows.Forms.PaintEventHandler(this.mainMV_Paint);
            this.mainMV.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainMV_MouseDoubleClick);
            this.mainMV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainMV_MouseDown);
            this.mainMV.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainMV_MouseMove);
            this.mainMV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainMV_MouseUp);
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            resources.ApplyResources(this.superTabItem2, "superTabItem2");
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.expandableSplitter1);
            this.superTabControlPanel3.Controls.Add(this.webBrowserGE);
            this.superTabControlPanel3.Controls.Add(this.expandablePanelUser);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.superTabItemRT;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.AnimationTime = 80;
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            resources.ApplyResources(this.expandableSplitter1, "expandableSplitter1");
            this.expandableSplitter1.ExpandableControl = this.expandablePanelUser;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabStop = false;
            // 
            // expandablePanelUser
            // 
            this.expandablePanelUser.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanelUser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelUser.Controls.Add(this.btnXUpdateLst);
            this.expandablePanelUser.Controls.Add(this.advListUser);
            this.expandablePanelUser.Controls.Add(this.btnXLocus);
            resources.ApplyResources(this.expandablePanelUser, "expandablePanelUser");
            this.expandablePanelUser.ExpandButtonVisible = false;
            this.expandablePanelUser.Name = "expandablePanelUser";
            this.expandablePanelUser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelUser.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelUser.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanelUser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelUser.Style.GradientAngle = 90;
            this.expandablePanelUser.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelUser.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanelUser.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanelUser.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanelUser.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanelUser.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelUser.TitleStyle.GradientAngle = 90;
            // 
            // btnXUpdateLst
            // 
            this.btnXUpdateLst.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXUpdateLst.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnXUpdateLst, "btnXUpdateLst");
            this.btnXUpdateLst.Name = "btnXUpdateLst";
            this.btnXUpdateLst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXUpdateLst.Click += new System.EventHandler(this.btnUpdateLst_Click);
            // 
            // advListUser
            // 
            resources.ApplyResources(this.advListUser, "advListUser");
            this.advListUser.BackColor = System.Drawing.Color.White;
            this.advListUser.Border = false;
            this.advListUser.Name = "advListUser";
            this.advListUser.ScrollbarSmallChange = 15;
            this.advListUser.ScrollbarWidth = 12;
            this.advListUser.Templates.Add(this.rowTemplateSelect);
            this.advListUser.Templates.Add(this.rowTemplateDefault);
            this.advListUser.ButtonClick += new Resco.Controls.AdvancedList.ButtonEventHandler(this.advListUser_ButtonClick);
            // 
            // rowTemplateSelect
            // 
            this.rowTemplateSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rowTemplateSelect.CellTemplates.Add(this.textCell1);
            this.rowTemplateSelect.CellTemplates.Add(this.buttonCell1);
            this.rowTemplateSelect.CellTemplates.Add(this.buttonCell2);
            this.rowTemplateSelect.Height = 69;
            this.rowTemplateSelect.Name = "rowTemplateSelect";
            // 
            // textCell1
            // 
            this.textCell1.DesignName = "textCell1";
            this.textCell1.Location = new System.Drawing.Point(0, 0);
            this.textCell1.Size = new System.Drawing.Size(159, 67);
            resources.ApplyResources(this.textCell1, "textCell1");
            // 
            // buttonCell1
            // 
            this.buttonCell1.AutoTransparent = false;
            this.buttonCell1.DesignName = "buttonCell1";
            this.buttonCell1.Location = new System.Drawing.Point(174, 15);
            this.buttonCell1.Selectable = true;
            this.buttonCell1.Size = new System.Drawing.Size(58, 19);
            resources.ApplyResources(this.buttonCell1, "buttonCell1");
            this.buttonCell1.TouchMargin = 0;
            // 
            // buttonCell2
            // 
            this.buttonCell2.AutoTransparent = false;
            this.buttonCell2.DesignName = "buttonCell2";
            this.buttonCell2.Location = new System.Drawing.Point(174, 37);
            this.buttonCell2.Selectable = true;
            this.buttonCell2.Size = new System.Drawing.Size(58, 19);
            resources.ApplyResources(this.buttonCell2, "buttonCell2");
            this.buttonCell2.TouchMargin = 0;
            this.buttonCell2.Visible = false;
            // 
            // rowTemplateDefault
            // 
            this.rowTemplateDefault.CellTemplates.Add(this.textCell2);
            this.rowTemplateDefault.Height = 58;
            this.rowTemplateDefault.Name = "rowTemplateDefault";
            // 
            // textCell2
            // 
            this.textCell2.Alignment = Resco.Controls.AdvancedList.Alignment.MiddleCenter;
            this.textCell2.DesignName = "textCell2";
            this.textCell2.Location = new System.Drawing.Point(0, 0);
            this.textCell2.Size = new System.Drawing.Size(-1, 58);
            resources.ApplyResources(this.textCell2, "textCell2");
            // 
            // btnXLocus
            // 
            this.btnXLocus.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnXLocus.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnXLocus, "btnXLocus");
            this.btnXLocus.Name = "btnXLocus";
            this.btnXLocus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnXLocus.Click += new System.EventHandler(this.btnLocus_Click);
            // 
            // webBrowserGE
            // 
            resources.ApplyResources(this.webBrowserGE, "webBrowserGE");
            this.webBrowserGE.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserGE.Name = "webBrowserGE";
            this.webBrowserGE.ScriptErrorsSuppressed = true;
            this.webBrowserGE.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // superTabItemRT
            // 
            this.superTabItemRT.AttachedControl = this.superTabControlPanel3;
            this.superTabItemRT.GlobalItem = false;
            this.superTabItemRT.Name = "superTabItemRT";
            resources.ApplyResources(this.superTabItemRT, "superTabItemRT");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.panelEx1);
            this.superTabControlPanel4.Controls.Add(this.itemPanel2);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.superTabItemMapping;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.expandableSplitter2);
            this.panelEx1.Controls.Add(this.layoutView1);
            resources.ApplyResources(this.panelEx1, "panelEx1");
        }
	}
}
