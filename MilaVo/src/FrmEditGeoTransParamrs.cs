/*
 * Edits a CTransParamsInfo handed to the constructor. On load the type combo is filled, then the
 * object's name, type and seven numbers are copied into the text boxes. OK parses the boxes back
 * into that same object and closes with DialogResult.OK. Cancel closes without writing anything.
 * The combo's selection decides whether the scale and rotation fields are shown, so the same form
 * serves both the three-parameter and the seven-parameter method.
 */
using System;
using System.Windows.Forms;
using JalvoVik.Objects;

namespace MilaVo
{
    public partial class FrmEditGeoTransParamrs : FrmTemplete
    {
        /// <summary>
        /// Holds the caller's object by reference, so Save changes it in place and the caller sees
        /// the edits without reading GeoTransInfo back.
        /// </summary>
        CTransParamsInfo geoTransInfo;
        public CTransParamsInfo GeoTransInfo
        {
            get { return geoTransInfo; }
            set { geoTransInfo = value; }
        }
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmEditGeoTransParamrs));

        /// <summary>
        /// Only the reference is stored here; the boxes stay empty until the Load event runs
        /// InitializeFrm.
        /// </summary>
        public FrmEditGeoTransParamrs(CTransParamsInfo geoTransInfo)
        {
            InitializeComponent();

            this.geoTransInfo = geoTransInfo;
        }

        private void FrmEditGeoTransParamrs_Load(object sender, EventArgs e)
        {
            // The combo gets its items before the boxes are filled, so the stored type selects
            // its item and the seven-parameter fields show or hide to match.
            // 创建转换类型项
            CFillComboBox.FillTranParamsComboBox(cmbTransType);
            InitializeFrm();
        }
        /// <summary>
        /// Public, so it can be called again to reset the boxes from the object. Numbers go through
        /// ToString() in the current culture, the same culture double.Parse uses in Save, so the
        /// values survive a round trip. A null object throws NullReferenceException, which is
        /// rethrown to the Load handler.
        /// </summary>
        public void InitializeFrm()
        {
            try
            {
                txtName.Text = geoTransInfo.Name;
                cmbTransType.Text = geoTransInfo.ParamerType;
                txtRotateX.Text = geoTransInfo.GeoTransParams.dRotateX.ToString();
                txtRotateY.Text = geoTransInfo.GeoTransParams.dRotateY.ToString();
                txtRotateZ.Text = geoTransInfo.GeoTransParams.dRotateZ.ToString();
                txtScale.Text = geoTransInfo.GeoTransParams.dScaleDifference.ToString();
                txtTranslateX.Text = geoTransInfo.GeoTransParams.dTranslateX.ToString();
                txtTranslateY.Text = geoTransInfo.GeoTransParams.dTranslateY.ToString();
                txtTranslateZ.Text = geoTransInfo.GeoTransParams.dTranslateZ.ToString();
            }
            catch (Exception ex)
            {
                
                throw;
            }

        }
        /// <summary>
        /// Returns false after showing a message when the trimmed name is empty (so "   " counts as
        /// empty) or when any number fails to parse, for example an empty box raising
        /// FormatException. Hidden scale and rotation boxes are still parsed, so in three-parameter
        /// mode they must still hold valid numbers.
        /// </summary>
        private bool Save()
        {
            try
            {
                string name = txtName.Text.Trim();
                if (name == "")
                {
                    MessageBox.Show(_resource.GetLangString("0B01"));
                    return false;
                }
                // Name and type are written after the numbers are parsed, so a parse failure
                // leaves the caller's object as it was.
                GeoTransParams geoParams = default(GeoTransParams);
                geoParams.dRotateX = double.Parse(txtRotateX.Text);
                geoParams.dRotateY = double.Parse(txtRotateY.Text);
                geoParams.dRotateZ = double.Parse(txtRotateZ.Text);
                geoParams.dScaleDifference = double.Parse(txtScale.Text);
                geoParams.dTranslateX = double.Parse(txtTranslateX.Text);
                geoParams.dTranslateY = double.Parse(txtTranslateY.Text);
                geoParams.dTranslateZ = double.Parse(txtTranslateZ.Text);
                geoTransInfo.Name = txtName.Text.Trim();
                geoTransInfo.ParamerType = cmbTransType.Text.Trim();
                geoTransInfo.GeoTransParams = geoParams;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_resource.GetLangString("0B02"));
                return false;
            }
        }
        /// <summary>
        /// Closes only when Save succeeds; on failure the dialog stays open so the user can correct
        /// the input.
        /// </summary>
        private void tbnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                
                throw;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the scale and rotation boxes and labels 2–5 are toggled; the translation fields are
        /// always visible. Any other index, such as -1 when nothing is selected, leaves visibility
        /// as it was.
        /// </summary>
        private void cmbTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTransType.SelectedIndex == 0)    // 三参数法
            {
                this.txtScale.Visible = false;
                this.txtRotateX.Visible = false;
                this.txtRotateY.Visible = false;
                this.txtRotateZ.Visible = false;

                this.labelX5.Visible = false;
                this.labelX2.Visible = false;
                this.labelX3.Visible = false;
                this.labelX4.Visible = false;
            }
            else if (cmbTransType.SelectedIndex == 1)  // 七参数法
            {
                this.txtScale.Visible = true;
                this.txtRotateX.Visible = true;
                this.txtRotateY.Visible = true;
                this.txtRotateZ.Visible = true;

                this.labelX5.Visible = true;
                this.labelX2.Visible = true;
                this.labelX3.Visible = true;
                this.labelX4.Visible = true;
            }
        }
    }
}
