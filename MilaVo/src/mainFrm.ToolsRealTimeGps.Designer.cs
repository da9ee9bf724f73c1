namespace MilaVo
{
	public partial class mainFrm : DevComponents.DotNetBar.Office2007RibbonForm
	{
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MilaVo.mainFrm));
			this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ToolImportData.Image = ((System.Drawing.Image)(resources.GetObject("ToolImportData.Image")));
			this.ToolImportData.Name = "ToolImportData";
			this.ToolImportData.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolImportData, "ToolImportData");
			this.ToolImportData.Click += new System.EventHandler(this.ToolImportData_Click);
			// 
			// DataPostProcess
			// 
			this.DataPostProcess.AutoOverflowEnabled = true;
			this.DataPostProcess.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataPostProcess.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataPostProcess.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.DataPostProcess, "DataPostProcess");
			this.DataPostProcess.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDataPP});
			this.DataPostProcess.Name = "DataPostProcess";
			this.DataPostProcess.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.DataPostProcess.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataPostProcess.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnDataPP
			// 
			this.btnDataPP.Image = ((System.Drawing.Image)(resources.GetObject("btnDataPP.Image")));
			this.btnDataPP.Name = "btnDataPP";
			this.btnDataPP.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnDataPP, "btnDataPP");
			this.btnDataPP.Click += new System.EventHandler(this.btnDataPP_Click);
			// 
			// DataConvertRBar
			// 
			this.DataConvertRBar.AutoOverflowEnabled = true;
			this.DataConvertRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataConvertRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataConvertRBar.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.DataConvertRBar, "DataConvertRBar");
			this.DataConvertRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolFormatConver,
            this.ConvertKMLBtn,
            this.ToolDiJiConvetBtn});
			this.DataConvertRBar.Name = "DataConvertRBar";
			this.DataConvertRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.DataConvertRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.DataConvertRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// ToolFormatConver
			// 
			this.ToolFormatConver.Image = ((System.Drawing.Image)(resources.GetObject("ToolFormatConver.Image")));
			this.ToolFormatConver.Name = "ToolFormatConver";
			this.ToolFormatConver.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolFormatConver, "ToolFormatConver");
			this.ToolFormatConver.Click += new System.EventHandler(this.ToolFormatConver_Click);
			// 
			// ConvertKMLBtn
			// 
			this.ConvertKMLBtn.Image = ((System.Drawing.Image)(resources.GetObject("ConvertKMLBtn.Image")));
			this.ConvertKMLBtn.Name = "ConvertKMLBtn";
			this.ConvertKMLBtn.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ConvertKMLBtn, "ConvertKMLBtn");
			this.ConvertKMLBtn.Click += new System.EventHandler(this.ConvertKMLBtn_Click);
			// 
			// ToolDiJiConvetBtn
			// 
			this.ToolDiJiConvetBtn.Image = ((System.Drawing.Image)(resources.GetObject("ToolDiJiConvetBtn.Image")));
			this.ToolDiJiConvetBtn.Name = "ToolDiJiConvetBtn";
			this.ToolDiJiConvetBtn.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolDiJiConvetBtn, "ToolDiJiConvetBtn");
			this.ToolDiJiConvetBtn.Visible = false;
			this.ToolDiJiConvetBtn.Click += new System.EventHandler(this.ToolDiJiConvetBtn_Click);
			// 
			// StartDicRBar
			// 
			this.StartDicRBar.AutoOverflowEnabled = true;
			this.StartDicRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartDicRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartDicRBar.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.StartDicRBar, "StartDicRBar");
			this.StartDicRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolMakeDictionary,
            this.ToolExportMakeDictionary});
			this.StartDicRBar.Name = "StartDicRBar";
			this.StartDicRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.StartDicRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartDicRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// ToolMakeDictionary
			// 
			this.ToolMakeDictionary.Image = ((System.Drawing.Image)(resources.GetObject("ToolMakeDictionary.Image")));
			this.ToolMakeDictionary.Name = "ToolMakeDictionary";
			this.ToolMakeDictionary.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolMakeDictionary, "ToolMakeDictionary");
			this.ToolMakeDictionary.Click += new System.EventHandler(this.ToolMakeDictionary_Click);
			// 
			// ToolExportMakeDictionary
			// 
			this.ToolExportMakeDictionary.Image = ((System.Drawing.Image)(resources.GetObject("ToolExportMakeDictionary.Image")));
			this.ToolExportMakeDictionary.Name = "ToolExportMakeDictionary";
			this.ToolExportMakeDictionary.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolExportMakeDictionary, "ToolExportMakeDictionary");
			this.ToolExportMakeDictionary.Click += new System.EventHandler(this.ToolExportMakeDictionary_Click);
			// 
			// ribbonBar6
			// 
			this.ribbonBar6.AutoOverflowEnabled = true;
			this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar6.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar6, "ribbonBar6");
			this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNavTrack,
            this.btnItemExportLocus});
			this.ribbonBar6.Name = "ribbonBar6";
			this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnNavTrack
			// 
			this.btnNavTrack.Image = ((System.Drawing.Image)(resources.GetObject("btnNavTrack.Image")));
			this.btnNavTrack.Name = "btnNavTrack";
			this.btnNavTrack.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnNavTrack, "btnNavTrack");
			this.btnNavTrack.Click += new System.EventHandler(this.btnNavTrack_Click);
			// 
			// btnItemExportLocus
			// 
			this.btnItemExportLocus.Image = ((System.Drawing.Image)(resources.GetObject("btnItemExportLocus.Image")));
			this.btnItemExportLocus.Name = "btnItemExportLocus";
			this.btnItemExportLocus.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnItemExportLocus, "btnItemExportLocus");
			this.btnItemExportLocus.Click += new System.EventHandler(this.btnItemExportLocus_Click);
			// 
			// ribbonBar2
			// 
			this.ribbonBar2.AutoOverflowEnabled = true;
			this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar2, "ribbonBar2");
			this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolCreateNaviPoint});
			this.ribbonBar2.Name = "ribbonBar2";
			this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// ToolCreateNaviPoint
			// 
			this.ToolCreateNaviPoint.Image = ((System.Drawing.Image)(resources.GetObject("ToolCreateNaviPoint.Image")));
			this.ToolCreateNaviPoint.Name = "ToolCreateNaviPoint";
			this.ToolCreateNaviPoint.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolCreateNaviPoint, "ToolCreateNaviPoint");
			this.ToolCreateNaviPoint.Click += new System.EventHandler(this.ToolCreateNaviPoint_Click);
			// 
			// ribbonBar16
			// 
			this.ribbonBar16.AutoOverflowEnabled = true;
			this.ribbonBar16.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar16.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar16, "ribbonBar16");
			this.ribbonBar16.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCoordTrans});
			this.ribbonBar16.Name = "ribbonBar16";
			this.ribbonBar16.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar16.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnCoordTrans
			// 
			this.btnCoordTrans.Image = ((System.Drawing.Image)(resources.GetObject("btnCoordTrans.Image")));
			this.btnCoordTrans.Name = "btnCoordTrans";
			this.btnCoordTrans.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnCoordTrans, "btnCoordTrans");
			this.btnCoordTrans.Click += new System.EventHandler(this.btnCoordTrans_Click);
			// 
			// StartCoordSysRBar
			// 
			this.StartCoordSysRBar.AutoOverflowEnabled = true;
			this.StartCoordSysRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartCoordSysRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartCoordSysRBar.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.StartCoordSysRBar, "StartCoordSysRBar");
			this.StartCoordSysRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolMakeCoordProject,
            this.ToolImportCoordProject,
            this.ToolExportCoordProject});
			this.StartCoordSysRBar.Name = "StartCoordSysRBar";
			this.StartCoordSysRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.StartCoordSysRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.StartCoordSysRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// ToolMakeCoordProject
			// 
			this.ToolMakeCoordProject.Image = ((System.Drawing.Image)(resources.GetObject("ToolMakeCoordProject.Image")));
			this.ToolMakeCoordProject.Name = "ToolMakeCoordProject";
			this.ToolMakeCoordProject.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolMakeCoordProject, "ToolMakeCoordProject");
			this.ToolMakeCoordProject.Click += new System.EventHandler(this.ToolMakeCoordProject_Click);
			// 
			// ToolImportCoordProject
			// 
			this.ToolImportCoordProject.Image = ((System.Drawing.Image)(resources.GetObject("ToolImportCoordProject.Image")));
			this.ToolImportCoordProject.Name = "ToolImportCoordProject";
			this.ToolImportCoordProject.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolImportCoordProject, "ToolImportCoordProject");
			this.ToolImportCoordProject.Click += new System.EventHandler(this.ToolImportCoordProject_Click);
			// 
			// ToolExportCoordProject
			// 
			this.ToolExportCoordProject.Image = ((System.Drawing.Image)(resources.GetObject("ToolExportCoordProject.Image")));
			this.ToolExportCoordProject.Name = "ToolExportCoordProject";
			this.ToolExportCoordProject.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.ToolExportCoordProject, "ToolExportCoordProject");
			this.ToolExportCoordProject.Click += new System.EventHandler(this.ToolExportCoordProject_Click);
			// 
			// ribbonPanel6
			// 
			this.ribbonPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonPanel6.Controls.Add(this.ribbonBar15);
			this.ribbonPanel6.Controls.Add(this.ribbonBar11);
			this.ribbonPanel6.Controls.Add(this.ribbonBar10);
			this.ribbonPanel6.Controls.Add(this.ribbonBar9);
			this.ribbonPanel6.Controls.Add(this.ribbonBar8);
			resources.ApplyResources(this.ribbonPanel6, "ribbonPanel6");
			this.ribbonPanel6.Name = "ribbonPanel6";
			this.ribbonPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// ribbonBar15
			// 
			this.ribbonBar15.AutoOverflowEnabled = true;
			this.ribbonBar15.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar15.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar15, "ribbonBar15");
			this.ribbonBar15.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemAddKML});
			this.ribbonBar15.Name = "ribbonBar15";
			this.ribbonBar15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar15.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnItemAddKML
			// 
			this.btnItemAddKML.Image = ((System.Drawing.Image)(resources.GetObject("btnItemAddKML.Image")));
			this.btnItemAddKML.Name = "btnItemAddKML";
			this.btnItemAddKML.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnItemAddKML, "btnItemAddKML");
			this.btnItemAddKML.Click += new System.EventHandler(this.btnItemAddKML_Click);
			// 
			// ribbonBar11
			// 
			this.ribbonBar11.AutoOverflowEnabled = true;
			this.ribbonBar11.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar11.ContainerControlProcessDialogKey = true;
			this.ribbonBar11.Controls.Add(this.txtDataTransSavePath);
			this.ribbonBar11.Controls.Add(this.btnSetDataSavePath);
			resources.ApplyResources(this.ribbonBar11, "ribbonBar11");
			this.ribbonBar11.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer8});
			this.ribbonBar11.Name = "ribbonBar11";
			this.ribbonBar11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar11.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// txtDataTransSavePath
			// 
			resources.ApplyResources(this.txtDataTransSavePath, "txtDataTransSavePath");
			this.txtDataTransSavePath.Name = "txtDataTransSavePath";
			this.txtDataTransSavePath.ReadOnly = true;
			// 
			// btnSetDataSavePath
			// 
			this.btnSetDataSavePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSetDataSavePath.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			resources.ApplyResources(this.btnSetDataSavePath, "btnSetDataSavePath");
			this.btnSetDataSavePath.Name = "btnSetDataSavePath";
			this.btnSetDataSavePath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSetDataSavePath.Click += new System.EventHandler(this.btnSetDataSavePath_Click);
			// 
			// itemContainer8
			// 
			this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer8.Name = "itemContainer8";
			this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer13,
            this.itemContainer39});
			this.itemContainer8.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// itemContainer13
			// 
			this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer13.Name = "itemContainer13";
			this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.textBoxItem1});
			// 
			// labelItem4
			// 
			this.labelItem4.Name = "labelItem4";
			resources.ApplyResources(this.labelItem4, "labelItem4");
			// 
			// textBoxItem1
			// 
			this.textBoxItem1.Name = "textBoxItem1";
			resources.ApplyResources(this.textBoxItem1, "textBoxItem1");
			this.textBoxItem1.TextBoxWidth = 250;
			this.textBoxItem1.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// itemContainer39
			// 
			this.itemContainer39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer39.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
			this.itemContainer39.Name = "itemContainer39";
			this.itemContainer39.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
			// 
			// buttonItem1
			// 
			this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
			this.buttonItem1.FontBold = true;
			this.buttonItem1.Name = "buttonItem1";
			resources.ApplyResources(this.buttonItem1, "buttonItem1");
			this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
			// 
			// ribbonBar10
			// 
			this.ribbonBar10.AutoOverflowEnabled = true;
			this.ribbonBar10.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar10.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar10, "ribbonBar10");
			this.ribbonBar10.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAssignTasks});
			this.ribbonBar10.Name = "ribbonBar10";
			this.ribbonBar10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar10.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnAssignTasks
			// 
			this.btnAssignTasks.Image = ((System.Drawing.Image)(resources.GetObject("btnAssignTasks.Image")));
			this.btnAssignTasks.Name = "btnAssignTasks";
			this.btnAssignTasks.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnAssignTasks, "btnAssignTasks");
			this.btnAssignTasks.Click += new System.EventHandler(this.btnAssignTasks_Click);
			// 
			// ribbonBar9
			// 
			this.ribbonBar9.AutoOverflowEnabled = true;
			this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar9.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar9, "ribbonBar9");
			this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItemUserMana});
			this.ribbonBar9.Name = "ribbonBar9";
			this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnItemUserMana
			// 
			this.btnItemUserMana.Image = ((System.Drawing.Image)(resources.GetObject("btnItemUserMana.Image")));
			this.btnItemUserMana.Name = "btnItemUserMana";
			this.btnItemUserMana.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnItemUserMana, "btnItemUserMana");
			this.btnItemUserMana.Click += new System.EventHandler(this.btnItemUserMana_Click);
			// 
			// ribbonBar8
			// 
			this.ribbonBar8.AutoOverflowEnabled = true;
			this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.ribbonBar8, "ribbonBar8");
			this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.btnItemOpenServer,
            this.btnItemCloseServer});
			this.ribbonBar8.Name = "ribbonBar8";
			this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer5
			// 
			this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer5.Name = "itemContainer5";
			this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6,
            this.itemContainer7});
			this.itemContainer5.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// itemContainer6
			// 
			this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer6.Name = "itemContainer6";
			this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.cbxItemIPs});
			// 
			// labelItem1
			// 
			this.labelItem1.Name = "labelItem1";
			resources.ApplyResources(this.labelItem1, "labelItem1");
			// 
			// cbxItemIPs
			// 
			this.cbxItemIPs.ComboWidth = 120;
			this.cbxItemIPs.DropDownHeight = 106;
			this.cbxItemIPs.Name = "cbxItemIPs";
			resources.ApplyResources(this.cbxItemIPs, "cbxItemIPs");
			// 
			// itemContainer7
			// 
			this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer7.Name = "itemContainer7";
			this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.txtItemPort});
			// 
			// labelItem3
			// 
			this.labelItem3.Name = "labelItem3";
			resources.ApplyResources(this.labelItem3, "labelItem3");
			// 
			// txtItemPort
			// 
			this.txtItemPort.Name = "txtItemPort";
			resources.ApplyResources(this.txtItemPort, "txtItemPort");
			this.txtItemPort.TextBoxWidth = 120;
			this.txtItemPort.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// btnItemOpenServer
			// 
			this.btnItemOpenServer.Image = ((System.Drawing.Image)(resources.GetObject("btnItemOpenServer.Image")));
			this.btnItemOpenServer.Name = "btnItemOpenServer";
			this.btnItemOpenServer.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnItemOpenServer, "btnItemOpenServer");
			this.btnItemOpenServer.Click += new System.EventHandler(this.btnItemOpenServer_Click);
			// 
			// btnItemCloseServer
			// 
			this.btnItemCloseServer.Enabled = false;
			this.btnItemCloseServer.Image = ((System.Drawing.Image)(resources.GetObject("btnItemCloseServer.Image")));
			this.btnItemCloseServer.Name = "btnItemCloseServer";
			this.btnItemCloseServer.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnItemCloseServer, "btnItemCloseServer");
			this.btnItemCloseServer.Click += new System.EventHandler(this.btnItemCloseServer_Click);
			// 
			// ribbonPanel8
			// 
			this.ribbonPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonPanel8.Controls.Add(this.rbbGpsCollectInfo);
			this.ribbonPanel8.Controls.Add(this.rbbGpsCollectSatuse);
			this.ribbonPanel8.Controls.Add(this.rbbGpsCollectType);
			this.ribbonPanel8.Controls.Add(this.rbbGpsCollectLayer);
			resources.ApplyResources(this.ribbonPanel8, "ribbonPanel8");
			this.ribbonPanel8.Name = "ribbonPanel8";
			this.ribbonPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// rbbGpsCollectInfo
			// 
			this.rbbGpsCollectInfo.AutoOverflowEnabled = true;
			this.rbbGpsCollectInfo.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectInfo.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGpsCollectInfo, "rbbGpsCollectInfo");
			this.rbbGpsCollectInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer54});
			this.rbbGpsCollectInfo.Name = "rbbGpsCollectInfo";
			this.rbbGpsCollectInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGpsCollectInfo.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectInfo.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer54
			// 
			this.itemContainer54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer54.ItemSpacing = 4;
			this.itemContainer54.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer54.Name = "itemContainer54";
			this.itemContainer54.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer55,
            this.itemContainer56,
            this.itemContainer57});
			this.itemContainer54.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// itemContainer55
			// 
			this.itemContainer55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer55.Name = "itemContainer55";
			this.itemContainer55.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGPSTimeInfo});
			// 
			// labGPSTimeInfo
			// 
			this.labGPSTimeInfo.Name = "labGPSTimeInfo";
			resources.ApplyResources(this.labGPSTimeInfo, "labGPSTimeInfo");
			// 
			// itemContainer56
			// 
			this.itemContainer56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer56.Name = "itemContainer56";
			this.itemContainer56.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGeoInfo});
			// 
			// labGeoInfo
			// 
			this.labGeoInfo.Name = "labGeoInfo";
			resources.ApplyResources(this.labGeoInfo, "labGeoInfo");
			// 
			// itemContainer57
			// 
			this.itemContainer57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer57.Name = "itemContainer57";
			this.itemContainer57.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGpsNodeInfo});
			// 
			// labGpsNodeInfo
			// 
			this.labGpsNodeInfo.Name = "labGpsNodeInfo";
			resources.ApplyResources(this.labGpsNodeInfo, "labGpsNodeInfo");
			// 
			// rbbGpsCollectSatuse
			// 
			this.rbbGpsCollectSatuse.AutoOverflowEnabled = true;
			this.rbbGpsCollectSatuse.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectSatuse.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectSatuse.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGpsCollectSatuse, "rbbGpsCollectSatuse");
			this.rbbGpsCollectSatuse.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGpsCollectStart,
            this.btnGpsCollectPause,
            this.btnGpsCollectCancelVect,
            this.btnGpsCollectOK,
            this.btnGpsCollectCancel});
			this.rbbGpsCollectSatuse.Name = "rbbGpsCollectSatuse";
			this.rbbGpsCollectSatuse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGpsCollectSatuse.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectSatuse.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnGpsCollectStart
			// 
			this.btnGpsCollectStart.Image = ((System.Drawing.Image)(resources.GetObject("btnGpsCollectStart.Image")));
			this.btnGpsCollectStart.Name = "btnGpsCollectStart";
			this.btnGpsCollectStart.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGpsCollectStart, "btnGpsCollectStart");
			this.btnGpsCollectStart.Click += new System.EventHandler(this.btnGpsCollectStart_Click);
			// 
			// btnGpsCollectPause
			// 
			this.btnGpsCollectPause.Image = ((System.Drawing.Image)(resources.GetObject("btnGpsCollectPause.Image")));
			this.btnGpsCollectPause.Name = "btnGpsCollectPause";
			this.btnGpsCollectPause.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGpsCollectPause, "btnGpsCollectPause");
			this.btnGpsCollectPause.Click += new System.EventHandler(this.btnGpsCollectPause_Click);
			// 
			// btnGpsCollectCancelVect
			// 
			this.btnGpsCollectCancelVect.Image = ((System.Drawing.Image)(resources.GetObject("btnGpsCollectCancelVect.Image")));
			this.btnGpsCollectCancelVect.Name = "btnGpsCollectCancelVect";
			this.btnGpsCollectCancelVect.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGpsCollectCancelVect, "btnGpsCollectCancelVect");
			this.btnGpsCollectCancelVect.Click += new System.EventHandler(this.btnGpsCollectCancelVect_Click);
			// 
			// btnGpsCollectOK
			// 
			this.btnGpsCollectOK.Image = ((System.Drawing.Image)(resources.GetObject("btnGpsCollectOK.Image")));
			this.btnGpsCollectOK.Name = "btnGpsCollectOK";
			this.btnGpsCollectOK.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGpsCollectOK, "btnGpsCollectOK");
			this.btnGpsCollectOK.Click += new System.EventHandler(this.btnGpsCollectOK_Click);
			// 
			// btnGpsCollectCancel
			// 
			this.btnGpsCollectCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnGpsCollectCancel.Image")));
			this.btnGpsCollectCancel.Name = "btnGpsCollectCancel";
			this.btnGpsCollectCancel.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGpsCollectCancel, "btnGpsCollectCancel");
			this.btnGpsCollectCancel.Click += new System.EventHandler(this.btnGpsCollectCancel_Click);
			// 
			// rbbGpsCollectType
			// 
			this.rbbGpsCollectType.AutoOverflowEnabled = true;
			this.rbbGpsCollectType.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectType.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGpsCollectType, "rbbGpsCollectType");
			this.rbbGpsCollectType.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer43,
            this.itemContainer53});
			this.rbbGpsCollectType.Name = "rbbGpsCollectType";
			this.rbbGpsCollectType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGpsCollectType.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectType.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer43
			// 
			this.itemContainer43.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer43.ItemSpacing = 6;
			this.itemContainer43.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer43.Name = "itemContainer43";
			this.itemContainer43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGpsCollectType,
            this.cmbGpsCollectType});
			this.itemContainer43.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// labGpsCollectType
			// 
			this.labGpsCollectType.Name = "labGpsCollectType";
			resources.ApplyResources(this.labGpsCollectType, "labGpsCollectType");
			// 
			// cmbGpsCollectType
			// 
			this.cmbGpsCollectType.DropDownHeight = 106;
			this.cmbGpsCollectType.Name = "cmbGpsCollectType";
			resources.ApplyResources(this.cmbGpsCollectType, "cmbGpsCollectType");
			this.cmbGpsCollectType.SelectedIndexChanged += new System.EventHandler(this.cmbGpsCollectType_SelectedIndexChanged);
			// 
			// itemContainer53
			// 
			this.itemContainer53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer53.ItemSpacing = 6;
			this.itemContainer53.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer53.Name = "itemContainer53";
			this.itemContainer53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGpsCollectSpace,
            this.cmbTimeSpace});
			this.itemContainer53.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// labGpsCollectSpace
			// 
			this.labGpsCollectSpace.Name = "labGpsCollectSpace";
			resources.ApplyResources(this.labGpsCollectSpace, "labGpsCollectSpace");
			// 
			// cmbTimeSpace
			// 
			this.cmbTimeSpace.DropDownHeight = 106;
			this.cmbTimeSpace.Items.AddRange(new object[] {
            this.comboItem37,
            this.comboItem38,
            this.comboItem39,
            this.comboItem40,
            this.comboItem41});
			this.cmbTimeSpace.Name = "cmbTimeSpace";
			resources.ApplyResources(this.cmbTimeSpace, "cmbTimeSpace");
			// 
			// comboItem37
			// 
			resources.ApplyResources(this.comboItem37, "comboItem37");
			// 
			// comboItem38
			// 
			resources.ApplyResources(this.comboItem38, "comboItem38");
			// 
			// comboItem39
			// 
			resources.ApplyResources(this.comboItem39, "comboItem39");
			// 
			// comboItem40
			// 
			resources.ApplyResources(this.comboItem40, "comboItem40");
			// 
			// comboItem41
			// 
			resources.ApplyResources(this.comboItem41, "comboItem41");
			// 
			// rbbGpsCollectLayer
			// 
			this.rbbGpsCollectLayer.AutoOverflowEnabled = true;
			this.rbbGpsCollectLayer.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectLayer.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGpsCollectLayer, "rbbGpsCollectLayer");
			this.rbbGpsCollectLayer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer40});
			this.rbbGpsCollectLayer.ItemSpacing = 6;
			this.rbbGpsCollectLayer.Name = "rbbGpsCollectLayer";
			this.rbbGpsCollectLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGpsCollectLayer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGpsCollectLayer.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer40
			// 
			this.itemContainer40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer40.ItemSpacing = 6;
			this.itemContainer40.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer40.Name = "itemContainer40";
			this.itemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labGpsCollectLayer,
            this.cmbGpsCollectLayer});
			this.itemContainer40.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// labGpsCollectLayer
			// 
			this.labGpsCollectLayer.Name = "labGpsCollectLayer";
			resources.ApplyResources(this.labGpsCollectLayer, "labGpsCollectLayer");
			// 
			// cmbGpsCollectLayer
			// 
			this.cmbGpsCollectLayer.DropDownHeight = 106;
			this.cmbGpsCollectLayer.Name = "cmbGpsCollectLayer";
			resources.ApplyResources(this.cmbGpsCollectLayer, "cmbGpsCollectLayer");
			this.cmbGpsCollectLayer.SelectedIndexChanged += new System.EventHandler(this.cmbGpsCollectLayer_SelectedIndexChanged);
			// 
			// ribbonPanel9
			// 
			this.ribbonPanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.ribbonPanel9.Controls.Add(this.rbbGPSSet);
			this.ribbonPanel9.Controls.Add(this.rbbGPSNaviInfo);
			this.ribbonPanel9.Controls.Add(this.rbbNaviType);
			resources.ApplyResources(this.ribbonPanel9, "ribbonPanel9");
			this.ribbonPanel9.Name = "ribbonPanel9";
			this.ribbonPanel9.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel9.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel9.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// rbbGPSSet
			// 
			this.rbbGPSSet.AutoOverflowEnabled = true;
			this.rbbGPSSet.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSSet.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGPSSet, "rbbGPSSet");
			this.rbbGPSSet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnGPSSet});
			this.rbbGPSSet.Name = "rbbGPSSet";
			this.rbbGPSSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGPSSet.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSSet.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// btnGPSSet
			// 
			this.btnGPSSet.Image = ((System.Drawing.Image)(resources.GetObject("btnGPSSet.Image")));
			this.btnGPSSet.Name = "btnGPSSet";
			this.btnGPSSet.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnGPSSet, "btnGPSSet");
			this.btnGPSSet.Click += new System.EventHandler(this.btnGPSSet_Click);
			// 
			// rbbGPSNaviInfo
			// 
			this.rbbGPSNaviInfo.AutoOverflowEnabled = true;
			this.rbbGPSNaviInfo.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSNaviInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSNaviInfo.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbGPSNaviInfo, "rbbGPSNaviInfo");
			this.rbbGPSNaviInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer41,
            this.itcNavi5});
			this.rbbGPSNaviInfo.Name = "rbbGPSNaviInfo";
			this.rbbGPSNaviInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbGPSNaviInfo.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbGPSNaviInfo.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itemContainer41
			// 
			this.itemContainer41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer41.ItemSpacing = 6;
			this.itemContainer41.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer41.Name = "itemContainer41";
			this.itemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer42,
            this.itemContainer52});
			this.itemContainer41.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// itemContainer42
			// 
			this.itemContainer42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer42.Name = "itemContainer42";
			this.itemContainer42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chbCurrentPosition});
			// 
			// chbCurrentPosition
			// 
			this.chbCurrentPosition.Name = "chbCurrentPosition";
			resources.ApplyResources(this.chbCurrentPosition, "chbCurrentPosition");
			// 
			// itemContainer52
			// 
			this.itemContainer52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer52.Name = "itemContainer52";
			this.itemContainer52.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chbGPSCenter});
			// 
			// chbGPSCenter
			// 
			this.chbGPSCenter.Name = "chbGPSCenter";
			resources.ApplyResources(this.chbGPSCenter, "chbGPSCenter");
			// 
			// itcNavi5
			// 
			this.itcNavi5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itcNavi5.ItemSpacing = 6;
			this.itcNavi5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itcNavi5.Name = "itcNavi5";
			this.itcNavi5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chbNaviInfo,
            this.chbNaviCoordInfo});
			this.itcNavi5.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// chbNaviInfo
			// 
			this.chbNaviInfo.Name = "chbNaviInfo";
			resources.ApplyResources(this.chbNaviInfo, "chbNaviInfo");
			this.chbNaviInfo.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chbNaviInfo_CheckedChanged);
			// 
			// chbNaviCoordInfo
			// 
			this.chbNaviCoordInfo.Name = "chbNaviCoordInfo";
			resources.ApplyResources(this.chbNaviCoordInfo, "chbNaviCoordInfo");
			this.chbNaviCoordInfo.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.chbNaviCoordInfo_CheckedChanged);
			// 
			// rbbNaviType
			// 
			this.rbbNaviType.AutoOverflowEnabled = true;
			this.rbbNaviType.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbNaviType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbNaviType.ContainerControlProcessDialogKey = true;
			resources.ApplyResources(this.rbbNaviType, "rbbNaviType");
			this.rbbNaviType.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itcNavi1,
            this.btnInputNavi,
            this.btnNaviCancel});
			this.rbbNaviType.Name = "rbbNaviType";
			this.rbbNaviType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.rbbNaviType.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.rbbNaviType.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// itcNavi1
			// 
			this.itcNavi1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itcNavi1.Name = "itcNavi1";
			this.itcNavi1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itcNavi2});
			this.itcNavi1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// itcNavi2
			// 
			this.itcNavi2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itcNavi2.ItemSpacing = 8;
			this.itcNavi2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itcNavi2.Name = "itcNavi2";
			this.itcNavi2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itcNavi3,
            this.itcNavi4});
			// 
			// itcNavi3
			// 
			this.itcNavi3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itcNavi3.Name = "itcNavi3";
			this.itcNavi3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labNaviLon,
            this.txtNaviLon});
			// 
			// labNaviLon
			// 
			this.labNaviLon.Name = "labNaviLon";
			resources.ApplyResources(this.labNaviLon, "labNaviLon");
			// 
			// txtNaviLon
			// 
			this.txtNaviLon.Name = "txtNaviLon";
			resources.ApplyResources(this.txtNaviLon, "txtNaviLon");
			this.txtNaviLon.TextBoxWidth = 100;
			this.txtNaviLon.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// itcNavi4
			// 
			this.itcNavi4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itcNavi4.Name = "itcNavi4";
			this.itcNavi4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labNaviLat,
            this.txtNaviLat});
			// 
			// labNaviLat
			// 
			this.labNaviLat.Name = "labNaviLat";
			resources.ApplyResources(this.labNaviLat, "labNaviLat");
			// 
			// txtNaviLat
			// 
			this.txtNaviLat.Name = "txtNaviLat";
			resources.ApplyResources(this.txtNaviLat, "txtNaviLat");
			this.txtNaviLat.TextBoxWidth = 100;
			this.txtNaviLat.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// btnInputNavi
			// 
			this.btnInputNavi.Image = ((System.Drawing.Image)(resources.GetObject("btnInputNavi.Image")));
			this.btnInputNavi.Name = "btnInputNavi";
			resources.ApplyResources(this.btnInputNavi, "btnInputNavi");
			this.btnInputNavi.Click += new System.EventHandler(this.btnInputNavi_Click);
			// 
			// btnNaviCancel
			// 
			this.btnNaviCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnNaviCancel.Image")));
			this.btnNaviCancel.Name = "btnNaviCancel";
			this.btnNaviCancel.SubItemsExpandWidth = 14;
			resources.ApplyResources(this.btnNaviCancel, "btnNaviCancel");
			this.btnNaviCancel.Click += new System.EventHandler(this.btnNaviCancel_Click);
			// 
			// office2007StartButton1
			// 
			this.office2007StartButton1.AutoExpandOnClick = true;
			this.office2007StartButton1.CanCustomize = false;
			this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.office2007StartButton1.ImageFixedSize = new System.Drawing.Size(16, 16);
			this.office2007StartButton1.ImagePaddingHorizontal = 0;
			this.office2007StartButton1.ImagePaddingVertical = 0;
			this.office2007StartButton1.Name = "office2007StartButton1";
			this.office2007StartButton1.ShowSubItems = false;
			this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
			resources.ApplyResources(this.office2007StartButton1, "office2007StartButton1");
			// 
			// itemContainer1
			// 
			this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
			this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer4});
			// 
			// itemContainer2
			// 
			this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
			this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer2.ItemSpacing = 0;
			this.itemContainer2.Name = "itemContainer2";
			this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.galleryContainer1});
			// 
			// itemContainer3
			// 
			this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
			this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
			this.itemContainer3.Name = "itemContainer3";
			this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.FileNewProject,
            this.FileOpenProject,
            this.FileSaveProject,
            this.FileSaveAsProject,
            this.FileCloseProject});
			// 
			// FileNewProject
			// 
			this.FileNewProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.FileNewProject.Image = ((System.Drawing.Image)(resources.GetObject("FileNewProject.Image")));
			this.FileNewProject.Name = "FileNewProject";
			this.FileNewProject.SubItemsExpandWidth = 24;
			resources.ApplyResources(this.FileNewProject, "FileNewProject");
			this.FileNewProject.Click += new System.EventHandler(this.StartNewProject_Click);
			// 
			// FileOpenProject
			// 
			this.FileOpenProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.FileOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("FileOpenProject.Image")));
			this.FileOpenProject.Name = "FileOpenProject";
			this.FileOpenProject.SubItemsExpandWidth = 24;
			resources.ApplyResources(this.FileOpenProject, "FileOpenProject");
			this.FileOpenProject.Click += new System.EventHandler(this.StartOpenProject_Click);
			// 
			// FileSaveProject
			// 
			this.FileSaveProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.FileSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("FileSaveProject.Image")));
			this.FileSaveProject.Name = "FileSaveProject";
			this.FileSaveProject.SubItemsExpandWidth = 24;
			resources.ApplyResources(this.FileSaveProject, "FileSaveProject");
			this.FileSaveProject.Click += new System.EventHandler(this.FileSaveProject_Click);
			// 
			// FileSaveAsProject
			// 
			this.FileSaveAsProject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.FileSaveAsProject.Image = ((System.Drawing.Image)(resources.GetObject("FileSaveAsProject.Image")));
			this.FileSaveAsProject.Name = "FileSaveAsProject";
		}
	}
}
