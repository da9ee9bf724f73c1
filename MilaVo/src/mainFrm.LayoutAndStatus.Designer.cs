namespace MilaVo
{
    public partial class mainFrm
    {
        void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrm));
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            resources.ApplyResources(this.expandableSplitter2, "expandableSplitter2");
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter2.TabStop = false;
            this.expandableSplitter2.Click += new System.EventHandler(this.expandableSplitter2_Click);

            // 
            // layoutView1
            // 
            this.layoutView1.AppendSelectMode = false;
            this.layoutView1.BackColor = System.Drawing.Color.Transparent;
            this.layoutView1.CoordRatio = 0;
            resources.ApplyResources(this.layoutView1, "layoutView1");
            this.layoutView1.Name = "layoutView1";

            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.expandablePanel5);
            this.panel1.Controls.Add(this.expandablePanel4);
            this.panel1.Controls.Add(this.expandablePanel3);
            this.panel1.Controls.Add(this.expandablePanel2);
            this.panel1.Controls.Add(this.expandablePanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";

            // 
            // expandablePanel5
            // 
            this.expandablePanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel5.Controls.Add(this.ucLayoutPaper2);
            resources.ApplyResources(this.expandablePanel5, "expandablePanel5");
            this.expandablePanel5.Name = "expandablePanel5";
            this.expandablePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel5.Style.GradientAngle = 90;
            this.expandablePanel5.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel5.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel5.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel5.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel5.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel5.TitleStyle.GradientAngle = 90;

            // 
            // ucLayoutPaper2
            // 
            resources.ApplyResources(this.ucLayoutPaper2, "ucLayoutPaper2");
            this.ucLayoutPaper2.Name = "ucLayoutPaper2";

            // 
            // expandablePanel4
            // 
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel4.Controls.Add(this.ucMappingScale2);
            resources.ApplyResources(this.expandablePanel4, "expandablePanel4");
            this.expandablePanel4.Expanded = false;
            this.expandablePanel4.ExpandedBounds = new System.Drawing.Rectangle(0, 78, 302, 125);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;

            // 
            // ucMappingScale2
            // 
            resources.ApplyResources(this.ucMappingScale2, "ucMappingScale2");
            this.ucMappingScale2.Name = "ucMappingScale2";

            // 
            // expandablePanel3
            // 
            this.expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel3.Controls.Add(this.ucLegend2);
            resources.ApplyResources(this.expandablePanel3, "expandablePanel3");
            this.expandablePanel3.Expanded = false;
            this.expandablePanel3.ExpandedBounds = new System.Drawing.Rectangle(0, 52, 302, 111);
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel3.Style.GradientAngle = 90;
            this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel3.TitleStyle.GradientAngle = 90;
            // 
            // ucLegend2
            // 
            resources.ApplyResources(this.ucLegend2, "ucLegend2");
            this.ucLegend2.Name = "ucLegend2";

            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel2.Controls.Add(this.ucCompass2);
            resources.ApplyResources(this.expandablePanel2, "expandablePanel2");
            this.expandablePanel2.Expanded = false;
            this.expandablePanel2.ExpandedBounds = new System.Drawing.Rectangle(0, 26, 302, 121);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            // 
            // ucCompass2
            // 
            resources.ApplyResources(this.ucCompass2, "ucCompass2");
            this.ucCompass2.Name = "ucCompass2";

            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel1.Controls.Add(this.ucMappintTitle2);
            resources.ApplyResources(this.expandablePanel1, "expandablePanel1");
            this.expandablePanel1.Expanded = false;
            this.expandablePanel1.ExpandedBounds = new System.Drawing.Rectangle(0, 0, 302, 178);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            // 
            // ucMappintTitle2
            // 
            resources.ApplyResources(this.ucMappintTitle2, "ucMappintTitle2");
            this.ucMappintTitle2.Name = "ucMappintTitle2";

            // 
            // itemPanel2
            // 
            this.itemPanel2.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.itemPanel2, "itemPanel2");
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZoomIn,
            this.buttonItemZoomout,
            this.buttonItemZoomfree,
            this.buttonItemPan,
            this.buttonItemFullMap,
            this.btnEditMapElt,
            this.btnLayoutZoomIn,
            this.btnLayoutZoomOut,
            this.btnLayoutPan,
            this.buttonItemRefrush});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.Name = "itemPanel2";
            // 
            // buttonItemZoomIn
            // 
            this.buttonItemZoomIn.Image = global::MilaVo.Properties.Resources.放大;
            this.buttonItemZoomIn.ImagePaddingVertical = 16;
            this.buttonItemZoomIn.Name = "buttonItemZoomIn";
            resources.ApplyResources(this.buttonItemZoomIn, "buttonItemZoomIn");
            this.buttonItemZoomIn.Click += new System.EventHandler(this.buttonItemZoomIn_Click);
            // 
            // buttonItemZoomout
            // 
            this.buttonItemZoomout.Image = global::MilaVo.Properties.Resources.缩小;
            this.buttonItemZoomout.ImagePaddingVertical = 16;
            this.buttonItemZoomout.Name = "buttonItemZoomout";
            resources.ApplyResources(this.buttonItemZoomout, "buttonItemZoomout");
            this.buttonItemZoomout.Click += new System.EventHandler(this.buttonItemZoomout_Click);
            // 
            // buttonItemZoomfree
            // 
            this.buttonItemZoomfree.Image = global::MilaVo.Properties.Resources.自由缩放;
            this.buttonItemZoomfree.ImagePaddingVertical = 16;
            this.buttonItemZoomfree.Name = "buttonItemZoomfree";
            resources.ApplyResources(this.buttonItemZoomfree, "buttonItemZoomfree");
            this.buttonItemZoomfree.Click += new System.EventHandler(this.buttonItemZoomfree_Click);
            // 
            // buttonItemPan
            // 
            this.buttonItemPan.Image = global::MilaVo.Properties.Resources.平移;
            this.buttonItemPan.ImagePaddingVertical = 16;
            this.buttonItemPan.Name = "buttonItemPan";
            resources.ApplyResources(this.buttonItemPan, "buttonItemPan");
            this.buttonItemPan.Click += new System.EventHandler(this.buttonItemPan_Click);
            // 
            // buttonItemFullMap
            // 
            this.buttonItemFullMap.Image = global::MilaVo.Properties.Resources.全屏显示;
            this.buttonItemFullMap.ImagePaddingVertical = 16;
            this.buttonItemFullMap.Name = "buttonItemFullMap";
            resources.ApplyResources(this.buttonItemFullMap, "buttonItemFullMap");
            this.buttonItemFullMap.Click += new System.EventHandler(this.buttonItemFullMap_Click);
            // 
            // btnEditMapElt
            // 
            this.btnEditMapElt.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMapElt.Image")));
            this.btnEditMapElt.Name = "btnEditMapElt";
            resources.ApplyResources(this.btnEditMapElt, "btnEditMapElt");

            this.btnEditMapElt.Click += new System.EventHandler(this.btnEditMapElt_Click);
            // 
            // btnLayoutZoomIn
            // 
            this.btnLayoutZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutZoomIn.Image")));
            this.btnLayoutZoomIn.Name = "btnLayoutZoomIn";
            resources.ApplyResources(this.btnLayoutZoomIn, "btnLayoutZoomIn");

            this.btnLayoutZoomIn.Click += new System.EventHandler(this.btnLayoutZoomIn_Click);
            // 
            // btnLayoutZoomOut
            // 
            this.btnLayoutZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutZoomOut.Image")));
            this.btnLayoutZoomOut.Name = "btnLayoutZoomOut";
            resources.ApplyResources(this.btnLayoutZoomOut, "btnLayoutZoomOut");

            this.btnLayoutZoomOut.Click += new System.EventHandler(this.btnLayoutZoomOut_Click);
            // 
            // btnLayoutPan
            // 
            this.btnLayoutPan.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutPan.Image")));
            this.btnLayoutPan.Name = "btnLayoutPan";
            resources.ApplyResources(this.btnLayoutPan, "btnLayoutPan");

            this.btnLayoutPan.Click += new System.EventHandler(this.btnLayoutPan_Click);
            // 
            // buttonItemRefrush
            // 
            this.buttonItemRefrush.Image = global::MilaVo.Properties.Resources.刷新;
            this.buttonItemRefrush.ImagePaddingVertical = 16;
            this.buttonItemRefrush.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItemRefrush.Name = "buttonItemRefrush";
            resources.ApplyResources(this.buttonItemRefrush, "buttonItemRefrush");
            this.buttonItemRefrush.Click += new System.EventHandler(this.buttonItemRefrush_Click);

            // 
            // superTabItemMapping
            // 
            this.superTabItemMapping.AttachedControl = this.superTabControlPanel4;
            this.superTabItemMapping.GlobalItem = false;
            this.superTabItemMapping.Name = "superTabItemMapping";
            resources.ApplyResources(this.superTabItemMapping, "superTabItemMapping");
            // 
            // ribbonBar20
            // 
            this.ribbonBar20.AutoOverflowEnabled = true;
            this.ribbonBar20.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar20, "ribbonBar20");
            this.ribbonBar20.Name = "ribbonBar20";
            this.ribbonBar20.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // 
            // itemContainer22
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer44,
            this.itemContainer45});
            this.itemContainer22.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer44
            // 
            this.itemContainer44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer44.Name = "itemContainer44";
            this.itemContainer44.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // itemContainer45
            // 
            this.itemContainer45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer45.Name = "itemContainer45";
            this.itemContainer45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem11,
            this.comboBoxItem1});
            // 
            // labelItem11
            // 
            this.labelItem11.Name = "labelItem11";
            resources.ApplyResources(this.labelItem11, "labelItem11");
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 16;
            this.comboBoxItem1.Name = "comboBoxItem1";
            resources.ApplyResources(this.comboBoxItem1, "comboBoxItem1");
            // 
            // sss
            // 
            this.sss.AutoOverflowEnabled = true;
            this.sss.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sss.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sss.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.sss, "sss");
            this.sss.Name = "sss";
            this.sss.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sss.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sss.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // 
            // colorPickerDropDown1
            // 
            this.colorPickerDropDown1.Name = "colorPickerDropDown1";
            
            // 
            // ribbonBar26
            // 
            this.ribbonBar26.AutoOverflowEnabled = true;
            this.ribbonBar26.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar26, "ribbonBar26");
            this.ribbonBar26.Name = "ribbonBar26";
            this.ribbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // 
            // ribbonBar19
            // 
            this.ribbonBar19.AutoOverflowEnabled = true;
            this.ribbonBar19.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.ContainerControlProcessDialogKey = true;
            this.ribbonBar19.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                        this.itemContainer33,
            this.itemContainer36});
            resources.ApplyResources(this.ribbonBar19, "ribbonBar19");
            this.ribbonBar19.Name = "ribbonBar19";
            this.ribbonBar19.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar23
            // 
            this.ribbonBar23.AutoOverflowEnabled = true;
            this.ribbonBar23.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.ContainerControlProcessDialogKey = true;
            this.ribbonBar23.DialogLauncherVisible = true;
            resources.ApplyResources(this.ribbonBar23, "ribbonBar23");
            this.ribbonBar23.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer23});
            this.ribbonBar23.Name = "ribbonBar23";
            this.ribbonBar23.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bar1
            // 
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.bar1.Controls.Add(this.prgStatus);
            this.bar1.Controls.Add(this.cmbCurScale);
            this.bar1.Controls.Add(this.labelX3);
            this.bar1.Controls.Add(this.txtCenterPoint);
            this.bar1.Controls.Add(this.txtCurPoint);
            this.bar1.Controls.Add(this.labelX2);
            this.bar1.Controls.Add(this.labelX1);
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabStop = false;
            // 
            // prgStatus
            // 
            resources.ApplyResources(this.prgStatus, "prgStatus");
            this.prgStatus.Name = "prgStatus";
            this.prgStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // cmbCurScale
            // 
            this.cmbCurScale.DisplayMember = "Text";
            this.cmbCurScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCurScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurScale.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCurScale, "cmbCurScale");
            this.cmbCurScale.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12,
            this.comboItem13,
            this.comboItem14,
            this.comboItem30});
            this.cmbCurScale.Name = "cmbCurScale";
            this.cmbCurScale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbCurScale.SelectedIndexChanged += new System.EventHandler(this.cmbCurScale_SelectedIndexChanged);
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
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // comboItem10
            // 
            resources.ApplyResources(this.comboItem10, "comboItem10");
            // 
            // comboItem11
            // 
            resources.ApplyResources(this.comboItem11, "comboItem11");
            // 
            // comboItem12
            // 
            resources.ApplyResources(this.comboItem12, "comboItem12");
            // 
            // comboItem13
            // 
            resources.ApplyResources(this.comboItem13, "comboItem13");
            // 
            // comboItem14
            // 
            resources.ApplyResources(this.comboItem14, "comboItem14");
            // 
            // comboItem30
            // 
            resources.ApplyResources(this.comboItem30, "comboItem30");
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // txtCenterPoint
            // 
            this.txtCenterPoint.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtCenterPoint.Border.Class = "TextBoxBorder";
            this.txtCenterPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCenterPoint.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCenterPoint, "txtCenterPoint");
            this.txtCenterPoint.Name = "txtCenterPoint";
            // 
            // txtCurPoint
            // 
            this.txtCurPoint.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtCurPoint.Border.Class = "TextBoxBorder";
            this.txtCurPoint.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurPoint.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txtCurPoint, "txtCurPoint");
            this.txtCurPoint.Name = "txtCurPoint";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // MapRectifyMenu
            // 
            this.MapRectifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapRectifyInput,
            this.MapRectifyCtrUndo});
            this.MapRectifyMenu.Name = "MapRectifyMenu";
            resources.ApplyResources(this.MapRectifyMenu, "MapRectifyMenu");
            // 
            // MapRectifyInput
            // 
            this.MapRectifyInput.Name = "MapRectifyInput";
            resources.ApplyResources(this.MapRectifyInput, "MapRectifyInput");
            this.MapRectifyInput.Click += new System.EventHandler(this.MapRectifyInput_Click);
            // 
            // MapRectifyCtrUndo
            // 
            this.MapRectifyCtrUndo.Name = "MapRectifyCtrUndo";
            resources.ApplyResources(this.MapRectifyCtrUndo, "MapRectifyCtrUndo");
            this.MapRectifyCtrUndo.Click += new System.EventHandler(this.MapRectifyCtrUndo_Click);
            // 
            // timerRefrushUser
            // 
            this.timerRefrushUser.Interval = 10000;
            this.timerRefrushUser.Tick += new System.EventHandler(this.timerRefrushUser_Tick);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // timerGPS
            // 
            this.timerGPS.Interval = 1000;
            this.timerGPS.Tick += new System.EventHandler(this.timerGPS_Tick);
            // 
            // dotNetBarManager2
            // 
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager2.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager2.BottomDockSite = this.dockSite12;
            this.dotNetBarManager2.EnableFullSizeDock = false;
            this.dotNetBarManager2.LeftDockSite = this.dockSite9;
            this.dotNetBarManager2.ParentForm = this;
            this.dotNetBarManager2.RightDockSite = this.dockSite10;
            this.dotNetBarManager2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager2.ToolbarBottomDockSite = this.dockSite16;
            this.dotNetBarManager2.ToolbarLeftDockSite = this.dockSite13;
            this.dotNetBarManager2.ToolbarRightDockSite = this.dockSite14;
            this.dotNetBarManager2.ToolbarTopDockSite = this.dockSite15;
            this.dotNetBarManager2.TopDockSite = this.dockSite11;
            // 
            // dockSite12
            // 
            this.dockSite12.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite12, "dockSite12");
            this.dockSite12.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite12.Name = "dockSite12";
            this.dockSite12.TabStop = false;
            // 
            // dockSite9
            // 
            this.dockSite9.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite9, "dockSite9");
            this.dockSite9.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite9.Name = "dockSite9";
            this.dockSite9.TabStop = false;
            // 
            // dockSite10
            // 
            this.dockSite10.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite10, "dockSite10");
            this.dockSite10.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite10.Name = "dockSite10";
            this.dockSite10.TabStop = false;
            // 
            // dockSite16
            // 
            this.dockSite16.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite16, "dockSite16");
            this.dockSite16.Name = "dockSite16";
            this.dockSite16.TabStop = false;
            // 
            // dockSite13
            // 
            this.dockSite13.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite13, "dockSite13");
            this.dockSite13.Name = "dockSite13";
            this.dockSite13.TabStop = false;
            // 
            // dockSite14
            // 
            this.dockSite14.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite14, "dockSite14");
            this.dockSite14.Name = "dockSite14";
            this.dockSite14.TabStop = false;
            // 
            // dockSite15
            // 
            this.dockSite15.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite15, "dockSite15");
            this.dockSite15.Name = "dockSite15";
            this.dockSite15.TabStop = false;
            // 
            // dockSite11
            // 
            this.dockSite11.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite11, "dockSite11");
            this.dockSite11.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite11.Name = "dockSite11";
            this.dockSite11.TabStop = false;
            // 
            // ucLayoutPaper1
            // 
            resources.ApplyResources(this.ucLayoutPaper1, "ucLayoutPaper1");
            this.ucLayoutPaper1.Name = "ucLayoutPaper1";
            // 
            // ucMappingScale1
            // 
            resources.ApplyResources(this.ucMappingScale1, "ucMappingScale1");
            this.ucMappingScale1.Name = "ucMappingScale1";
            // 
            // ucLegend1
            // 
            resources.ApplyResources(this.ucLegend1, "ucLegend1");
            this.ucLegend1.Name = "ucLegend1";
            // 
            // ucCompass1
            // 
            resources.ApplyResources(this.ucCompass1, "ucCompass1");
            this.ucCompass1.Name = "ucCompass1";
            // 
            // ucMappintTitle1
            // 
            resources.ApplyResources(this.ucMappintTitle1, "ucMappintTitle1");
            this.ucMappintTitle1.Name = "ucMappintTitle1";

            // 
            // mainFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dockSite10);
            this.Controls.Add(this.dockSite9);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Controls.Add(this.dockSite11);
            this.Controls.Add(this.dockSite12);
            this.Controls.Add(this.dockSite13);
            this.Controls.Add(this.dockSite14);
            this.Controls.Add(this.dockSite15);
            this.Controls.Add(this.dockSite16);
            this.Name = "mainFrm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainFrm_FormClosing);
            this.Load += new System.EventHandler(this.mainFrm_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel5.ResumeLayout(false);
            this.ribbonPanel7.ResumeLayout(false);
            this.ribbonPanel3.ResumeLayout(false);
            this.ribbonPanel4.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel6.ResumeLayout(false);
            this.ribbonBar11.ResumeLayout(false);
            this.ribbonBar11.PerformLayout();
            this.ribbonPanel8.ResumeLayout(false);
            this.ribbonPanel9.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            this.panelDockContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.ProjectContextMenu.ResumeLayout(false);
            this.LayerContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.expandablePanelUser.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.expandablePanel5.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            this.expandablePanel3.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.MapRectifyMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
