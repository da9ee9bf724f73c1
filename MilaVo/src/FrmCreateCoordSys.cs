/*
 * Dialog that lets the user pick, build, edit, import or export a coordinate system and hands the
 * result back through the CoordSys property after OK. On load the tree gets its children from the
 * GeoCoordSysID and PrjCoordSysID enum names. Clicking a node builds a matching CoordSys into
 * m_coordSys and enables the action buttons. The edit, import, new-geo and new-prj handlers
 * replace m_coordSys with what FrmEditCoordSys or a .prj file yields. Export and OK both act on
 * whatever m_coordSys holds at that moment, so the last action taken decides the result.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using JalvoVik.Objects;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
#endregion
namespace MilaVo
{
    public class FrmCreateCoordSys : FrmTemplete
    {
        #region 私有字段
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCreateCoordSys));
        /// <summary>
        /// Starts as WGS 1984 geographic, so reading CoordSys before any selection yields that
        /// system rather than null.
        /// </summary>
        private CoordSys m_coordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
        #endregion

        #region 公共属性
        /// <summary>
        /// Callers read this after ShowDialog returns OK; assigning it replaces only the field, and
        /// the tree and name box are not updated from it.
        /// </summary>
        public CoordSys CoordSys { get => m_coordSys; set => m_coordSys = value; }

        #endregion

        #region 构造函数
        public FrmCreateCoordSys()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体中事件
        /// <summary>
        /// Load fills the tree before any click can arrive and turns the edit, import, export and
        /// OK buttons off, so a node must be chosen or a new system built before the user can
        /// confirm.
        /// </summary>
        private void FrmCreateCoordSys_Load(object sender, EventArgs e)
        {
            InitializeTree();
            string lableTitle = _resource.GetLangString("0301");//坐标系名称:
            txtPrjName.Name = lableTitle;
            InitaializeBtn(false);
        }
        #endregion

        #region 坐标系树形控件
        /// <summary>
        /// Fills the three designer-made root nodes by index: 0 gets a single plain-planar entry, 1
        /// gets every GeoCoordSysID name except those containing User_Defined_Geo, and 2 gets five
        /// datum groups. The roots must exist in the order set up in InitializeComponent. Any
        /// exception is shown in a message box, and the rest of the filling stops.
        /// </summary>
        private void InitializeTree()
        {
            try
            {
                Node NodeGeo = this.prjAdvTree.Nodes[0];
                if (NodeGeo != null)
                {
                    Node nodeGeoCommon = new Node();
                    nodeGeoCommon.Text = "普通平面坐标";
                    NodeGeo.Nodes.Add(nodeGeoCommon);
                }
                Node NodeGeogCS = this.prjAdvTree.Nodes[1];
                if (NodeGeogCS != null)
                {
                    string[] ss = Enum.GetNames(typeof(GeoCoordSysID));
                    foreach (string item in ss)
                    {
                        if (item.IndexOf("User_Defined_Geo") == -1)
                        {
                            Node nodeGeo = new Node();
                            nodeGeo.Text = item;
                            NodeGeogCS.Nodes.Add(nodeGeo);
                        }
                    }
                }
                //----------投影坐标系统--------//
                Node NodePrjCS = this.prjAdvTree.Nodes[2];
                if (NodePrjCS != null)
                {
                    Node[] node = new Node[5];
                    for (int i = 0; i < 5; i++)
                    {
                        node[i] = new Node();
                    }
                    if (node != null)
                    {
                        node[0].Text = "WGS_1984";
                        node[1].Text = "Beijing_1954";
                        node[2].Text = "Xian_1980";
                        node[3].Text = "China_2000";
                        node[4].Text = "TWD_97";
                    }
                    // Each PrjCoordSysID name goes under every group whose datum text it contains.
                    // For example, a name containing China_2000 lands under the China_2000 group,
                    // a name matching no group is left out, and one matching two groups appears
                    // twice.
                    string[] ss = Enum.GetNames(typeof(PrjCoordSysID));
                    for (int i = 0; i < 5; i++)
                    {
                        foreach (string item in ss)
                        {
                            if (item.IndexOf(node[i].Text) != -1)
                            {
                                Node nodePrj = new Node();
                                nodePrj.Text = item;
                                node[i].Nodes.Add(nodePrj);
                            }
                        }
                        // A group is added even when no enum name matched it, leaving an empty
                        // branch.
                        NodePrjCS.Nodes.Add(node[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 初始化按钮状态
        /// <summary>
        /// Toggles the edit, export, import and OK buttons together; the New drop-down is not part
        /// of this set and stays usable.
        /// </summary>
        private void InitaializeBtn(bool IsEnable)
        {
            btnEditPrj.Enabled = IsEnable;
            btnExportPrj.Enabled = IsEnable;
            BtnImportPrj.Enabled = IsEnable;
            btnOK.Enabled = IsEnable;
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// Decides from the clicked node's position which CoordSys to build, comparing ancestor
        /// text to localized titles 0302, 0303 and 0304; the first matching test wins. A direct
        /// child of a 0302 node yields an empty CoordSys, and a direct child of a 0303 node yields
        /// a geographic system created from its own text. A node two levels under a 0304 node
        /// yields a projected system created from its text. Any other node, such as a root or a
        /// datum group, only disables the buttons and leaves m_coordSys unchanged.
        /// </summary>
        private void prjAdvTree_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            try
            {
                string geoCoordSys = _resource.GetLangString("0302");
                string projCoordSys = _resource.GetLangString("0303");
                string userDefinedCS = _resource.GetLangString("0304");
                Node node = this.prjAdvTree.SelectedNode;
                if (node == null) return;
                string text = node.Text;
                if (node.Parent != null && node.Parent.Text == geoCoordSys)
                {
                    m_coordSys = new CoordSys();
                    txtPrjName.Text = node.Text;
                    InitaializeBtn(true);
                }
                else if (node.Parent != null && node.Parent.Text == projCoordSys)
                {
                    m_coordSys = CoordSysFactory.CreateGeoCoordSys(node.Text);
                    txtPrjName.Text = node.Text;
                    InitaializeBtn(true);
                }
                else if (node.Parent != null && node.Parent.Parent != null && node.Parent.Parent.Text == userDefinedCS)
                {
                    m_coordSys = CoordSysFactory.CreatePrjCoordSys(node.Text);
                   txtPrjName.Text = node.Text;
                    InitaializeBtn(true);
                }
                else
                {
                    InitaializeBtn(false);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hands the current system and name to FrmEditCoordSys and takes both back only on OK, so
        /// cancelling leaves m_coordSys and the name box as they were.
        /// </summary>
        private void btnEditPrj_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditCoordSys editCoordSys = new FrmEditCoordSys(m_coordSys);
                editCoordSys.PrjName = this.txtPrjName.Text;
                if (editCoordSys.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = editCoordSys.CoordSys;
                    this.txtPrjName.Text = editCoordSys.PrjName;
                    InitaializeBtn(true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces m_coordSys with the system read from the chosen .prj file; a null result shows
        /// the 0307 message and keeps the old system. The name box keeps its text either way.
        /// </summary>
        private void BtnImportPrj_Click(object sender, EventArgs e)
        {
            try
            {
                string lblTitle = _resource.GetLangString("0306");//选取文件
                string lblFilter = _resource.GetLangString("0305");//投影文件(*.prj)|*.prj
                string lblMsg = _resource.GetLangString("0307");//当前文件不可用或是不是投影文件，确定要从此文件读取投影信息吗?
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = lblFilter;
                openFileDialog.Title = lblTitle;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    CoordSys coordSyss = CoordSysFactory.CreateCoordSysFromPrj(openFileDialog.FileName);
                    if (coordSyss == null)
                    {
                        MessageBox.Show(lblMsg);
                    }
                    else
                    {
                        m_coordSys = coordSyss;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the current m_coordSys to the chosen .prj path and reports SaveAsPrj's true or
        /// false result as a success or failure message; cancelling the file dialog does nothing.
        /// </summary>
        private void btnExportPrj_Click(object sender, EventArgs e)
        {
            try
            {
                string lblFilter = _resource.GetLangString("0305");//投影文件(*.prj)|*.prj
                string lblTitle =_resource.GetLangString("0308");//保存文件
                string lblMsgSave = _resource.GetLangString("0309");//保存投影文件成功.
                string lblMsgFau = _resource.GetLangString("030A");//保存投影文件失败,请再次尝试一次.
                bool isSave = false;
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = lblFilter;
                sfd.Title = lblTitle;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string fileName = sfd.FileName;
                    isSave = m_coordSys.SaveAsPrj(fileName);
                    if (isSave)
                    {
                        MessageBox.Show(lblMsgSave);
                    }
                    else
                    {
                        MessageBox.Show(lblMsgFau);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Setting DialogResult to OK before closing makes the caller's ShowDialog return OK, which
        /// tells it to read CoordSys; Cancel closes without setting it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Starts FrmEditCoordSys from a fresh GeoCoordSys instead of the current one; on OK the
        /// edited system and its name replace the current ones and the buttons are enabled.
        /// </summary>
        private void btnNewGeo_Click(object sender, EventArgs e)
        {
            try
            {
                GeoCoordSys geoCoordSys = new GeoCoordSys();
                FrmEditCoordSys editCoordSys = new FrmEditCoordSys(geoCoordSys);
                if (editCoordSys.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = editCoordSys.CoordSys;
                    this.txtPrjName.Text = editCoordSys.PrjName;
                    InitaializeBtn(true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as btnNewGeo_Click, but seeded with an empty PrjCoordSys.
        /// </summary>
        private void btnNewPrj_Click(object sender, EventArgs e)
        {
            try
            {
                PrjCoordSys geoCoordSys = new PrjCoordSys();
                FrmEditCoordSys editCoordSys = new FrmEditCoordSys(geoCoordSys);
                if (editCoordSys.ShowDialog() == DialogResult.OK)
                {
                    m_coordSys = editCoordSys.CoordSys;
                    this.txtPrjName.Text = editCoordSys.PrjName;
                    InitaializeBtn(true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// prjAdvTree allows drops, so cancelling every drag start keeps the built hierarchy, which
        /// NodeClick relies on, from being rearranged.
        /// </summary>
        private void prjAdvTree_BeforeNodeDragStart(object sender, DevComponents.AdvTree.AdvTreeNodeCancelEventArgs e)
        {
            e.Cancel = true;//设置节点不可拖动
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.WizardPage wizardPage2;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.AdvTree prjAdvTree;
        /// <summary>
        /// Root nodes 0, 1 and 2 of prjAdvTree in that order; their captions come from the resource
        /// file and InitializeTree fills them.
        /// </summary>
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node geoNode;
        private DevComponents.AdvTree.Node prjNode;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ButtonX btnEditPrj;
        private DevComponents.DotNetBar.ButtonX BtnImportPrj;
        private DevComponents.DotNetBar.ButtonX btnExportPrj;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnNew;
        private DevComponents.DotNetBar.ButtonItem btnNewGeo;
        private DevComponents.DotNetBar.ButtonItem btnNewPrj;

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose, not from the
        /// finalizer, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateCoordSys));
            this.wizardPage2 = new DevComponents.DotNetBar.WizardPage();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.prjAdvTree = new DevComponents.AdvTree.AdvTree();
            this.node1 = new DevComponents.AdvTree.Node();
            this.geoNode = new DevComponents.AdvTree.Node();
            this.prjNode = new DevComponents.AdvTree.Node();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.btnEditPrj = new DevComponents.DotNetBar.ButtonX();
            this.BtnImportPrj = new DevComponents.DotNetBar.ButtonX();
            this.btnExportPrj = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.txtPrjName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnNew = new DevComponents.DotNetBar.ButtonX();
            this.btnNewGeo = new DevComponents.DotNetBar.ButtonItem();
            this.btnNewPrj = new DevComponents.DotNetBar.ButtonItem();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prjAdvTree)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardPage2
            // 
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.AntiAlias = false;
            this.wizardPage2.Controls.Add(this.advTree1);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wizardPage2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // advTree1
            // 
            resources.ApplyResources(this.advTree1, "advTree1");
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.Name = "advTree1";
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Styles.Add(this.elementStyle1);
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
            // prjAdvTree
            // 
            resources.ApplyResources(this.prjAdvTree, "prjAdvTree");
            this.prjAdvTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.prjAdvTree.AllowDrop = true;
            this.prjAdvTree.BackColor = System.Drawing.SystemColors.Window;
            this.prjAdvTree.BackgroundStyle.Class = "TreeBorderKey";
            this.prjAdvTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.prjAdvTree.Name = "prjAdvTree";
            this.prjAdvTree.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1,
            this.geoNode,
            this.prjNode});
            this.prjAdvTree.NodesConnector = this.nodeConnector2;
            this.prjAdvTree.NodeStyle = this.elementStyle2;
            this.prjAdvTree.PathSeparator = ";";
            this.prjAdvTree.Styles.Add(this.elementStyle2);
            this.prjAdvTree.BeforeNodeDragStart += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.prjAdvTree_BeforeNodeDragStart);
            this.prjAdvTree.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.prjAdvTree_NodeClick);
            // 
            // node1
            // 
            this.node1.Name = "node1";
            resources.ApplyResources(this.node1, "node1");
            // 
            // geoNode
            // 
            this.geoNode.Expanded = true;
            this.geoNode.Name = "geoNode";
            resources.ApplyResources(this.geoNode, "geoNode");
            // 
            // prjNode
            // 
            this.prjNode.Name = "prjNode";
            resources.ApplyResources(this.prjNode, "prjNode");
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
            // btnEditPrj
            // 
            resources.ApplyResources(this.btnEditPrj, "btnEditPrj");
            this.btnEditPrj.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditPrj.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEditPrj.Name = "btnEditPrj";
            this.btnEditPrj.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditPrj.Click += new System.EventHandler(this.btnEditPrj_Click);
            // 
            // BtnImportPrj
            // 
            resources.ApplyResources(this.BtnImportPrj, "BtnImportPrj");
            this.BtnImportPrj.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnImportPrj.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnImportPrj.Name = "BtnImportPrj";
            this.BtnImportPrj.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnImportPrj.Click += new System.EventHandler(this.BtnImportPrj_Click);
            // 
            // btnExportPrj
            // 
            resources.ApplyResources(this.btnExportPrj, "btnExportPrj");
            this.btnExportPrj.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportPrj.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExportPrj.Name = "btnExportPrj";
            this.btnExportPrj.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportPrj.Click += new System.EventHandler(this.btnExportPrj_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtPrjName
            // 
            resources.ApplyResources(this.txtPrjName, "txtPrjName");
            this.txtPrjName.Border.Class = "TextBoxBorder";
            this.txtPrjName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPrjName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("txtPrjName.ButtonCustom.DisplayPosition")));
            this.txtPrjName.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("txtPrjName.ButtonCustom.Image")));
            this.txtPrjName.ButtonCustom.Text = resources.GetString("txtPrjName.ButtonCustom.Text");
            this.txtPrjName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("txtPrjName.ButtonCustom2.DisplayPosition")));
            this.txtPrjName.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("txtPrjName.ButtonCustom2.Image")));
            this.txtPrjName.ButtonCustom2.Text = resources.GetString("txtPrjName.ButtonCustom2.Text");
            this.txtPrjName.Name = "txtPrjName";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Name = "labelX1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Name = "btnOK";
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNew.DisabledImagesGrayScale = false;
            this.btnNew.Name = "btnNew";
            this.btnNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNew.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewGeo,
            this.btnNewPrj});
            this.btnNew.SubItemsExpandWidth = 20;
            // 
            // btnNewGeo
            // 
            resources.ApplyResources(this.btnNewGeo, "btnNewGeo");
            this.btnNewGeo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnNewGeo.GlobalItem = false;
            this.btnNewGeo.Name = "btnNewGeo";
            this.btnNewGeo.SubItemsExpandWidth = 0;
            this.btnNewGeo.Click += new System.EventHandler(this.btnNewGeo_Click);
            // 
            // btnNewPrj
            // 
            resources.ApplyResources(this.btnNewPrj, "btnNewPrj");
            this.btnNewPrj.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnNewPrj.GlobalItem = false;
            this.btnNewPrj.Name = "btnNewPrj";
            this.btnNewPrj.SubItemsExpandWidth = 0;
            this.btnNewPrj.Click += new System.EventHandler(this.btnNewPrj_Click);
            // 
            // FrmCreateCoordSys
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtPrjName);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExportPrj);
            this.Controls.Add(this.BtnImportPrj);
            this.Controls.Add(this.btnEditPrj);
            this.Controls.Add(this.prjAdvTree);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateCoordSys";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmCreateCoordSys_Load);
            this.wizardPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prjAdvTree)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
