using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 新建或编辑字段: name, type, default value, description and selections of one field. The
    /// name must be new among the fields the caller passes in.
    /// </summary>
    public partial class FrmCreateField : FrmTemplete
    {

        #region Properties
        /// <summary>
        /// The entered field, valid once the dialog returns OK. In edit mode it is the caller's
        /// own object, changed in place.
        /// </summary>
        public FieldInfo FieldInfo
        {
            get
            {
                return m_fieldInfo;
            }
        }
        #endregion

        #region Members
        private List<FieldInfo> m_fieldInfos;
        private FieldInfo m_fieldInfo = null;
        /// <summary>
        /// The field being edited, skipped by the duplicate check; null in create mode.
        /// </summary>
        private FieldInfo m_editField = null;
        #endregion

        private ResourceSettings _resource = new ResourceSettings(typeof(FrmCreateField));

        #region Constructor And Destructor

        public FrmCreateField(List<FieldInfo> fieldInfos)
        {
            InitializeComponent();

            CFillComboBox.FillFieldTypeComboBox(cmbFieldType);

            m_fieldInfos = fieldInfos;
            m_fieldInfo = new FieldInfo();
        }

        public FrmCreateField(List<FieldInfo> fieldInfos, FieldInfo fieldInfo)
            : this(fieldInfos)
        {
            m_fieldInfo = fieldInfo;
            m_editField = fieldInfo;

            txtFieldName.Text = fieldInfo.strName;
            cmbFieldType.Text = CTypeConver.FieldTypeToString(fieldInfo.nType);
            txtDefaultValue.Text = fieldInfo.strDefaultValue;
            txtDescription.Text = fieldInfo.strDescription;
            txtSelections.Text = fieldInfo.strSelections;
        }
        #endregion

        #region Events

        private bool HaveSameField(string strFieldName)
        {
            foreach (FieldInfo info in m_fieldInfos)
            {
                // Name comparison is exact, as for layer names.
                if (info != m_editField && info.strName == strFieldName)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strFieldName = txtFieldName.Text.Trim();

            if (strFieldName == "")
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0501"));
            }
            else if (HaveSameField(strFieldName)) //同名字段
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0502"));
            }
            else if (cmbFieldType.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0503"));
            }
            else
            {
                m_fieldInfo.strName = strFieldName;
                m_fieldInfo.nType = CTypeConver.StringToFieldType(cmbFieldType.Text);
                m_fieldInfo.strDefaultValue = txtDefaultValue.Text;
                m_fieldInfo.strDescription = txtDescription.Text;
                // Selections are comma separated, as the attribute editors split them.
                m_fieldInfo.strSelections = txtSelections.Text;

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
