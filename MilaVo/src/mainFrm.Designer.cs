using System;
using System.Collections.Generic;
using System.Resources;

using DevComponents.DotNetBar;

namespace MilaVo
{
    public partial class mainFrm
    {
        #region 布局

        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainFrm));
            this.EditMoveNoteBtn.Name = "EditMoveNoteBtn";
            this.EditMoveNoteBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditMoveNoteBtn, "EditMoveNoteBtn");
            this.EditMoveNoteBtn.Click += new System.EventHandler(this.EditMoveNoteBtn_Click);
            // 
            // EditEditRBar
            // 
            this.EditEditRBar.AutoOverflowEnabled = true;
            this.EditEditRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditEditRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditEditRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditEditRBar, "EditEditRBar");
            this.EditEditRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer15,
            this.itemContainer16});
            this.EditEditRBar.Name = "EditEditRBar";
            this.EditEditRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.EditEditRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditEditRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer15
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditMoveBtn,
            this.EditDelBtn});
            this.itemContainer15.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // EditMoveBtn
            // 
            this.EditMoveBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("EditMoveBtn.Icon")));
            this.EditMoveBtn.ImagePaddingHorizontal = 16;
            this.EditMoveBtn.ImagePaddingVertical = 16;
            this.EditMoveBtn.Name = "EditMoveBtn";
            resources.ApplyResources(this.EditMoveBtn, "EditMoveBtn");
            this.EditMoveBtn.Click += new System.EventHandler(this.EditMoveBtn_Click);
            // 
            // EditDelBtn
            // 
            this.EditDelBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("EditDelBtn.Icon")));
            this.EditDelBtn.ImagePaddingHorizontal = 16;
            this.EditDelBtn.ImagePaddingVertical = 16;
            this.EditDelBtn.Name = "EditDelBtn";
            resources.ApplyResources(this.EditDelBtn, "EditDelBtn");
            this.EditDelBtn.Click += new System.EventHandler(this.EditDelBtn_Click);
            // 
            // itemContainer16
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditCancelBtn,
            this.EditUnCancelBtn});
            this.itemContainer16.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // EditCancelBtn
            // 
            this.EditCancelBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("EditCancelBtn.Icon")));
            this.EditCancelBtn.ImagePaddingHorizontal = 16;
            this.EditCancelBtn.ImagePaddingVertical = 16;
            this.EditCancelBtn.Name = "EditCancelBtn";
            resources.ApplyResources(this.EditCancelBtn, "EditCancelBtn");
            this.EditCancelBtn.Click += new System.EventHandler(this.EditCancelBtn_Click);
            // 
            // EditUnCancelBtn
            // 
            this.EditUnCancelBtn.Icon = ((System.Drawing.Icon)(resources.GetObject("EditUnCancelBtn.Icon")));
            this.EditUnCancelBtn.ImagePaddingHorizontal = 16;
            this.EditUnCancelBtn.ImagePaddingVertical = 16;
            this.EditUnCancelBtn.Name = "EditUnCancelBtn";
            resources.ApplyResources(this.EditUnCancelBtn, "EditUnCancelBtn");
            this.EditUnCancelBtn.Click += new System.EventHandler(this.EditUnCancelBtn_Click);
            // 
            // EditDrawRBar
            // 
            this.EditDrawRBar.AutoOverflowEnabled = true;
            this.EditDrawRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditDrawRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditDrawRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditDrawRBar, "EditDrawRBar");
            this.EditDrawRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditDrawBtn});
            this.EditDrawRBar.Name = "EditDrawRBar";
            this.EditDrawRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.EditDrawRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditDrawRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // EditDrawBtn
            // 
            this.EditDrawBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditDrawBtn.Image")));
            this.EditDrawBtn.Name = "EditDrawBtn";
            this.EditDrawBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.EditDrawBtn, "EditDrawBtn");
            this.EditDrawBtn.Click += new System.EventHandler(this.EditDrawBtn_Click);
            // 
            // EditLayerRBar
            // 
            this.EditLayerRBar.AutoOverflowEnabled = true;
            this.EditLayerRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditLayerRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditLayerRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.EditLayerRBar, "EditLayerRBar");
            this.EditLayerRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14,
            this.EditStartBtn});
            this.EditLayerRBar.Name = "EditLayerRBar";
            this.EditLayerRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.EditLayerRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EditLayerRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer14
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem82,
            this.EdiLayerListCmb});
            this.itemContainer14.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // buttonItem82
            // 
            this.buttonItem82.Name = "buttonItem82";
            resources.ApplyResources(this.buttonItem82, "buttonItem82");
            // 
            // EdiLayerListCmb
            // 
            this.EdiLayerListCmb.ComboWidth = 128;
            this.EdiLayerListCmb.DropDownHeight = 106;
            this.EdiLayerListCmb.Name = "EdiLayerListCmb";
            // 
            // EditStartBtn
            // 
            this.EditStartBtn.Image = ((System.Drawing.Image)(resources.GetObject("EditStartBtn.Image")));
            this.EditStartBtn.Name = "EditStartBtn";
            resources.ApplyResources(this.EditStartBtn, "EditStartBtn");
            this.EditStartBtn.Click += new System.EventHandler(this.EditStartBtn_Click);
            // 
            // ribbonPanel7
            // 
            this.ribbonPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonPanel7.Controls.Add(this.LayerThemaRBar);
            this.ribbonPanel7.Controls.Add(this.ribbonBar3);
            this.ribbonPanel7.Controls.Add(this.LayerRegionStyleRbar);
            this.ribbonPanel7.Controls.Add(this.LayerLineStyleRBar);
            this.ribbonPanel7.Controls.Add(this.LayerPointStyleRBar);
            resources.ApplyResources(this.ribbonPanel7, "ribbonPanel7");
            this.ribbonPanel7.Name = "ribbonPanel7";
            this.ribbonPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // LayerThemaRBar
            // 
            this.LayerThemaRBar.AutoOverflowEnabled = true;
            this.LayerThemaRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerThemaRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerThemaRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.LayerThemaRBar, "LayerThemaRBar");
            this.LayerThemaRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LayerLableMap,
            this.LayerSingleMap,
            this.LayerRangeMap});
            this.LayerThemaRBar.Name = "LayerThemaRBar";
            this.LayerThemaRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.LayerThemaRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerThemaRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // LayerLableMap
            // 
            this.LayerLableMap.Image = ((System.Drawing.Image)(resources.GetObject("LayerLableMap.Image")));
            this.LayerLableMap.Name = "LayerLableMap";
            resources.ApplyResources(this.LayerLableMap, "LayerLableMap");
            this.LayerLableMap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LayerNewLabel,
            this.LayerEditTabel,
            this.LayerDelTabel});
            this.LayerLableMap.SubItemsExpandWidth = 14;
            this.LayerLableMap.Click += new System.EventHandler(this.LayerLableMap_Click);
            // 
            // LayerNewLabel
            // 
            this.LayerNewLabel.Name = "LayerNewLabel";
            resources.ApplyResources(this.LayerNewLabel, "LayerNewLabel");
            this.LayerNewLabel.Click += new System.EventHandler(this.LayerNewLabel_Click);
            // 
            // LayerEditTabel
            // 
            this.LayerEditTabel.Name = "LayerEditTabel";
            resources.ApplyResources(this.LayerEditTabel, "LayerEditTabel");
            this.LayerEditTabel.Click += new System.EventHandler(this.LayerEditTabel_Click);
            // 
            // LayerDelTabel
            // 
            this.LayerDelTabel.Name = "LayerDelTabel";
            resources.ApplyResources(this.LayerDelTabel, "LayerDelTabel");
            this.LayerDelTabel.Click += new System.EventHandler(this.LayerDelTabel_Click);
            // 
            // LayerSingleMap
            // 
            this.LayerSingleMap.Image = ((System.Drawing.Image)(resources.GetObject("LayerSingleMap.Image")));
            this.LayerSingleMap.Name = "LayerSingleMap";
            resources.ApplyResources(this.LayerSingleMap, "LayerSingleMap");
            this.LayerSingleMap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LayerNewUnique,
            this.LayerEditUnique,
            this.LayerDelUnique});
            this.LayerSingleMap.SubItemsExpandWidth = 14;
            // 
            // LayerNewUnique
            // 
            this.LayerNewUnique.Name = "LayerNewUnique";
            resources.ApplyResources(this.LayerNewUnique, "LayerNewUnique");
            this.LayerNewUnique.Click += new System.EventHandler(this.LayerNewUnique_Click);
            // 
            // LayerEditUnique
            // 
            this.LayerEditUnique.Name = "LayerEditUnique";
            resources.ApplyResources(this.LayerEditUnique, "LayerEditUnique");
            this.LayerEditUnique.Click += new System.EventHandler(this.LayerEditUnique_Click);
            // 
            // LayerDelUnique
            // 
            this.LayerDelUnique.Name = "LayerDelUnique";
            resources.ApplyResources(this.LayerDelUnique, "LayerDelUnique");
            this.LayerDelUnique.Click += new System.EventHandler(this.LayerDelUnique_Click);
            // 
            // LayerRangeMap
            // 
            this.LayerRangeMap.Image = ((System.Drawing.Image)(resources.GetObject("LayerRangeMap.Image")));
            this.LayerRangeMap.Name = "LayerRangeMap";
            resources.ApplyResources(this.LayerRangeMap, "LayerRangeMap");
            this.LayerRangeMap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LayerNewRange,
            this.LayerEditRange,
            this.LayerDelRange});
            this.LayerRangeMap.SubItemsExpandWidth = 14;
            // 
            // LayerNewRange
            // 
            this.LayerNewRange.Name = "LayerNewRange";
            resources.ApplyResources(this.LayerNewRange, "LayerNewRange");
            this.LayerNewRange.Click += new System.EventHandler(this.LayerNewRange_Click);
            // 
            // LayerEditRange
            // 
            this.LayerEditRange.Name = "LayerEditRange";
            resources.ApplyResources(this.LayerEditRange, "LayerEditRange");
            this.LayerEditRange.Click += new System.EventHandler(this.LayerEditRange_Click);
            // 
            // LayerDelRange
            // 
            this.LayerDelRange.Name = "LayerDelRange";
            resources.ApplyResources(this.LayerDelRange, "LayerDelRange");
            this.LayerDelRange.Click += new System.EventHandler(this.LayerDelRange_Click);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar3, "ribbonBar3");
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LayerTopBtn,
            this.LayerUpBtn,
            this.LayerDownBtn,
            this.LayerBottomBtn});
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // LayerTopBtn
            // 
            this.LayerTopBtn.Image = ((System.Drawing.Image)(resources.GetObject("LayerTopBtn.Image")));
            this.LayerTopBtn.Name = "LayerTopBtn";
            this.LayerTopBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.LayerTopBtn, "LayerTopBtn");
            this.LayerTopBtn.Click += new System.EventHandler(this.LayerTopBtn_Click);
            // 
            // LayerUpBtn
            // 
            this.LayerUpBtn.Image = ((System.Drawing.Image)(resources.GetObject("LayerUpBtn.Image")));
            this.LayerUpBtn.Name = "LayerUpBtn";
            this.LayerUpBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.LayerUpBtn, "LayerUpBtn");
            this.LayerUpBtn.Click += new System.EventHandler(this.LayerUpBtn_Click);
            // 
            // LayerDownBtn
            // 
            this.LayerDownBtn.Image = ((System.Drawing.Image)(resources.GetObject("LayerDownBtn.Image")));
            this.LayerDownBtn.Name = "LayerDownBtn";
            this.LayerDownBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.LayerDownBtn, "LayerDownBtn");
            this.LayerDownBtn.Click += new System.EventHandler(this.LayerDownBtn_Click);
            // 
            // LayerBottomBtn
            // 
            this.LayerBottomBtn.Image = ((System.Drawing.Image)(resources.GetObject("LayerBottomBtn.Image")));
            this.LayerBottomBtn.Name = "LayerBottomBtn";
            this.LayerBottomBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.LayerBottomBtn, "LayerBottomBtn");
            this.LayerBottomBtn.Click += new System.EventHandler(this.LayerBottomBtn_Click);
            // 
            // LayerRegionStyleRbar
            // 
            this.LayerRegionStyleRbar.AutoOverflowEnabled = true;
            this.LayerRegionStyleRbar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerRegionStyleRbar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerRegionStyleRbar.ContainerControlProcessDialogKey = true;
            this.LayerRegionStyleRbar.DialogLauncherVisible = true;
            resources.ApplyResources(this.LayerRegionStyleRbar, "LayerRegionStyleRbar");
            this.LayerRegionStyleRbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer26,
            this.itemContainer29});
            this.LayerRegionStyleRbar.Name = "LayerRegionStyleRbar";
            this.LayerRegionStyleRbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.LayerRegionStyleRbar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerRegionStyleRbar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer26
            // 
            this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer26.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer27,
            this.itemContainer28});
            this.itemContainer26.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer27
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem12,
            this.LayerFrameColor});
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            resources.ApplyResources(this.labelItem12, "labelItem12");
            // 
            // LayerFrameColor
            // 
            this.LayerFrameColor.Image = ((System.Drawing.Image)(resources.GetObject("LayerFrameColor.Image")));
            this.LayerFrameColor.ImagePaddingVertical = 8;
            this.LayerFrameColor.Name = "LayerFrameColor";
            this.LayerFrameColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(0, 0, 42, 14);
            this.LayerFrameColor.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.LayerFrameColor.SelectedColorChanged += new System.EventHandler(this.LayerFrameColor_SelectedColorChanged);
            // 
            // itemContainer28
            // 
            this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem15,
            this.LayerFrameWide});
            // 
            // labelItem15
            // 
            this.labelItem15.Name = "labelItem15";
            resources.ApplyResources(this.labelItem15, "labelItem15");
            // 
            // LayerFrameWide
            // 
            this.LayerFrameWide.DropDownHeight = 106;
            this.LayerFrameWide.Name = "LayerFrameWide";
            resources.ApplyResources(this.LayerFrameWide, "LayerFrameWide");
            this.LayerFrameWide.SelectedIndexChanged += new System.EventHandler(this.LayerFrameWide_SelectedIndexChanged);
            // 
            // itemContainer29
            // 
            this.itemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer29.Name = "itemContainer29";
            this.itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer30,
            this.itemContainer31});
            this.itemContainer29.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer30
            // 
            this.itemContainer30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer30.Name = "itemContainer30";
            this.itemContainer30.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem16,
            this.LayerFillColor});
            // 
            // labelItem16
            // 
            this.labelItem16.Name = "labelItem16";
            resources.ApplyResources(this.labelItem16, "labelItem16");
            // 
            // LayerFillColor
            // 
            this.LayerFillColor.Image = ((System.Drawing.Image)(resources.GetObject("LayerFillColor.Image")));
            this.LayerFillColor.ImagePaddingVertical = 8;
            this.LayerFillColor.Name = "LayerFillColor";
            this.LayerFillColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(0, 0, 42, 14);
            this.LayerFillColor.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.LayerFillColor.SelectedColorChanged += new System.EventHandler(this.LayerFillColor_SelectedColorChanged);
            // 
            // itemContainer31
            // 
            this.itemContainer31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer31.Name = "itemContainer31";
            this.itemContainer31.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem17,
            this.LayerIsFill});
            // 
            // labelItem17
            // 
            this.labelItem17.Name = "labelItem17";
            resources.ApplyResources(this.labelItem17, "labelItem17");
            // 
            // LayerIsFill
            // 
            this.LayerIsFill.Name = "LayerIsFill";
            this.LayerIsFill.ValueChanged += new System.EventHandler(this.LayerIsFill_ValueChanged);
            // 
            // LayerLineStyleRBar
            // 
            this.LayerLineStyleRBar.AutoOverflowEnabled = true;
            this.LayerLineStyleRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerLineStyleRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerLineStyleRBar.ContainerControlProcessDialogKey = true;
            this.LayerLineStyleRBar.DialogLauncherVisible = true;
            resources.ApplyResources(this.LayerLineStyleRBar, "LayerLineStyleRBar");
            this.LayerLineStyleRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer49});
            this.LayerLineStyleRBar.Name = "LayerLineStyleRBar";
            this.LayerLineStyleRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.LayerLineStyleRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerLineStyleRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerLineStyleRBar.DialogLauncherMouseDown += new System.Windows.Forms.MouseEventHandler(this.LayerLineStyleRBar_DialogLauncherMouseDown);
            // 
            // itemContainer49
            // 
            this.itemContainer49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer49.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer49.Name = "itemContainer49";
            this.itemContainer49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer50,
            this.itemContainer51});
            this.itemContainer49.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer50
            // 
            this.itemContainer50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer50.Name = "itemContainer50";
            this.itemContainer50.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem27,
            this.LayerLineColor});
            // 
            // labelItem27
            // 
            this.labelItem27.Name = "labelItem27";
            resources.ApplyResources(this.labelItem27, "labelItem27");
            // 
            // LayerLineColor
            // 
            this.LayerLineColor.Image = ((System.Drawing.Image)(resources.GetObject("LayerLineColor.Image")));
            this.LayerLineColor.ImagePaddingVertical = 8;
            this.LayerLineColor.Name = "LayerLineColor";
            this.LayerLineColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(0, 0, 42, 14);
            this.LayerLineColor.SelectedColorChanged += new System.EventHandler(this.LayerLineColor_SelectedColorChanged);
            // 
            // itemContainer51
            // 
            this.itemContainer51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer51.Name = "itemContainer51";
            this.itemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem28,
            this.LayerLineWide});
            // 
            // labelItem28
            // 
            this.labelItem28.Name = "labelItem28";
            resources.ApplyResources(this.labelItem28, "labelItem28");
            // 
            // LayerLineWide
            // 
            this.LayerLineWide.DropDownHeight = 106;
            this.LayerLineWide.Name = "LayerLineWide";
            resources.ApplyResources(this.LayerLineWide, "LayerLineWide");
            this.LayerLineWide.SelectedIndexChanged += new System.EventHandler(this.LayerLineWide_SelectedIndexChanged);
            // 
            // LayerPointStyleRBar
            // 
            this.LayerPointStyleRBar.AutoOverflowEnabled = true;
            this.LayerPointStyleRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerPointStyleRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerPointStyleRBar.ContainerControlProcessDialogKey = true;
            this.LayerPointStyleRBar.DialogLauncherVisible = true;
            resources.ApplyResources(this.LayerPointStyleRBar, "LayerPointStyleRBar");
            this.LayerPointStyleRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer46});
            this.LayerPointStyleRBar.Name = "LayerPointStyleRBar";
            this.LayerPointStyleRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.LayerPointStyleRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerPointStyleRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.LayerPointStyleRBar.DialogLauncherMouseDown += new System.Windows.Forms.MouseEventHandler(this.LayerPointStyle_DialogLauncherMouseDown);
            // 
            // itemContainer46
            // 
            this.itemContainer46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer46.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer46.Name = "itemContainer46";
            this.itemContainer46.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer47,
            this.itemContainer48});
            this.itemContainer46.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer47
            // 
            this.itemContainer47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer47.Name = "itemContainer47";
            this.itemContainer47.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem25,
            this.LayerPointColor});
            // 
            // labelItem25
            // 
            this.labelItem25.Name = "labelItem25";
            resources.ApplyResources(this.labelItem25, "labelItem25");
            // 
            // LayerPointColor
            // 
            this.LayerPointColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.LayerPointColor.Image = ((System.Drawing.Image)(resources.GetObject("LayerPointColor.Image")));
            this.LayerPointColor.ImagePaddingVertical = 8;
            this.LayerPointColor.Name = "LayerPointColor";
            this.LayerPointColor.SelectedColorImageRectangle = new System.Drawing.Rectangle(0, 0, 42, 14);
            this.LayerPointColor.SelectedColorChanged += new System.EventHandler(this.LayerPointColor_SelectedColorChanged);
            // 
            // itemContainer48
            // 
            this.itemContainer48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer48.Name = "itemContainer48";
            this.itemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem26,
            this.LayerPointSize});
            // 
            // labelItem26
            // 
            this.labelItem26.Name = "labelItem26";
            resources.ApplyResources(this.labelItem26, "labelItem26");
            // 
            // LayerPointSize
            // 
            this.LayerPointSize.DropDownHeight = 106;
            this.LayerPointSize.Name = "LayerPointSize";
            resources.ApplyResources(this.LayerPointSize, "LayerPointSize");
            this.LayerPointSize.SelectedIndexChanged += new System.EventHandler(this.LayerPointSize_SelectedIndexChanged);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonPanel3.Controls.Add(this.ribbonBar1);
            this.ribbonPanel3.Controls.Add(this.MapMeasureRBar);
            this.ribbonPanel3.Controls.Add(this.DataTIFFRBar);
            this.ribbonPanel3.Controls.Add(this.DataLayerRBar);
            resources.ApplyResources(this.ribbonPanel3, "ribbonPanel3");
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar1, "ribbonBar1");
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer32});
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer32
            // 
            this.itemContainer32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer32.ItemSpacing = 6;
            this.itemContainer32.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer32.Name = "itemContainer32";
            this.itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem18,
            this.MapSwitchSnap});
            this.itemContainer32.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // labelItem18
            // 
            this.labelItem18.Name = "labelItem18";
            resources.ApplyResources(this.labelItem18, "labelItem18");
            // 
            // MapSwitchSnap
            // 
            this.MapSwitchSnap.Name = "MapSwitchSnap";
            resources.ApplyResources(this.MapSwitchSnap, "MapSwitchSnap");
            this.MapSwitchSnap.ValueChanged += new System.EventHandler(this.MapSwitchSnap_ValueChanged);
            // 
            // MapMeasureRBar
            // 
            this.MapMeasureRBar.AutoOverflowEnabled = true;
            this.MapMeasureRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MapMeasureRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MapMeasureRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.MapMeasureRBar, "MapMeasureRBar");
            this.MapMeasureRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer9,
            this.MapClearMeasure});
            this.MapMeasureRBar.Name = "MapMeasureRBar";
            this.MapMeasureRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.MapMeasureRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MapMeasureRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10,
            this.itemContainer11,
            this.itemContainer12});
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.MapDisUnitCmb,
            this.MapDiseMeasure});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            resources.ApplyResources(this.labelItem5, "labelItem5");
            // 
            // MapDisUnitCmb
            // 
            this.MapDisUnitCmb.ComboWidth = 128;
            this.MapDisUnitCmb.DropDownHeight = 106;
            this.MapDisUnitCmb.Name = "MapDisUnitCmb";
            this.MapDisUnitCmb.SelectedIndexChanged += new System.EventHandler(this.MapDisUnitCmb_SelectedIndexChanged);
            // 
            // MapDiseMeasure
            // 
            this.MapDiseMeasure.Icon = ((System.Drawing.Icon)(resources.GetObject("MapDiseMeasure.Icon")));
            this.MapDiseMeasure.ImagePaddingHorizontal = 12;
            this.MapDiseMeasure.Name = "MapDiseMeasure";
            resources.ApplyResources(this.MapDiseMeasure, "MapDiseMeasure");
            this.MapDiseMeasure.Click += new System.EventHandler(this.MapDiseMeasure_Click);
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.MapAreaUnitCmb,
            this.MapAreaMeasure});
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            resources.ApplyResources(this.labelItem6, "labelItem6");
            // 
            // MapAreaUnitCmb
            // 
            this.MapAreaUnitCmb.ComboWidth = 128;
            this.MapAreaUnitCmb.DropDownHeight = 106;
            this.MapAreaUnitCmb.Name = "MapAreaUnitCmb";
            this.MapAreaUnitCmb.SelectedIndexChanged += new System.EventHandler(this.MapAreaUnitCmb_SelectedIndexChanged);
            // 
            // MapAreaMeasure
            // 
            this.MapAreaMeasure.Icon = ((System.Drawing.Icon)(resources.GetObject("MapAreaMeasure.Icon")));
            this.MapAreaMeasure.ImagePaddingHorizontal = 12;
            this.MapAreaMeasure.Name = "MapAreaMeasure";
            resources.ApplyResources(this.MapAreaMeasure, "MapAreaMeasure");
            this.MapAreaMeasure.Click += new System.EventHandler(this.MapAreaMeasure_Click);
            // 
            // itemContainer12
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.MapAngUnitCmb,
            this.MapAngleMeasure});
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            resources.ApplyResources(this.labelItem7, "labelItem7");
            // 
            // MapAngUnitCmb
            // 
            this.MapAngUnitCmb.ComboWidth = 128;
            this.MapAngUnitCmb.DropDownHeight = 106;
            this.MapAngUnitCmb.Name = "MapAngUnitCmb";
            this.MapAngUnitCmb.SelectedIndexChanged += new System.EventHandler(this.MapAngUnitCmb_SelectedIndexChanged);
            // 
            // MapAngleMeasure
            // 
            this.MapAngleMeasure.Icon = ((System.Drawing.Icon)(resources.GetObject("MapAngleMeasure.Icon")));
            this.MapAngleMeasure.ImagePaddingHorizontal = 12;
            this.MapAngleMeasure.Name = "MapAngleMeasure";
            resources.ApplyResources(this.MapAngleMeasure, "MapAngleMeasure");
            this.MapAngleMeasure.Click += new System.EventHandler(this.MapAngleMeasure_Click);
            // 
            // MapClearMeasure
            // 
            this.MapClearMeasure.Image = ((System.Drawing.Image)(resources.GetObject("MapClearMeasure.Image")));
            this.MapClearMeasure.Name = "MapClearMeasure";
            this.MapClearMeasure.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.MapClearMeasure, "MapClearMeasure");
            this.MapClearMeasure.Click += new System.EventHandler(this.MapClearMeasure_Click);
            // 
            // DataTIFFRBar
            // 
            this.DataTIFFRBar.AutoOverflowEnabled = true;
            this.DataTIFFRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataTIFFRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataTIFFRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.DataTIFFRBar, "DataTIFFRBar");
            this.DataTIFFRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17,
            this.ToolRectifyBtn,
            this.ToolGridViewBtn});
            this.DataTIFFRBar.Name = "DataTIFFRBar";
            this.DataTIFFRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.DataTIFFRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataTIFFRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer17
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer18});
            this.itemContainer17.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer18
            // 
            this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.DataLayersCmb});
            // 
            // labelItem14
            // 
            this.labelItem14.Name = "labelItem14";
            resources.ApplyResources(this.labelItem14, "labelItem14");
            // 
            // DataLayersCmb
            // 
            this.DataLayersCmb.ComboWidth = 128;
            this.DataLayersCmb.DropDownHeight = 106;
            this.DataLayersCmb.Name = "DataLayersCmb";
            // 
            // ToolRectifyBtn
            // 
            this.ToolRectifyBtn.Image = ((System.Drawing.Image)(resources.GetObject("ToolRectifyBtn.Image")));
            this.ToolRectifyBtn.Name = "ToolRectifyBtn";
            this.ToolRectifyBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.ToolRectifyBtn, "ToolRectifyBtn");
            this.ToolRectifyBtn.Click += new System.EventHandler(this.ToolRectifyBtn_Click);
            // 
            // ToolGridViewBtn
            // 
            this.ToolGridViewBtn.Image = ((System.Drawing.Image)(resources.GetObject("ToolGridViewBtn.Image")));
            this.ToolGridViewBtn.Name = "ToolGridViewBtn";
            this.ToolGridViewBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.ToolGridViewBtn, "ToolGridViewBtn");
            this.ToolGridViewBtn.Click += new System.EventHandler(this.ToolGridViewBtn_Click);
            // 
            // DataLayerRBar
            // 
            this.DataLayerRBar.AutoOverflowEnabled = true;
            this.DataLayerRBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataLayerRBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataLayerRBar.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.DataLayerRBar, "DataLayerRBar");
            this.DataLayerRBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolImagePyramid,
            this.ToolRebuildIndex});
            this.DataLayerRBar.Name = "DataLayerRBar";
            this.DataLayerRBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.DataLayerRBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DataLayerRBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ToolImagePyramid
            // 
            this.ToolImagePyramid.Image = ((System.Drawing.Image)(resources.GetObject("ToolImagePyramid.Image")));
            this.ToolImagePyramid.Name = "ToolImagePyramid";
            this.ToolImagePyramid.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.ToolImagePyramid, "ToolImagePyramid");
            this.ToolImagePyramid.Click += new System.EventHandler(this.ToolImagePyramid_Click);
            // 
            // ToolRebuildIndex
            // 
            this.ToolRebuildIndex.Image = ((System.Drawing.Image)(resources.GetObject("ToolRebuildIndex.Image")));
            this.ToolRebuildIndex.Name = "ToolRebuildIndex";
            this.ToolRebuildIndex.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.ToolRebuildIndex, "ToolRebuildIndex");
            this.ToolRebuildIndex.Click += new System.EventHandler(this.ToolRebuildIndex_Click);
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonPanel4.Controls.Add(this.ribbonBar5);
            this.ribbonPanel4.Controls.Add(this.ribbonBar4);
            resources.ApplyResources(this.ribbonPanel4, "ribbonPanel4");
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar5, "ribbonBar5");
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.QuerryAttributeTable});
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // QuerryAttributeTable
            // 
            this.QuerryAttributeTable.Image = ((System.Drawing.Image)(resources.GetObject("QuerryAttributeTable.Image")));
            this.QuerryAttributeTable.Name = "QuerryAttributeTable";
            this.QuerryAttributeTable.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.QuerryAttributeTable, "QuerryAttributeTable");
            this.QuerryAttributeTable.Click += new System.EventHandler(this.QuerryAttributeTable_Click);
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar4, "ribbonBar4");
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.QuerrySQL});
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // QuerrySQL
            // 
            this.QuerrySQL.Image = ((System.Drawing.Image)(resources.GetObject("QuerrySQL.Image")));
            this.QuerrySQL.Name = "QuerrySQL";
            this.QuerrySQL.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.QuerrySQL, "QuerrySQL");
            this.QuerrySQL.Click += new System.EventHandler(this.QuerrySQL_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonPanel2.Controls.Add(this.ribbonBar12);
            this.ribbonPanel2.Controls.Add(this.ribbonBar18);
            this.ribbonPanel2.Controls.Add(this.ribbonBar14);
            this.ribbonPanel2.Controls.Add(this.ribbonBar7);
            this.ribbonPanel2.Controls.Add(this.DataPostProcess);
            this.ribbonPanel2.Controls.Add(this.DataConvertRBar);
            this.ribbonPanel2.Controls.Add(this.StartDicRBar);
            this.ribbonPanel2.Controls.Add(this.ribbonBar6);
            this.ribbonPanel2.Controls.Add(this.ribbonBar2);
            this.ribbonPanel2.Controls.Add(this.ribbonBar16);
            this.ribbonPanel2.Controls.Add(this.StartCoordSysRBar);
            resources.ApplyResources(this.ribbonPanel2, "ribbonPanel2");
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonBar12
            // 
            this.ribbonBar12.AutoOverflowEnabled = true;
            this.ribbonBar12.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar12, "ribbonBar12");
            this.ribbonBar12.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolAboutBtn});
            this.ribbonBar12.Name = "ribbonBar12";
            this.ribbonBar12.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ToolAboutBtn
            // 
            this.ToolAboutBtn.Image = ((System.Drawing.Image)(resources.GetObject("ToolAboutBtn.Image")));
            this.ToolAboutBtn.Name = "ToolAboutBtn";
            this.ToolAboutBtn.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.ToolAboutBtn, "ToolAboutBtn");
            this.ToolAboutBtn.Click += new System.EventHandler(this.ToolAboutBtn_Click);
            // 
            // ribbonBar18
            // 
            this.ribbonBar18.AutoOverflowEnabled = true;
            this.ribbonBar18.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar18, "ribbonBar18");
            this.ribbonBar18.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MapLanguageType});
            this.ribbonBar18.Name = "ribbonBar18";
            this.ribbonBar18.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // MapLanguageType
            // 
            this.MapLanguageType.AutoExpandOnClick = true;
            this.MapLanguageType.Image = ((System.Drawing.Image)(resources.GetObject("MapLanguageType.Image")));
            this.MapLanguageType.Name = "MapLanguageType";
            this.MapLanguageType.PopupType = DevComponents.DotNetBar.ePopupType.ToolBar;
            this.MapLanguageType.PopupWidth = 100;
            this.MapLanguageType.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnZHCN,
            this.btnZHTW,
            this.btnENUS});
            this.MapLanguageType.SubItemsExpandWidth = 0;
            resources.ApplyResources(this.MapLanguageType, "MapLanguageType");
            // 
            // btnZHCN
            // 
            this.btnZHCN.Name = "btnZHCN";
            resources.ApplyResources(this.btnZHCN, "btnZHCN");
            this.btnZHCN.Click += new System.EventHandler(this.btnZHCN_Click);
            // 
            // btnZHTW
            // 
            this.btnZHTW.Name = "btnZHTW";
            resources.ApplyResources(this.btnZHTW, "btnZHTW");
            this.btnZHTW.Click += new System.EventHandler(this.btnZHTW_Click);
            // 
            // btnENUS
            // 
            this.btnENUS.Name = "btnENUS";
            resources.ApplyResources(this.btnENUS, "btnENUS");
            this.btnENUS.Click += new System.EventHandler(this.btnENUS_Click);
            // 
            // ribbonBar14
            // 
            this.ribbonBar14.AutoOverflowEnabled = true;
            this.ribbonBar14.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar14, "ribbonBar14");
            this.ribbonBar14.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnImgDownLoad});
            this.ribbonBar14.Name = "ribbonBar14";
            this.ribbonBar14.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnImgDownLoad
            // 
            this.btnImgDownLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnImgDownLoad.Image")));
            this.btnImgDownLoad.Name = "btnImgDownLoad";
            this.btnImgDownLoad.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.btnImgDownLoad, "btnImgDownLoad");
            this.btnImgDownLoad.Click += new System.EventHandler(this.btnImgDownLoad_Click);
            // 
            // ribbonBar7
            // 
            this.ribbonBar7.AutoOverflowEnabled = true;
            this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.ContainerControlProcessDialogKey = true;
            resources.ApplyResources(this.ribbonBar7, "ribbonBar7");
            this.ribbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ToolImportData});
            this.ribbonBar7.Name = "ribbonBar7";
        }
        #endregion 
    }
}
