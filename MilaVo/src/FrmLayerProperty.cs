/*
 * The caller must set MapView and Layer before showing the form. Load reads Layer to fill the
 * read-only boxes and, for a VectorLayer, the geometry type, feature count and field rows. OK
 * parses the two scale boxes, writes visibility and the scale range back onto that same Layer
 * object, and redraws MapView. Cancel closes without touching the layer.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 图层属性: shows the layer's name, path, type, geometry type, feature count, fields,
    /// coordinate system and bounds, and applies its visibility and visible scale range, the parts
    /// a layer lets change, then refreshes the map view.
    /// </summary>
    public partial class FrmLayerProperty : FrmTemplete
    {
        #region Properties
        public MapView MapView
        {
            get { return m_mapView; }
            set { m_mapView = value; }
        }

        public Layer Layer
        {
            get { return m_layer; }
            set { m_layer = value; }
        }
        #endregion

        #region Members
        private MapView m_mapView;
        private Layer m_layer;
        #endregion

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmLayerProperty));

        #region Constructor And Destructor

        public FrmLayerProperty()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void FrmLayerProperty_Load(object sender, EventArgs e)
        {
            // m_layer is used without a null check, so the Layer property has to be set before the
            // form loads.
            txtName.Text = m_layer.Name;
            txtPath.Text = m_layer.Path;
            txtType.Text = m_layer.Type.ToString();
            txtCoordSys.Text = FrmProjectProperty.CoordSysToString(m_layer.CoordSys);
            txtBounds.Text = FrmProjectProperty.BoundsToString(m_layer.Bounds);
            chkVisible.Checked = m_layer.IsVisible;
            txtScaleMin.Text = CTypeConver.DoubleScaleToString(m_layer.VisibleScaleMin);
            txtScaleMax.Text = CTypeConver.DoubleScaleToString(m_layer.VisibleScaleMax);

            // For layers that are not a VectorLayer, the geometry type, feature count and field
            // list stay empty.
            VectorLayer vLayer = m_layer as VectorLayer;
            if (vLayer != null)
            {
                txtGeoType.Text = CTypeConver.GeoLayerTypeToString(vLayer.GeometryType);
                // A new QueryDef is passed with no conditions, and the cursor's RecordCount is
                // shown as the feature count. A null cursor shows as 0. The using block disposes
                // the cursor once it has been read.
                using (DataCursor cursor = vLayer.Query(new QueryDef()))
                {
                    txtFeatureCount.Text = cursor == null ? "0" : cursor.RecordCount.ToString();
                }
                // Adds one row per field in index order. Each row holds the name, the type text
                // and the description, matching the three column headers.
                for (int i = 0; i < vLayer.FieldCount; i++)
                {
                    FieldInfo fieldInfo = vLayer.GetFieldInfoAt(i);
                    ListViewItem item = new ListViewItem(fieldInfo.strName);
                    item.SubItems.Add(CTypeConver.FieldTypeToString(fieldInfo.nType));
                    item.SubItems.Add(fieldInfo.strDescription);
                    lsvFields.Items.Add(item);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double dScaleMin, dScaleMax;
            try
            {
                // "1:5000" or "5000"; "0" means no limit.
                dScaleMin = CTypeConver.StringToDoubleScale(txtScaleMin.Text.Trim());
                dScaleMax = CTypeConver.StringToDoubleScale(txtScaleMax.Text.Trim());
            }
            catch (FormatException)
            {
                // Returns before anything is assigned, so a bad entry in either box leaves the
                // layer unchanged. Only FormatException is caught here.
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("1001"));
                return;
            }

            // These assignments run only after both scales have parsed, so the layer is changed
            // all at once or not at all.
            m_layer.IsVisible = chkVisible.Checked;
            m_layer.VisibleScaleMin = dScaleMin;
            m_layer.VisibleScaleMax = dScaleMax;
            // Redraws the map so the new visibility and scale limits take effect at once.
            m_mapView.Refresh();

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
