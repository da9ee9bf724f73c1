/*
 * Runs a three-page wizard that creates a new map layer. Leaving page one stores the layer name
 * and geometry type in m_layerConfig. Page two's handlers edit m_layerConfig.FieldInfos and keep
 * the advFields tree in step with that list. Page three replaces m_coordSys from tree clicks, file
 * import, the editor dialog or the New menu. Finish checks that a project is open and compares
 * m_coordSys with the first map layer's system. It then calls CreateLayer to build the layer file
 * beside the project file, assigns m_coordSys and saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;

using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// Shown as a fixed dialog. DialogResult becomes OK only after the Finish handler has created
    /// and saved a layer.
    /// </summary>
    public class FrmCreateNewLayer : Form
    {
        private DevComponents.DotNetBar.Wizard wizCreatLayer;
        private DevComponents.DotNetBar.WizardPage wizardPage1;
        private DevComponents.DotNetBar.WizardPage wizardPage2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLayerType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLayerName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.WizardPage wizardPage3;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjName;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.AdvTree.AdvTree advPrjCoordSys;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.DotNetBar.ButtonX btnDelField;
        private DevComponents.DotNetBar.ButtonX btnEditField;
        private DevComponents.DotNetBar.ButtonX btnAddField;
        private DevComponents.AdvTree.AdvTree advFields;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ButtonX btnClearField;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonItem btnNewGeo;
        private DevComponents.DotNetBar.ButtonItem btnNewPrj;

        private System.ComponentModel.IContainer components = null;

       /// <summary>
       /// Receives the trimmed name and the geometry type when page one is left, and the field list
       /// while page two is in use; CreateLayer reads all three.
       /// </summary>
       private CLayerConfigInfo m_layerConfig = new CLayerConfigInfo();
       /// <summary>
       /// Looks up this form's localized message, caption and default-name strings by key.
       /// </summary>
       ResourceSettings _resource = new ResourceSettings(typeof(FrmCreateNewLayer));
       /// <summary>
       /// The default when the user picks nothing on page three.
       /// </summary>
       private CoordSys m_coordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
       /// <summary>
       /// The layer types are filled after InitializeComponent has created cmbLayerType, so the
       /// Load handler can select item 0.
       /// </summary>
       public FrmCreateNewLayer()
        {
            InitializeComponent();
            CFillComboBox.FillLayerTypeComboBox(cmbLayerType);
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three wizard pages and wires their events. Texts and layout come from the
        /// form resources through ApplyResources, including the captions of the three top
        /// coordinate-tree nodes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateNewLayer));
            this.wizCreatLayer = new DevComponents.DotNetBar.Wizard();
            this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.cmbLayerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtLayerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.wizardPage2 = new DevComponents.DotNetBar.WizardPage();
            this.btnClearField = new DevComponents.DotNetBar.ButtonX();
            this.btnDelField = new DevComponents.DotNetBar.ButtonX();
            this.btnEditField = new DevComponents.DotNetBar.ButtonX();
            this.btnAddField = new DevComponents.DotNetBar.ButtonX();
            this.advFields = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.wizardPage3 = new DevComponents.DotNetBar.WizardPage();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnNewGeo = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewPrj = new DevComponents.DotNetBar.ButtonItem();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.txtPrjName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.advPrjCoordSys = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.node2 = new DevComponents.AdvTree.Node();
            this.node3 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.wizCreatLayer.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advFields)).BeginInit();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advPrjCoordSys)).BeginInit();
            this.SuspendLayout();
            // 
            // wizCreatLayer
            // 
            resources.ApplyResources(this.wizCreatLayer, "wizCreatLayer");
            this.wizCreatLayer.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizCreatLayer.ButtonStyle = DevComponents.DotNetBar.eWizardStyle.Office2007;
            this.wizCreatLayer.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizCreatLayer.FinishButtonTabIndex = 3;
            this.wizCreatLayer.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizCreatLayer.FooterStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizCreatLayer.ForeColor = System.Drawing.Color.FromArgb(15, 57, 129);
            this.wizCreatLayer.HeaderCaptionFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.wizCreatLayer.HeaderDescriptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wizCreatLayer.HeaderDescriptionIndent = 62;
            this.wizCreatLayer.HeaderDescriptionVisible = false;
            this.wizCreatLayer.HeaderImageAlignment = DevComponents.DotNetBar.eWizardTitleImageAlignment.Left;
            this.wizCreatLayer.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            this.wizCreatLayer.HeaderStyle.BackColorGradientAngle = 90;
            this.wizCreatLayer.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.wizCreatLayer.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(121, 157, 182);
            this.wizCreatLayer.HeaderStyle.BorderBottomWidth = 1;
            this.wizCreatLayer.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizCreatLayer.HeaderStyle.BorderLeftWidth = 1;
            this.wizCreatLayer.HeaderStyle.BorderRightWidth = 1;
            this.wizCreatLayer.HeaderStyle.BorderTopWidth = 1;
            this.wizCreatLayer.HeaderStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizCreatLayer.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizCreatLayer.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizCreatLayer.HeaderTitleIndent = 62;
            this.wizCreatLayer.HelpButtonVisible = false;
            this.wizCreatLayer.Name = "wizCreatLayer";
            this.wizCreatLayer.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3});
            this.wizCreatLayer.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizCreatLayer_NextButtonClick);
            this.wizCreatLayer.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizCreatLayer_FinishButtonClick);
            // 
            // wizardPage1
            // 
            resources.ApplyResources(this.wizardPage1, "wizardPage1");
            this.wizardPage1.AntiAlias = false;
            this.wizardPage1.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizardPage1.Controls.Add(this.cmbLayerType);
            this.wizardPage1.Controls.Add(this.txtLayerName);
            this.wizardPage1.Controls.Add(this.labelX2);
            this.wizardPage1.Controls.Add(this.labelX1);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cmbLayerType
            // 
            this.cmbLayerType.DisplayMember = "Text";
            this.cmbLayerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLayerType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLayerType, "cmbLayerType");
            this.cmbLayerType.Name = "cmbLayerType";
            this.cmbLayerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // txtLayerName
            // 
            this.txtLayerName.Border.Class = "TextBoxBorder";
            this.txtLayerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtLayerName, "txtLayerName");
            this.txtLayerName.Name = "txtLayerName";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // wizardPage2
            // 
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.AntiAlias = false;
            this.wizardPage2.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizardPage2.Controls.Add(this.btnClearField);
            this.wizardPage2.Controls.Add(this.btnDelField);
            this.wizardPage2.Controls.Add(this.btnEditField);
            this.wizardPage2.Controls.Add(this.btnAddField);
            this.wizardPage2.Controls.Add(this.advFields);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnClearField
            // 
            this.btnClearField.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearField.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnClearField, "btnClearField");
            this.btnClearField.Name = "btnClearField";
            this.btnClearField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearField.Click += new System.EventHandler(this.btnClearField_Click);
            // 
            // btnDelField
            // 
            this.btnDelField.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelField.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnDelField, "btnDelField");
            this.btnDelField.Name = "btnDelField";
            this.btnDelField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelField.Click += new System.EventHandler(this.btnDelField_Click);
            // 
            // btnEditField
            // 
            this.btnEditField.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditField.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEditField, "btnEditField");
            this.btnEditField.Name = "btnEditField";
            this.btnEditField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditField.Click += new System.EventHandler(this.btnEditField_Click);
            // 
            // btnAddField
            // 
            this.btnAddField.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddField.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnAddField, "btnAddField");
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddField.Click += new System.EventHandler(this.btnAddField_Click);
            // 
            // advFields
            // 
            this.advFields.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advFields.AllowDrop = true;
            this.advFields.BackColor = System.Drawing.SystemColors.Window;
            this.advFields.BackgroundStyle.Class = "TreeBorderKey";
            this.advFields.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advFields.Columns.Add(this.columnHeader1);
            this.advFields.Columns.Add(this.columnHeader2);
            this.advFields.ExpandWidth = 0;
            resources.ApplyResources(this.advFields, "advFields");
            this.advFields.Name = "advFields";
            this.advFields.NodesConnector = this.nodeConnector2;
            this.advFields.NodeStyle = this.elementStyle2;
            this.advFields.PathSeparator = ";";
            this.advFields.Styles.Add(this.elementStyle2);
            this.advFields.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advFields_NodeClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            this.columnHeader1.Width.Absolute = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            this.columnHeader2.Width.Absolute = 105;
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // wizardPage3
            // 
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.AntiAlias = false;
            this.wizardPage3.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.wizardPage3.Controls.Add(this.buttonX1);
            this.wizardPage3.Controls.Add(this.btnEdit);
            this.wizardPage3.Controls.Add(this.btnExport);
            this.wizardPage3.Controls.Add(this.btnImport);
            this.wizardPage3.Controls.Add(this.txtPrjName);
            this.wizardPage3.Controls.Add(this.labelX3);
            this.wizardPage3.Controls.Add(this.advPrjCoordSys);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewGeo,
            this.btnNewPrj});
            // 
            // btnNewGeo
            // 
            this.btnNewGeo.GlobalItem = false;
            this.btnNewGeo.Name = "btnNewGeo";
            resources.ApplyResources(this.btnNewGeo, "btnNewGeo");
            this.btnNewGeo.Click += new System.EventHandler(this.btnNewGeo_Click);
            // 
            // btnNewPrj
            // 
            this.btnNewPrj.GlobalItem = false;
            this.btnNewPrj.Name = "btnNewPrj";
            resources.ApplyResources(this.btnNewPrj, "btnNewPrj");
            this.btnNewPrj.Click += new System.EventHandler(this.btnNewPrj_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtPrjName
            // 
            this.txtPrjName.Border.Class = "TextBoxBorder";
            this.txtPrjName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjName, "txtPrjName");
            this.txtPrjName.Name = "txtPrjName";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // advPrjCoordSys
            // 
            this.advPrjCoordSys.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advPrjCoordSys.AllowDrop = true;
            resources.ApplyResources(this.advPrjCoordSys, "advPrjCoordSys");
            this.advPrjCoordSys.BackColor = System.Drawing.SystemColors.Window;
            this.advPrjCoordSys.BackgroundStyle.Class = "TreeBorderKey";
            this.advPrjCoordSys.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advPrjCoordSys.Name = "advPrjCoordSys";
            this.advPrjCoordSys.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1,
            this.node2,
            this.node3});
            this.advPrjCoordSys.NodesConnector = this.nodeConnector1;
            this.advPrjCoordSys.NodeStyle = this.elementStyle1;
            this.advPrjCoordSys.PathSeparator = ";";
            this.advPrjCoordSys.Styles.Add(this.elementStyle1);
            this.advPrjCoordSys.BeforeNodeDragStart += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advPrjCoordSys_BeforeNodeDragStart);
            this.advPrjCoordSys.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advPrjCoordSys_NodeClick);
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            resources.ApplyResources(this.node1, "node1");
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            resources.ApplyResources(this.node2, "node2");
            // 
            // node3
            // 
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            resources.ApplyResources(this.node3, "node3");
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
            // FrmCreateNewLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizCreatLayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateNewLayer";
            this.Load += new System.EventHandler(this.FrmCreateNewLayer_Load);
            this.wizCreatLayer.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advFields)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advPrjCoordSys)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the starting wizard state: first layer type selected, field buttons off, default
        /// coordinate name shown and the coordinate tree filled.
        /// </summary>
        private void FrmCreateNewLayer_Load(object sender, EventArgs e)
        {
            // Assumes FillLayerTypeComboBox added at least one item; an empty combo box makes
            // index 0 throw.
            cmbLayerType.SelectedIndex = 0;

            // Edit and Delete need a selected field and Clear needs at least one field; the list
            // is empty at this point.
            btnEditField.Enabled = false;
            btnDelField.Enabled = false;
            btnClearField.Enabled = false;
            
            // The default name shown before any tree selection; it matches the WGS 1984 system
            // that m_coordSys holds at creation.
            txtPrjName.Text = _resource.GetLangString("0701");
            
            InitializePrjTree();
        }
        /// <summary>
        /// Fills the three designer-made top nodes. Index 0 gets one local entry, index 1 one child
        /// per geographic ID name, and index 2 gets five datum groups holding the matching
        /// projected ID names. Any exception is shown as a message and the tree stays partly
        /// filled.
        /// </summary>
        private void InitializePrjTree()
        {
            try
            {
                // Nodes 0 to 2 are node1 to node3 from InitializeComponent. The click handler
                // tells these categories apart by their captions.
                DevComponents.AdvTree.Node nodeLocal = advPrjCoordSys.Nodes[0];
                DevComponents.AdvTree.Node nodeChild;
                if (null != nodeLocal)
                {
                    nodeChild = new DevComponents.AdvTree.Node();
                    nodeChild.Text = _resource.GetLangString("0702");
                    nodeLocal.Nodes.Add(nodeChild);
                }

                DevComponents.AdvTree.Node nodeGeo = advPrjCoordSys.Nodes[1];
                if (null != nodeGeo)
                {
                    // The enum names themselves become node texts. The click handler later passes
                    // a geographic node's text to CreateGeoCoordSys, so these names act as the
                    // lookup keys.
                    string[] geoCoordsysID = Enum.GetNames(typeof(GeoCoordSysID));
                    foreach (string id in geoCoordsysID)
                    {
                        // Names containing "User_Defined_Geo" are left out of the pick list;
                        // user-made systems come from the New menu instead.
                        if (id.IndexOf("User_Defined_Geo") == -1)
                        {
                            nodeChild = new DevComponents.AdvTree.Node();
                            nodeChild.Text = id;
                            nodeGeo.Nodes.Add(nodeChild);
                        }
                    }
                }

                DevComponents.AdvTree.Node nodePrj = advPrjCoordSys.Nodes[2];
                if (null != nodePrj)
                {
                    // The five datum names and the loop bound of five must change together; a name
                    // with no matching PrjCoordSysID entry still adds an empty group.
                    DevComponents.AdvTree.Node[] nodePrtypes = new DevComponents.AdvTree.Node[5];
                    for (int i = 0; i < 5; i++)
                    {
                        nodePrtypes[i] = new DevComponents.AdvTree.Node();
                    }
                    if (null != nodePrtypes)
                    {
                        nodePrtypes[0].Text = "WGS_1984";
                        nodePrtypes[1].Text = "Beijing_1954";
                        nodePrtypes[2].Text = "Xian_1980";
                        nodePrtypes[3].Text = "China_2000";
                        nodePrtypes[4].Text = "TWD_97";
                    }
                    string[] prjCoordsysID = Enum.GetNames(typeof(PrjCoordSysID));
                    for (int j = 0; j < 5; j++)
                    {
                        foreach (string id in prjCoordsysID)
                        {
                            // A projected ID is filed under every datum group whose name occurs
                            // anywhere in it, so an ID containing two of these names appears in
                            // both groups.
                            if (-1 == id.IndexOf(nodePrtypes[j].Text))
                            { continue; }
                            // The projected ID text is what the click handler later passes to
                            // CreatePrjCoordSys.
                            nodeChild = new DevComponents.AdvTree.Node();
                            nodeChild.Text = id;
                            nodePrtypes[j].Nodes.Add(nodeChild);
                        }
                        // The group is attached to the projected category after its matching
                        // children have been added.
                        nodePrj.Nodes.Add(nodePrtypes[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Edit, Export and Import all act on m_coordSys. They are switched on after a concrete
        /// system is chosen or created, and switched off when a category or group node is clicked.
        /// </summary>
        private void InitializePrjBtn(bool bIsEnable)
        {
            btnEdit.Enabled = bIsEnable;
            btnExport.Enabled = bIsEnable;
            btnImport.Enabled = bIsEnable;
        }
        /// <summary>
        /// Validates the page being left, and setting e.Cancel keeps the wizard on that page. The
        /// fields page (index 1) has no check, so a layer may be created with zero fields.
        /// </summary>
        private void wizCreatLayer_NextButtonClick(object sender, CancelEventArgs e)
        {//先填充属性结构表再显示空间参考系
            if (wizCreatLayer.SelectedPageIndex == 0)
            {
                if (string.IsNullOrEmpty(txtLayerName.Text.Trim()))
                {
                    MessageBox.Show(_resource.GetLangString("0703"));//"未输入图层名！");
                    e.Cancel = true;
                }
                else
                {
                    // Trimmed, so " roads " is stored as "roads" and CreateLayer later names the
                    // file roads.emd.
                    m_layerConfig.LayerName = txtLayerName.Text.Trim();
                    // The visible combo text is converted, not the selected index.
                    m_layerConfig.LayerType = CTypeConver.StringToGeoType(cmbLayerType.Text);
                }
            }
            else if (wizCreatLayer.SelectedPageIndex == 2)
            {
                DevComponents.AdvTree.Node node = advPrjCoordSys.SelectedNode;
                // Rejects a missing selection, a top-level category node, and a datum group under
                // the projected category; only a leaf coordinate system may pass. The group test
                // compares by text, so it relies on node texts being unique across the three
                // categories.
                if (null == node || null == node.Parent || node.Parent.Text == advPrjCoordSys.Nodes[2].Text)
                {
                    MessageBox.Show(_resource.GetLangString(""));
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Checks the project state, creates the layer with the collected fields, applies
        /// m_coordSys, saves and closes. The two early returns skip Close.
        /// </summary>
        private void wizCreatLayer_FinishButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Returning here leaves the wizard open so the user can cancel it; Close below
                // is reached only after the try block finishes without returning.
                if (!SysMana.ProjectManager.IsOpen)
                { 
                    MessageBox.Show("请先创建或者打开一个工程然后在创建图层！");
                    return;
                }
                // The first layer's coordinate system stands for the map's. A mismatch only asks
                // for confirmation, and Cancel returns without setting DialogResult, so the dialog
                // stays open.
                if (SysMana.ProjectManager.Map.LayerCount > 0)
                {
                    // The layer at index 0 is taken as the reference system for the whole map.
                    CoordSys coordSys = SysMana.ProjectManager.Map.GetLayer(0).CoordSys;
                    // If the user picked nothing on page three, m_coordSys is still the WGS 1984
                    // default it was created with.
                    if (!coordSys.Equals(m_coordSys))
                    {
                        DialogResult confirmResult = MessageBox.Show(_resource.GetLangString("0704"), _resource.GetLangString("0705"), MessageBoxButtons.OKCancel);
                        if (confirmResult == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                
                // CreateLayer returns null when no project is open or the map does not create the
                // layer, which leads to the message branch.
                Layer pLayer = CreateLayer();
                if (null != pLayer)
                {
                    // The coordinate system is assigned after the layer and its fields exist and
                    // before Save, so it is written with the layer.
                    pLayer.CoordSys = m_coordSys;
                    pLayer.Save();
                    // OK tells the caller that a layer was saved. On failure DialogResult is left
                    // unset, but Close below still runs.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(_resource.GetLangString("0706"));
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached after success and after the failure message, so the dialog closes in both
            // cases.
            this.Close();
        }
        /// <summary>
        /// 空间坐标系树选择事件  -- 更新m_coordSys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advPrjCoordSys_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            try
            {
                DevComponents.AdvTree.Node node = advPrjCoordSys.SelectedNode;
                if (null == node) return;
                // The category nodes are matched by their localized captions from the resource
                // file, so these strings must stay identical to the node texts applied in
                // InitializeComponent, or no branch matches and the buttons stay disabled.
                if (null != node.Parent && node.Parent.Text == _resource.GetLangString("0707"))//本地坐标系
                {
                    m_coordSys = new CoordSys();
                    // A local system is a fresh CoordSys with default settings.
                    txtPrjName.Text = node.Text;
                    InitializePrjBtn(true);
                }
                else if (null != node.Parent && node.Parent.Text == _resource.GetLangString("0708"))//地理坐标系
                {
                    // The node text is the GeoCoordSysID name added in InitializePrjTree.
                    m_coordSys = CoordSysFactory.CreateGeoCoordSys(node.Text);
                    txtPrjName.Text = node.Text;
                    InitializePrjBtn(true);
                }
                else if (null != node.Parent && null != node.Parent.Parent && node.Parent.Parent.Text == _resource.GetLangString("0709"))//投影坐标系
                {
                    // The node text is a PrjCoordSysID name taken from a datum group.
                    m_coordSys = CoordSysFactory.CreatePrjCoordSys(node.Text);
                    txtPrjName.Text = node.Text;
                    InitializePrjBtn(true);
                }
                else
                {
                    // Category and datum-group nodes leave m_coordSys and txtPrjName unchanged.
                    InitializePrjBtn(false); ;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Re-encodes the text through the system ANSI code page into UTF-16. Characters the code
        /// page cannot represent come back as replacement characters.
        /// </summary>
        private string DefToUnicode(string strSrc)
        {
            System.Text.Encoding Def = System.Text.Encoding.Default;
            System.Text.Encoding Unicode = System.Text.Encoding.Unicode;
            byte[] DefBytes = Def.GetBytes(strSrc);
            byte[] UnicodeBytes  = System.Text.Encoding.Convert(Def, Unicode, DefBytes);
            string strUnicode = Unicode.GetString(UnicodeBytes);

            return strUnicode;
        }
        /// <summary>
        /// 新建图层
        /// </summary>
        private Layer CreateLayer()
        {
            // Exceptions propagate to the Finish handler, which rethrows them. A null return means
            // no layer was made.
            try
            {
                if (!SysMana.ProjectManager.IsOpen)
                {
                    return null;
                }
               string path = SysMana.ProjectManager.Path;
               // Keeps everything up to and including the last separator of the project path and
               // appends the layer name, e.g. "C:\maps\p.smp" and layer "roads" give
               // "C:\maps\roads.emd". A path with no separator gives pos -1, so Remove(0) leaves
               // only the layer name.
               int pos = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
               path = path.Remove(pos + 1) + m_layerConfig.LayerName + ".emd";

               // The built path is passed through the ANSI round trip before it reaches
               // CreateLayer.
               string pathUnicode = DefToUnicode(path);

               // The layer is created in the open project's map with the geometry type chosen on
               // page one.
               Layer layer = SysMana.ProjectManager.Map.CreateLayer(m_layerConfig.LayerType, pathUnicode);
               if (null == layer)
               {
                    return null;
               }
               // The fields are added through a VectorLayer cast; the fields collected on page two
               // are copied in list order.
               VectorLayer vecLayer = layer as VectorLayer;
               int fieldNum = m_layerConfig.FieldInfos.Count;
               for (int i = 0; i < fieldNum; ++i)
               {
                    FieldInfo field = m_layerConfig.FieldInfos[i];
                    vecLayer.AddField(field);
               }
                return layer;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces m_coordSys with a system read from a file the user picks, through
        /// CoordSysFactory.CreateCoordSysFromPrj.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = _resource.GetLangString("070A");
            openDlg.Title = _resource.GetLangString("070B");
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                // When the file cannot be read, the message is shown and m_coordSys is kept.
                CoordSys coordSys = CoordSysFactory.CreateCoordSysFromPrj(openDlg.FileName);
                if (null == coordSys)
                {
                    MessageBox.Show(_resource.GetLangString("070C"));
                    return;
                }
                // Importing does not update txtPrjName, so the shown name can differ from the
                // system in use.
                m_coordSys = coordSys;
            }
        }

        /// <summary>
        /// Writes the current m_coordSys to the chosen file. The success or failure message follows
        /// SaveAsPrj's return value.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                bool bResult = false;
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.Filter = _resource.GetLangString("070A");
                saveDlg.Title = _resource.GetLangString("070D");
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    string path = saveDlg.FileName;
                    // Exports whatever m_coordSys holds now, including the default when nothing
                    // was picked.
                    bResult = m_coordSys.SaveAsPrj(path);
                    if (bResult)
                    {
                        MessageBox.Show(_resource.GetLangString("070E"));
                    }
                    else
                    {
                        MessageBox.Show(_resource.GetLangString("070F"));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The editor receives the current system; m_coordSys and the name change only when it
            // returns OK.
            FrmEditCoordSys frm = new FrmEditCoordSys(m_coordSys);
            frm.PrjName = txtPrjName.Text;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_coordSys = frm.CoordSys;
                txtPrjName.Text = frm.PrjName;
            }
        }

    #region 修改属性结构  

        private void btnAddField_Click(object sender, EventArgs e)
        {
            // The existing field list is passed so the field dialog can check the new field
            // against it.
            FrmCreateField frm = new FrmCreateField(m_layerConfig.FieldInfos);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The tree is rebuilt from the list after each add, so node indexes keep matching
                // list indexes.
                m_layerConfig.FieldInfos.Add(frm.FieldInfo);
                advFieldsUpData();
                // Edit and Delete stay off until a field node is clicked.
                btnClearField.Enabled = true;
            }
        }

        private void btnEditField_Click(object sender, EventArgs e)
        {
            // advFields is rebuilt in list order with one node per field, so the tree index is
            // also the FieldInfos index.
            int index = advFields.SelectedIndex;
            if (index < 0) return;
            FieldInfo fieldInfo = m_layerConfig.FieldInfos[index];
            FrmCreateField frm = new FrmCreateField(m_layerConfig.FieldInfos, fieldInfo);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The edited field replaces the old one at the same index, so field order is kept.
                m_layerConfig.FieldInfos[index] = frm.FieldInfo;
                advFieldsUpData();
            }
        }

        /// <summary>
        /// Rebuilds advFields from scratch in list order, with the name in the first column and the
        /// description in a second cell. Clearing first drops any selection.
        /// </summary>
        private void advFieldsUpData()
        {
            advFields.Nodes.Clear();
            int num = m_layerConfig.FieldInfos.Count;
            for (int i = 0; i < num; ++i)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                node.Text = m_layerConfig.FieldInfos[i].strName;
                node.Cells.Add(new DevComponents.AdvTree.Cell(m_layerConfig.FieldInfos[i].strDescription));
                advFields.Nodes.Add(node);
            }
        }
        private void btnDelField_Click(object sender, EventArgs e)
        {
            int index = advFields.SelectedIndex;
            if (index >= 0)
            {
                // The list and the tree are shortened at the same index to keep them aligned
                // without a rebuild.
                m_layerConfig.FieldInfos.RemoveAt(index);
                advFields.Nodes.RemoveAt(index);
            }
            // The selection is cleared and the per-field buttons are disabled because no node is
            // selected after a deletion.
            advFields.SelectedIndex = -1;
            btnEditField.Enabled = false;
            btnDelField.Enabled = false;

            // Clear stays enabled only while fields remain.
            if (m_layerConfig.FieldInfos.Count > 0)
            {
                btnClearField.Enabled = true;
            }
        }

        private void btnClearField_Click(object sender, EventArgs e)
        {
            // The list and the tree are both emptied so they stay aligned at zero entries.
            m_layerConfig.FieldInfos.Clear();
            advFields.Nodes.Clear();
            btnEditField.Enabled = false;
            btnDelField.Enabled = false;
            btnClearField.Enabled = false;
        }
        /// <summary>
        /// Turns the per-field buttons on or off to match whether a field node is selected after
        /// the click.
        /// </summary>
        private void advFields_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (advFields.SelectedIndex > -1)
            {
                btnDelField.Enabled = true;
                btnEditField.Enabled = true;
            }
            else
            {
                btnDelField.Enabled = false;
                btnEditField.Enabled = false;
            }
        }
    #endregion

        /// <summary>
        /// Opens the editor on a new geographic system with default settings. On OK the result
        /// becomes m_coordSys and its name is shown, while the tree selection stays as it was.
        /// </summary>
        private void btnNewGeo_Click(object sender, EventArgs e)
        {
            try
            {

                GeoCoordSys geo = new GeoCoordSys();
                FrmEditCoordSys frm = new FrmEditCoordSys(geo);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = frm.CoordSys;
                    txtPrjName.Text = frm.PrjName;
                    InitializePrjBtn(true);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works like the geographic case, but starts from a new projected system with default
        /// settings.
        /// </summary>
        private void btnNewPrj_Click(object sender, EventArgs e)
        {

            try
            {
                PrjCoordSys prj = new PrjCoordSys();
                FrmEditCoordSys frm = new FrmEditCoordSys(prj);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = frm.CoordSys;
                    txtPrjName.Text = frm.PrjName;
                    InitializePrjBtn(true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void advPrjCoordSys_BeforeNodeDragStart(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
        {
            // Dragging is cancelled so the fixed category, group and system hierarchy that the
            // click and Next checks depend on cannot be rearranged.
            e.Cancel = true;
        }
    }
}
