/*
 * A dialog for assembling a list of layer definitions, each with its own fields, and saving them
 * to a data dictionary file. m_layerInfos is the record of layers. advLayer shows one node per
 * layer at the same index, and advFields shows the fields of the selected layer, so each edit
 * changes the list first and then rebuilds or trims the matching tree. Selection changes in the
 * two trees switch the add, edit and delete buttons on and off, which keeps field actions tied to
 * a chosen layer. OK writes the layers into a new file through CSqliteData, and Import appends
 * layers read from an existing file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    public class FrmCreateDataDictionary : FrmTemplete 
    {
        /// <summary>
        /// Looks up localized strings by key for this form; btnOK_Click and btnImport_Click take
        /// their dialog titles, filter and finish message from it.
        /// </summary>
        ResourceSettings _resource = new ResourceSettings(typeof(FrmCreateDataDictionary));
        /// <summary>
        /// Working set of layers. Its order must match the nodes of advLayer, because the handlers
        /// map advLayer.SelectedIndex straight into this list.
        /// </summary>
        private List<CLayerConfigInfo> m_layerInfos = new List<CLayerConfigInfo>();
        /// <summary>
        /// Checked by Dispose; InitializeComponent never assigns it, so it stays null.
        /// </summary>
        private IContainer components = null;

        #region 添加控件

        /// <summary>
        /// Controls created and wired in InitializeComponent: the layer group (advLayer and its
        /// buttons), the field group (advFields and its buttons), and the OK, Cancel and Import
        /// buttons.
        /// </summary>
        private GroupBox groupBox2;
        private ButtonX btnDeleteField;
        private ButtonX btnEditField;
        private ButtonX btnAddField;
        private AdvTree advFields;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private NodeConnector nodeConnector5;
        private ElementStyle elementStyle5;
        private GroupBox groupBox1;
        private ButtonX btnDeleteLayer;
        private ButtonX btnEditLayer;
        private ButtonX btnAddLayer;
        private AdvTree advLayer;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private NodeConnector nodeConnector4;
        private ElementStyle elementStyle4;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private ButtonX btnImport;
        #endregion


        #region 界面方法

        /// <summary>
        /// 初始化方法
        /// </summary>
        public FrmCreateDataDictionary()
        {
            InitializeComponent();
        }

        //默认界面初始化状态
        private void FrmCreateDataDictionary_Load(object sender, EventArgs e)
        {
            // Nothing is selected when the form opens, so only adding a layer is possible; the
            // other buttons wait for advLayer_SelectedIndexChanged or
            // advFields_SelectedIndexChanged.
            btnAddLayer.Enabled = true;
            btnAddField.Enabled = false;
            btnDeleteField.Enabled = false;
            btnEditField.Enabled = false;
            btnDeleteLayer.Enabled = false;
            btnEditLayer.Enabled = false;
        }

        //更新层级属性
        private void UpDataLayerTree()
        {
            // Rebuilds the whole tree from m_layerInfos, one node per layer in list order, with
            // the name as text and the layer type, turned into a string by CTypeConver, as the
            // second cell. This keeps node index i equal to list index i.
            advLayer.Nodes.Clear();
            for (int i = 0; i < m_layerInfos.Count; i++)
            {
                Node node = new Node();
                node.Text = m_layerInfos[i].LayerName;
                node.Cells.Add(new Cell(CTypeConver.GeoLayerTypeToString(m_layerInfos[i].LayerType)));
                advLayer.Nodes.Add(node);
            }
        }

        #endregion

        #region 层级属性

        /// <summary>
        /// 添加图层
        /// </summary>
        private void btnAddLayer_Click(object sender, EventArgs e)
        {
            FrmCreateLayer frmCreateDialog = new FrmCreateLayer();
            frmCreateDialog.LayerInfos = m_layerInfos;//把目前所有的图层信息放在新建的里面
            if (frmCreateDialog.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the list untouched; only OK appends the returned
                // LayerInfo at the end.
                m_layerInfos.Add(frmCreateDialog.LayerInfo);
                UpDataLayerTree();
            }

        }

        /// <summary>
        /// 编辑已有图层
        /// </summary>
        private void btnEditLayer_Click(object sender, EventArgs e)
        {
            int nIndex = advLayer.SelectedIndex;
            // Index -1 means no layer is selected, so the button then does nothing.
            if(nIndex >-1)
            {
                FrmCreateLayer frmCreateDialog = new FrmCreateLayer(m_layerInfos[nIndex]);
                frmCreateDialog.LayerInfos = m_layerInfos;
                if (frmCreateDialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's LayerInfo replaces the entry at the same index, then the tree
                    // is rebuilt from the list.
                    m_layerInfos[nIndex] = frmCreateDialog.LayerInfo;
                    UpDataLayerTree();
                }
            }
        }

        /// <summary>
        /// 删除图层
        /// </summary>
        private void btnDeleteLayer_Click(object sender, EventArgs e)
        {
            int nIndex = advLayer.SelectedIndex;
            if (nIndex != -1)
            {
                // The node and the list entry are removed at the same index so that tree and list
                // stay aligned; the field tree is emptied because its layer is gone.
                advLayer.Nodes.RemoveAt(nIndex);
                advFields.Nodes.Clear();
                m_layerInfos.RemoveAt(nIndex);
                advLayer.SelectedIndex = -1;

            }
            // Every button except Add layer is disabled afterwards, whether or not anything was
            // removed.
            btnAddField.Enabled = false;
            btnDeleteField.Enabled = false;
            btnEditField.Enabled = false;
            btnDeleteLayer.Enabled = false;
            btnEditLayer.Enabled = false;
        }

        #endregion

        /// <summary>
        /// 添加要素字段
        /// </summary>
        private void btnAddField_Click(object sender, EventArgs e)
        {
            int nIndex = advLayer.SelectedIndex;
            // Fields can only be added to a selected layer, and the dialog receives that layer's
            // current field list.
            if (nIndex >= 0)
            {
                try
                {
                    FrmCreateField newField = new FrmCreateField(m_layerInfos[nIndex].FieldInfos);
                    if (newField.ShowDialog() == DialogResult.OK)
                    {
                        // The new field goes to the end of the layer's FieldInfos, and the field
                        // tree is then rebuilt from that list.
                        m_layerInfos[nIndex].FieldInfos.Add(newField.FieldInfo);
                        advFieldsUpData();
                    }
                }
                catch (Exception err)
                {
                    // Errors from the dialog or the list are shown in a message box instead of
                    // reaching the caller.
                    MessageBox.Show(err.Message);
                }
            }
        }


        /// <summary>
        /// 编辑要素属性
        /// </summary>
        private void btnEditField_Click(object sender, EventArgs e)
        {
            try
            {
                int nLayerIndex = advLayer.SelectedIndex;
                if (nLayerIndex >= 0)
                {
                    List<FieldInfo> fieldInfos = m_layerInfos[nLayerIndex].FieldInfos;
                    int nFieldIndex = advFields.SelectedIndex;
                    // The field index maps into the selected layer's FieldInfos because advFields
                    // is filled from that list in the same order.
                    if (nFieldIndex >= 0)
                    {
                        FieldInfo currentFieldInfo = fieldInfos[nFieldIndex];
                        FrmCreateField newField = new FrmCreateField(m_layerInfos[nLayerIndex].FieldInfos, currentFieldInfo);
                        if (newField.ShowDialog() == DialogResult.OK)
                        {
                            // Replaces the field at the same position, so field order and tree
                            // node index stay matched.
                            m_layerInfos[nLayerIndex].FieldInfos[nFieldIndex] = newField.FieldInfo;
                            advFieldsUpData();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 删除要素字段
        /// </summary>

        private void btnDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                int nIndex2 = advFields.SelectedIndex;
                if (nIndex2 >= 0)
                {
                    // The entry at the field index is removed from the FieldInfos of the layer
                    // selected in advLayer, and the node at the same index is removed, so both
                    // stay in step.
                    m_layerInfos[advLayer.SelectedIndex].FieldInfos.RemoveAt(nIndex2);//删除图层中的某要素字段
                    advFields.Nodes.RemoveAt(nIndex2);
                    btnDeleteField.Enabled = false;
                    btnEditField.Enabled = false;
                }
                // The field selection is cleared whether or not a field was removed.
                advFields.SelectedIndex = -1;
             }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 选择图层，显示其要素字段
        /// </summary>
        private void advLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int nIndex = advLayer.SelectedIndex;
                if (nIndex >= 0)
                {
                    btnEditLayer.Enabled = true;
                    btnDeleteLayer.Enabled = true;
                    btnAddField.Enabled = true;
                    CLayerConfigInfo LayerInfo = m_layerInfos[nIndex];
                    if (LayerInfo != null)
                    {
                        // The field tree is refilled in FieldInfos order, each node holding the
                        // field name and its type as a string from CTypeConver.
                        advFields.Nodes.Clear();
                        List<FieldInfo> fieldInfos1 = m_layerInfos[nIndex].FieldInfos;
                        if (fieldInfos1 != null)
                        {
                            for (int i = 0; i < fieldInfos1.Count; i++)
                            {
                                Node node = new Node();
                                node.Text = m_layerInfos[nIndex].FieldInfos[i].strName;
                                string strFieldType = CTypeConver.FieldTypeToString(m_layerInfos[nIndex].FieldInfos[i].nType);
                                node.Cells.Add(new Cell(strFieldType));
                                advFields.Nodes.Add(node);
                            }
                        }
                    }
                }
                else
                {
                    // With no layer selected, the field tree is emptied and every button except
                    // Add layer is disabled.
                    advFields.Nodes.Clear();
                    btnAddField.Enabled = false;
                    btnEditField.Enabled = false;
                    btnDeleteField.Enabled = false;
                    btnEditLayer.Enabled = false;
                    btnDeleteLayer.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        //图层要素属性
        private void advFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Editing and deleting a field are enabled only while a field is selected.
            if (advFields.SelectedIndex != -1)
            {
                btnEditField.Enabled = true;
                btnDeleteField.Enabled = true;
            }
            else
            {
                btnEditField.Enabled = false;
                btnDeleteField.Enabled = false ;
            }
        }

        //更新图层要素属性
        private void advFieldsUpData()
        {
            try
            {
                int nLayerIndex = advLayer.SelectedIndex;
                // Uses advLayer.SelectedIndex without a check, so an index of -1 would make the
                // list access throw. Both callers test that a layer is selected before calling.
                advFields.Nodes.Clear();
                int count = m_layerInfos[nLayerIndex].FieldInfos.Count;
                for (int i = 0; i < count; i++)
                {
                    Node node = new Node();
                    node.Text = m_layerInfos[nLayerIndex].FieldInfos[i].strName;
                    // Here the second cell shows the field's strDescription, while
                    // advLayer_SelectedIndexChanged fills that cell with the field type name.
                    node.Cells.Add(new Cell(m_layerInfos[nLayerIndex].FieldInfos[i].strDescription));
                    advFields.Nodes.Add(node);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region 确认、取消、导出
        //确认
        private void btnOK_Click(object sender, EventArgs e)
        {
            // These keys select the localized save dialog title, finish message and file filter.
            string strTitle = _resource.GetLangString("0401");
            string strFinished = _resource.GetLangString("0402");
            string strFilter = _resource.GetLangString("0403");
            SaveFileDialog pSaveDlg = new SaveFileDialog();
            pSaveDlg.Title = strTitle;
            // The preset name shows the .ddic pattern in the save dialog.
            pSaveDlg.FileName = "*.ddic";
            pSaveDlg.Filter = strFilter;
            if (pSaveDlg.ShowDialog() == DialogResult.OK)
            {
                CSqliteData data = new CSqliteData();
                string strFilePath = pSaveDlg.FileName;
                // The target file is first created from ProjectTemple.db. Only when that returns
                // true are the layers written, one call per layer in list order, each given the
                // same target path.
                if (data.CreateConfigFile("ProjectTemple.db", strFilePath))
                {
                    for (int i = 0; i < m_layerInfos.Count; i++)
                    {
                        data.WriteLayerInfoToDB(m_layerInfos[i], strFilePath);
                    }
                    // Only a written file is reported and closes the dialog; a cancelled save or
                    // a file that could not be made keeps the entries open.
                    MessageBox.Show(strFinished);
                    Close();
                }
            }
        }
        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so layers entered here are not saved.
            Close();
        }
        //导入
        private void btnImport_Click(object sender, EventArgs e)
        {
            string strFilter = _resource.GetLangString("0403");
            string strTitle = _resource.GetLangString("0404");
            OpenFileDialog pOpenDlg = new OpenFileDialog();
            pOpenDlg.Filter = strFilter;
            pOpenDlg.Title = strTitle;
            if (pOpenDlg.ShowDialog() == DialogResult.OK)
            {
                // Layers read from the chosen file are appended after the existing ones rather
                // than replacing them, and no check for repeated names is made here. The tree is
                // then rebuilt so its indices match the list again.
                List<CLayerConfigInfo> lsLayerConfigInfos = new List<CLayerConfigInfo>();
                CSqliteData data = new CSqliteData();
                data.GetLayerInfoFromDB(ref lsLayerConfigInfos, pOpenDlg.FileName);
                for (int i = 0; i < lsLayerConfigInfos.Count; i++)
                {
                    m_layerInfos.Add(lsLayerConfigInfos[i]);
                }
                UpDataLayerTree();
            }

        }
        #endregion

        #region 窗体设计

        /// <summary>
        /// Disposes components when present, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two grouped trees with their buttons plus the OK, Cancel and Import buttons,
        /// applies text and layout from the form's resources, and hooks up every Click,
        /// SelectedIndexChanged and Load handler above. Layout is suspended while the controls are
        /// added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCreateDataDictionary));
            groupBox2 = new GroupBox();
            btnDeleteField = new ButtonX();
            btnEditField = new ButtonX();
            btnAddField = new ButtonX();
            advFields = new AdvTree();
            columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            nodeConnector5 = new NodeConnector();
            elementStyle5 = new ElementStyle();
            groupBox1 = new GroupBox();
            btnDeleteLayer = new ButtonX();
            btnEditLayer = new ButtonX();
            btnAddLayer = new ButtonX();
            advLayer = new AdvTree();
            columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            nodeConnector4 = new NodeConnector();
            elementStyle4 = new ElementStyle();
            btnOK = new ButtonX();
            btnCancel = new ButtonX();
            btnImport = new ButtonX();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)advFields).BeginInit();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)advLayer).BeginInit();
            SuspendLayout();
            // groupBox2
            groupBox2.Controls.Add(btnDeleteField);
            groupBox2.Controls.Add(btnEditField);
            groupBox2.Controls.Add(btnAddField);
            groupBox2.Controls.Add(advFields);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // btnDeleteField
            btnDeleteField.AccessibleRole = AccessibleRole.PushButton;
            btnDeleteField.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnDeleteField, "btnDeleteField");
            btnDeleteField.Name = "btnDeleteField";
            btnDeleteField.Style = eDotNetBarStyle.StyleManagerControlled;
            btnDeleteField.Click += new EventHandler(btnDeleteField_Click);
            // btnEditField
            btnEditField.AccessibleRole = AccessibleRole.PushButton;
            btnEditField.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnEditField, "btnEditField");
            btnEditField.Name = "btnEditField";
            btnEditField.Style = eDotNetBarStyle.StyleManagerControlled;
            btnEditField.Click += new EventHandler(btnEditField_Click);
            // btnAddField
            btnAddField.AccessibleRole = AccessibleRole.PushButton;
            btnAddField.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnAddField, "btnAddField");
            btnAddField.Name = "btnAddField";
            btnAddField.Style = eDotNetBarStyle.StyleManagerControlled;
            btnAddField.Click += new EventHandler(btnAddField_Click);
            // advFields
            advFields.AccessibleRole = AccessibleRole.Outline;
            advFields.AllowDrop = true;
            resources.ApplyResources(advFields, "advFields");
            advFields.BackColor = SystemColors.Window;
            advFields.BackgroundStyle.Class = "TreeBorderKey";
            advFields.BackgroundStyle.CornerType = eCornerType.Square;
            advFields.Columns.Add(columnHeader3);
            advFields.Columns.Add(columnHeader4);
            advFields.ExpandWidth = 0;
            advFields.Name = "advFields";
            advFields.NodesConnector = nodeConnector5;
            advFields.NodeStyle = elementStyle5;
            advFields.PathSeparator = ";";
            advFields.Styles.Add(elementStyle5);
            advFields.SelectedIndexChanged += new EventHandler(advFields_SelectedIndexChanged);
            // columnHeader3
            columnHeader3.Name = "columnHeader3";
            resources.ApplyResources(columnHeader3, "columnHeader3");
            columnHeader3.Width.Absolute = 110;
            // columnHeader4
            columnHeader4.Name = "columnHeader4";
            columnHeader4.ShowToolTips = false;
            resources.ApplyResources(columnHeader4, "columnHeader4");
            columnHeader4.Width.Absolute = 90;
            // nodeConnector5
            nodeConnector5.LineColor = SystemColors.ControlText;
            // elementStyle5
            elementStyle5.CornerType = eCornerType.Square;
            elementStyle5.Name = "elementStyle5";
            elementStyle5.TextColor = SystemColors.ControlText;
            // groupBox1
            groupBox1.Controls.Add(btnDeleteLayer);
            groupBox1.Controls.Add(btnEditLayer);
            groupBox1.Controls.Add(btnAddLayer);
            groupBox1.Controls.Add(advLayer);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // btnDeleteLayer
            btnDeleteLayer.AccessibleRole = AccessibleRole.PushButton;
            btnDeleteLayer.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnDeleteLayer, "btnDeleteLayer");
            btnDeleteLayer.Name = "btnDeleteLayer";
            btnDeleteLayer.Style = eDotNetBarStyle.StyleManagerControlled;
            btnDeleteLayer.Click += new EventHandler(btnDeleteLayer_Click);
            // btnEditLayer
            btnEditLayer.AccessibleRole = AccessibleRole.PushButton;
            btnEditLayer.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnEditLayer, "btnEditLayer");
            btnEditLayer.Name = "btnEditLayer";
            btnEditLayer.Style = eDotNetBarStyle.StyleManagerControlled;
            btnEditLayer.Click += new EventHandler(btnEditLayer_Click);
            // btnAddLayer
            btnAddLayer.AccessibleRole = AccessibleRole.PushButton;
            btnAddLayer.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnAddLayer, "btnAddLayer");
            btnAddLayer.Name = "btnAddLayer";
            btnAddLayer.Style = eDotNetBarStyle.StyleManagerControlled;
            btnAddLayer.Click += new EventHandler(btnAddLayer_Click);
            // advLayer
            advLayer.AccessibleRole = AccessibleRole.Outline;
            advLayer.AllowDrop = true;
            resources.ApplyResources(advLayer, "advLayer");
            advLayer.BackColor = SystemColors.Window;
            advLayer.BackgroundStyle.Class = "TreeBorderKey";
            advLayer.BackgroundStyle.CornerType = eCornerType.Square;
            advLayer.Columns.Add(columnHeader1);
            advLayer.Columns.Add(columnHeader2);
            advLayer.ExpandWidth = 0;
            advLayer.Name = "advLayer";
            advLayer.NodesConnector = nodeConnector4;
            advLayer.NodeStyle = elementStyle4;
            advLayer.PathSeparator = ";";
            advLayer.Styles.Add(elementStyle4);
            advLayer.TileSize = new Size(185, 30);
            advLayer.SelectedIndexChanged += new EventHandler(advLayer_SelectedIndexChanged);
            // columnHeader1
            columnHeader1.Name = "columnHeader1";
            resources.ApplyResources(columnHeader1, "columnHeader1");
            columnHeader1.Width.Absolute = 110;
            // columnHeader2
            columnHeader2.Name = "columnHeader2";
            resources.ApplyResources(columnHeader2, "columnHeader2");
            columnHeader2.Width.Absolute = 80;
            // nodeConnector4
            nodeConnector4.LineColor = SystemColors.ControlText;
            // elementStyle4
            elementStyle4.CornerType = eCornerType.Square;
            elementStyle4.Name = "elementStyle4";
            elementStyle4.TextColor = SystemColors.ControlText;
            // btnOK
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            btnOK.Click += new EventHandler(btnOK_Click);
            // btnCancel
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // btnImport
            btnImport.AccessibleRole = AccessibleRole.PushButton;
            btnImport.ColorTable = eButtonColor.OrangeWithBackground;
            resources.ApplyResources(btnImport, "btnImport");
            btnImport.Name = "btnImport";
            btnImport.Style = eDotNetBarStyle.StyleManagerControlled;
            btnImport.Click += new EventHandler(btnImport_Click);
            // FrmCreateDataDictionary
            resources.ApplyResources(this, "$this");
            Controls.Add(btnImport);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            DoubleBuffered = true;
            EnableGlass = false;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCreateDataDictionary";
            TopLeftCornerSize = 0;
            TopRightCornerSize = 0;
            Load += new EventHandler(FrmCreateDataDictionary_Load);
            groupBox2.ResumeLayout(false);
            ((ISupportInitialize)advFields).EndInit();
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)advLayer).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
