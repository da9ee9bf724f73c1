/*
 * Dialog that collects a layer name and type. The parameterless constructor fills a fresh
 * CLayerConfigInfo (mode 0, create), and the other constructor edits the one passed in (mode 1,
 * edit). The caller must assign LayerInfos, the existing layers, before the form loads in edit
 * mode and before OK is pressed in either mode, because Load and the duplicate check both read it.
 * On OK the name is checked for being empty, duplicated, or missing a type, then written into
 * LayerInfo, and the form closes with DialogResult.OK so the caller can read LayerInfo.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace MilaVo
{
    public partial class FrmCreateLayer : FrmTemplete
    {

        #region Properties
        /// <summary>
        /// In edit mode this is the same object given to the constructor, so a successful OK
        /// changes it in place.
        /// </summary>
        public CLayerConfigInfo LayerInfo
        {
            get
            {
                return m_layerInfo;
            }
            set
            {
                m_layerInfo = value;
            }
        }

        public List<CLayerConfigInfo> LayerInfos
        {
            get
            {
                return m_layerInfos;
            }
            set
            {
                m_layerInfos = value;
            }
        }
        #endregion

        #region Members
        private List<CLayerConfigInfo> m_layerInfos;
        private CLayerConfigInfo m_layerInfo = null;
        /// <summary>
        /// 0 means a new layer is being created and 1 means an existing one is being edited; Load
        /// and HaveSameLayer both branch on it.
        /// </summary>
        private int m_nType = 0;
        /// <summary>
        /// Position in LayerInfos of the layer being edited; Load finds it by name and
        /// HaveSameLayer skips it.
        /// </summary>
        private int m_nIndex;
        #endregion

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCreateLayer));

        #region Constructor And Destructor

        public FrmCreateLayer()
        {
            InitializeComponent();

            CFillComboBox.FillLayerTypeComboBox(cmbLayerType);

            m_layerInfo = new CLayerConfigInfo();

            m_nType = 0;
        }

        public FrmCreateLayer(CLayerConfigInfo layerInfo)
        {
            InitializeComponent();

            CFillComboBox.FillLayerTypeComboBox(cmbLayerType);

            m_layerInfo = layerInfo;

            m_nType = 1;
        }
        #endregion

        #region Events

        private void FrmCreateLayer_Load(object sender, EventArgs e)
        {
            if (m_nType == 0)
            {
                txtLayerName.Text = "";
            }
            else
            {
                txtLayerName.Text = m_layerInfo.LayerName;
                // The stored type is shown through its display string, and btnOk_Click turns the
                // combo text back with StringToGeoType.
                cmbLayerType.Text = CTypeConver.GeoLayerTypeToString(m_layerInfo.LayerType);

                for (int i = m_layerInfos.Count, j = 0; j < i; j++)
                {
                    if (m_layerInfos[j].LayerName == m_layerInfo.LayerName)
                    {
                        m_nIndex = j;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when an entry in LayerInfos has exactly this name (case-sensitive). In edit
        /// mode the edited layer's own index is ignored. With names A and B while editing B (index
        /// 1), typing B returns false and typing A returns true.
        /// </summary>
        private bool HaveSameLayer(string strLayerName)
        {
            int nCount = m_layerInfos.Count;
            bool bHaveSame = false;

            if (m_nType == 0)
            {
                for (int i = 0; i < nCount; i++)
                {
                    if (strLayerName == m_layerInfos[i].LayerName)
                    {
                        bHaveSame = true;
                        break;
                    }
                }
            }
            else if (m_nType == 1)
            {
                for (int i = 0; i < nCount; i++)
                {
                    if (strLayerName == m_layerInfos[i].LayerName && i != m_nIndex)
                    {
                        bHaveSame = true;
                        break;
                    }
                }
            }

            return bHaveSame;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string nameError = _resource.GetLangString("0601");
            string reNameError = _resource.GetLangString("0602");
            string typeError = _resource.GetLangString("0603");

            string strLayerName = txtLayerName.Text;
            // Trimmed for validation, so a name made only of spaces counts as empty.
            strLayerName = strLayerName.Trim();

            // The checks run in order, so only the first failing one shows its message and the
            // dialog stays open.
            if (strLayerName == "")
            {
                System.Windows.Forms.MessageBox.Show(nameError);
            }
            else if (HaveSameLayer(strLayerName)) //同名图层
            {
                System.Windows.Forms.MessageBox.Show(reNameError);
            }
            else if (cmbLayerType.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(typeError);
            }
            else
            {
                m_layerInfo.LayerName = txtLayerName.Text;
                m_layerInfo.LayerType = CTypeConver.StringToGeoType(cmbLayerType.Text);

                // Setting DialogResult is what tells the caller the input was accepted; Cancel
                // closes without setting it.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
