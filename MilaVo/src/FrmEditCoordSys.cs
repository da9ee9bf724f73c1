/*
 * A form that shows one coordinate system and writes the user's edits back into that same object.
 * The constructor that takes a CoordSys fills the unit and projection lists. InitializateFrm then
 * picks one of three layouts from the system's type and copies its values into the boxes, while
 * SetState and the ellipsoid combo's change handler decide whether axis and flattening can be
 * edited. The fields geoCoordSys and prjCoordSys are set when the form is filled and read again on
 * save, and Load puts PrjName into the name box. OK runs SaveCoordSys, which checks the name,
 * parses the boxes back into the object and closes with DialogResult.OK only when that succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using JalvoVik;

using JalvoVik.Objects;


namespace MilaVo
{
    public class FrmEditCoordSys : FrmTemplete
    {
        #region Variable Define
        /// <summary>
        /// InitializeComponent never creates this container, so Dispose only disposes it when
        /// something else has set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies localized strings by key: the default name shown for a non-earth system and the
        /// two error messages in SaveCoordSys.
        /// </summary>
        private ResourceSettings _resource = new ResourceSettings(typeof(FrmEditCoordSys));
        /// <summary>
        /// These are typed references to m_coordSys that InitializateFrm sets for geographic and
        /// projected systems and SaveCoordSys writes through; the one that does not match the type
        /// stays null.
        /// </summary>
        private GeoCoordSys geoCoordSys = null;
        private PrjCoordSys prjCoordSys = null;
        /// <summary>
        /// Starts as a fresh CoordSys; the constructor that takes a system replaces it with the
        /// caller's object.
        /// </summary>
        private CoordSys m_coordSys = new CoordSys();
        /// <summary>
        /// Shown in the name box on Load, and replaced by the box text whenever OK is pressed, even
        /// if the save then fails.
        /// </summary>
        private String m_strName;
        #endregion

        #region Disposed
        /// <summary>
        /// Disposes the designer container first, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated Code
        /// <summary>
        /// Builds the controls, applies layout and text from the form's resources, and wires the
        /// ellipsoid change, OK, Cancel and Load handlers; only the ellipsoid list gets its items
        /// here, and the other three combos are filled by the constructors.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCoordSys));
            this.grbGeoCoordSys = new System.Windows.Forms.GroupBox();
            this.cmbEllipsoidType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.txtPrjPrime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjFlatten = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjAxis = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.grbPrjCoord = new System.Windows.Forms.GroupBox();
            this.txtPrjSecLon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjFirstLon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjAzimuth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjScale = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjFalseNorth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.txtPrjStanPar2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjStanPar1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.txtPrjFalseEast = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPrjCenPar = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCenMer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmbPrjMouth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cmbPrjDisUnits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbPrjCoordUnits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtPrjName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.grbGeoCoordSys.SuspendLayout();
            this.grbPrjCoord.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbGeoCoordSys
            // 
            resources.ApplyResources(this.grbGeoCoordSys, "grbGeoCoordSys");
            this.grbGeoCoordSys.Controls.Add(this.cmbEllipsoidType);
            this.grbGeoCoordSys.Controls.Add(this.labelX18);
            this.grbGeoCoordSys.Controls.Add(this.txtPrjPrime);
            this.grbGeoCoordSys.Controls.Add(this.txtPrjFlatten);
            this.grbGeoCoordSys.Controls.Add(this.txtPrjAxis);
            this.grbGeoCoordSys.Controls.Add(this.labelX4);
            this.grbGeoCoordSys.Controls.Add(this.labelX3);
            this.grbGeoCoordSys.Controls.Add(this.labelX2);
            this.grbGeoCoordSys.Name = "grbGeoCoordSys";
            this.grbGeoCoordSys.TabStop = false;
            // 
            // cmbEllipsoidType
            // 
            resources.ApplyResources(this.cmbEllipsoidType, "cmbEllipsoidType");
            this.cmbEllipsoidType.DisplayMember = "Text";
            this.cmbEllipsoidType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEllipsoidType.FormattingEnabled = true;
            this.cmbEllipsoidType.Items.AddRange(new object[] {
            this.comboItem6,
            this.comboItem1,
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5});
            this.cmbEllipsoidType.Name = "cmbEllipsoidType";
            this.cmbEllipsoidType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbEllipsoidType.SelectedIndexChanged += new System.EventHandler(this.cmbEllipsoidType_SelectedIndexChanged);
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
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
            // labelX18
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX18, "labelX18");
            this.labelX18.Name = "labelX18";
            // 
            // txtPrjPrime
            // 
            this.txtPrjPrime.Border.Class = "TextBoxBorder";
            this.txtPrjPrime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjPrime, "txtPrjPrime");
            this.txtPrjPrime.Name = "txtPrjPrime";
            // 
            // txtPrjFlatten
            // 
            this.txtPrjFlatten.Border.Class = "TextBoxBorder";
            this.txtPrjFlatten.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjFlatten, "txtPrjFlatten");
            this.txtPrjFlatten.Name = "txtPrjFlatten";
            // 
            // txtPrjAxis
            // 
            this.txtPrjAxis.Border.Class = "TextBoxBorder";
            this.txtPrjAxis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjAxis, "txtPrjAxis");
            this.txtPrjAxis.Name = "txtPrjAxis";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // grbPrjCoord
            // 
            resources.ApplyResources(this.grbPrjCoord, "grbPrjCoord");
            this.grbPrjCoord.Controls.Add(this.txtPrjSecLon);
            this.grbPrjCoord.Controls.Add(this.txtPrjFirstLon);
            this.grbPrjCoord.Controls.Add(this.txtPrjAzimuth);
            this.grbPrjCoord.Controls.Add(this.txtPrjScale);
            this.grbPrjCoord.Controls.Add(this.txtPrjFalseNorth);
            this.grbPrjCoord.Controls.Add(this.labelX17);
            this.grbPrjCoord.Controls.Add(this.labelX16);
            this.grbPrjCoord.Controls.Add(this.txtPrjStanPar2);
            this.grbPrjCoord.Controls.Add(this.txtPrjStanPar1);
            this.grbPrjCoord.Controls.Add(this.labelX15);
            this.grbPrjCoord.Controls.Add(this.labelX14);
            this.grbPrjCoord.Controls.Add(this.labelX13);
            this.grbPrjCoord.Controls.Add(this.labelX12);
            this.grbPrjCoord.Controls.Add(this.labelX11);
            this.grbPrjCoord.Controls.Add(this.labelX10);
            this.grbPrjCoord.Controls.Add(this.txtPrjFalseEast);
            this.grbPrjCoord.Controls.Add(this.txtPrjCenPar);
            this.grbPrjCoord.Controls.Add(this.txtCenMer);
            this.grbPrjCoord.Controls.Add(this.cmbPrjMouth);
            this.grbPrjCoord.Controls.Add(this.labelX8);
            this.grbPrjCoord.Controls.Add(this.labelX9);
            this.grbPrjCoord.Controls.Add(this.labelX7);
            this.grbPrjCoord.Name = "grbPrjCoord";
            this.grbPrjCoord.TabStop = false;
            // 
            // txtPrjSecLon
            // 
            this.txtPrjSecLon.Border.Class = "TextBoxBorder";
            this.txtPrjSecLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjSecLon, "txtPrjSecLon");
            this.txtPrjSecLon.Name = "txtPrjSecLon";
            // 
            // txtPrjFirstLon
            // 
            this.txtPrjFirstLon.Border.Class = "TextBoxBorder";
            this.txtPrjFirstLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjFirstLon, "txtPrjFirstLon");
            this.txtPrjFirstLon.Name = "txtPrjFirstLon";
            // 
            // txtPrjAzimuth
            // 
            this.txtPrjAzimuth.Border.Class = "TextBoxBorder";
            this.txtPrjAzimuth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjAzimuth, "txtPrjAzimuth");
            this.txtPrjAzimuth.Name = "txtPrjAzimuth";
            // 
            // txtPrjScale
            // 
            this.txtPrjScale.Border.Class = "TextBoxBorder";
            this.txtPrjScale.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjScale, "txtPrjScale");
            this.txtPrjScale.Name = "txtPrjScale";
            // 
            // txtPrjFalseNorth
            // 
            this.txtPrjFalseNorth.Border.Class = "TextBoxBorder";
            this.txtPrjFalseNorth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjFalseNorth, "txtPrjFalseNorth");
            this.txtPrjFalseNorth.Name = "txtPrjFalseNorth";
            // 
            // labelX17
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX17, "labelX17");
            this.labelX17.Name = "labelX17";
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX16, "labelX16");
            this.labelX16.Name = "labelX16";
            // 
            // txtPrjStanPar2
            // 
            this.txtPrjStanPar2.Border.Class = "TextBoxBorder";
            this.txtPrjStanPar2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjStanPar2, "txtPrjStanPar2");
            this.txtPrjStanPar2.Name = "txtPrjStanPar2";
            // 
            // txtPrjStanPar1
            // 
            this.txtPrjStanPar1.Border.Class = "TextBoxBorder";
            this.txtPrjStanPar1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjStanPar1, "txtPrjStanPar1");
            this.txtPrjStanPar1.Name = "txtPrjStanPar1";
            // 
            // labelX15
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX15, "labelX15");
            this.labelX15.Name = "labelX15";
            // 
            // labelX14
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX14, "labelX14");
            this.labelX14.Name = "labelX14";
            // 
            // labelX13
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.Name = "labelX13";
            // 
            // labelX12
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.Name = "labelX12";
            // 
            // labelX11
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.Name = "labelX11";
            // 
            // labelX10
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.Name = "labelX10";
            // 
            // txtPrjFalseEast
            // 
            this.txtPrjFalseEast.Border.Class = "TextBoxBorder";
            this.txtPrjFalseEast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjFalseEast, "txtPrjFalseEast");
            this.txtPrjFalseEast.Name = "txtPrjFalseEast";
            // 
            // txtPrjCenPar
            // 
            this.txtPrjCenPar.Border.Class = "TextBoxBorder";
            this.txtPrjCenPar.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjCenPar, "txtPrjCenPar");
            this.txtPrjCenPar.Name = "txtPrjCenPar";
            // 
            // txtCenMer
            // 
            this.txtCenMer.Border.Class = "TextBoxBorder";
            this.txtCenMer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtCenMer, "txtCenMer");
            this.txtCenMer.Name = "txtCenMer";
            // 
            // cmbPrjMouth
            // 
            resources.ApplyResources(this.cmbPrjMouth, "cmbPrjMouth");
            this.cmbPrjMouth.DisplayMember = "Text";
            this.cmbPrjMouth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrjMouth.FormattingEnabled = true;
            this.cmbPrjMouth.Name = "cmbPrjMouth";
            this.cmbPrjMouth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.Name = "labelX9";
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.labelX6);
            this.groupBox3.Controls.Add(this.labelX5);
            this.groupBox3.Controls.Add(this.cmbPrjDisUnits);
            this.groupBox3.Controls.Add(this.cmbPrjCoordUnits);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // cmbPrjDisUnits
            // 
            resources.ApplyResources(this.cmbPrjDisUnits, "cmbPrjDisUnits");
            this.cmbPrjDisUnits.DisplayMember = "Text";
            this.cmbPrjDisUnits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrjDisUnits.FormattingEnabled = true;
            this.cmbPrjDisUnits.Name = "cmbPrjDisUnits";
            this.cmbPrjDisUnits.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // cmbPrjCoordUnits
            // 
            resources.ApplyResources(this.cmbPrjCoordUnits, "cmbPrjCoordUnits");
            this.cmbPrjCoordUnits.DisplayMember = "Text";
            this.cmbPrjCoordUnits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrjCoordUnits.FormattingEnabled = true;
            this.cmbPrjCoordUnits.Name = "cmbPrjCoordUnits";
            this.cmbPrjCoordUnits.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.txtPrjName);
            this.groupBox4.Controls.Add(this.labelX1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // txtPrjName
            // 
            this.txtPrjName.Border.Class = "TextBoxBorder";
            this.txtPrjName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.txtPrjName, "txtPrjName");
            this.txtPrjName.Name = "txtPrjName";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmEditCoordSys
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grbPrjCoord);
            this.Controls.Add(this.grbGeoCoordSys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditCoordSys";
            this.Load += new System.EventHandler(this.FrmEditCoordSys_Load);
            this.grbGeoCoordSys.ResumeLayout(false);
            this.grbPrjCoord.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grbGeoCoordSys;
        private System.Windows.Forms.GroupBox grbPrjCoord;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjPrime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjFlatten;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjAxis;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjAzimuth;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjScale;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjFalseNorth;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjFalseEast;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjCenPar;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCenMer;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPrjMouth;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPrjCoordUnits;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjSecLon;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjFirstLon;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjStanPar2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPrjStanPar1;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPrjDisUnits;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEllipsoidType;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        #endregion

        #region Restruct
        public FrmEditCoordSys()
        {
            InitializeComponent();
            // The lists are filled once the controls exist; this constructor loads no system, so
            // the boxes stay empty and geoCoordSys and prjCoordSys stay null.
            CFillComboBox.FillLengthUnitComboBox(cmbPrjDisUnits);
            CFillComboBox.FillCoordUnitComboBox(cmbPrjCoordUnits);
            CFillComboBox.FillProjectTypeComboBox(cmbPrjMouth);
        }

        /// <summary>
        /// construct with coordSys
        /// </summary>
        /// <param name="tempCoordSys"></param>
        public FrmEditCoordSys(CoordSys tempCoordSys)
        {
            InitializeComponent();

            // Filled before InitializateFrm so that the unit and projection names it writes into
            // these combos can match list items.
            CFillComboBox.FillLengthUnitComboBox(cmbPrjDisUnits);
            CFillComboBox.FillCoordUnitComboBox(cmbPrjCoordUnits);
            CFillComboBox.FillProjectTypeComboBox(cmbPrjMouth);

            // The passed object is kept by reference and edited in place by SaveCoordSys, so the
            // caller sees the changes even if the dialog is cancelled once a save has run.
            m_coordSys = tempCoordSys;
            // InitializateFrm rethrows any exception, so it leaves this constructor and the caller
            // gets no form.
            InitializateFrm(m_coordSys);
        }
        #endregion

        #region Public Properter
        /// <summary>
        /// Read this after the dialog returns OK; it holds the object edited by SaveCoordSys.
        /// </summary>
        public CoordSys CoordSys
        {
            get
            {
                // Returns the object the caller passed in; SaveCoordSys edits it in place rather
                // than returning a new one.
                return m_coordSys;
            }
            set
            {
                // Only replaces the reference; the controls are not refreshed from the new value.
                m_coordSys = value;
            }
        }

        /// <summary>
        /// 坐标系名称
        /// </summary>
        public string PrjName
        {
            get
            {
                // A caller sets this before the form loads to choose the shown name; after OK it
                // holds the name box text.
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        #endregion

        #region Private Funtion
        /// <summary>
        /// Runs after InitializateFrm, so a null PrjName leaves the name box empty.
        /// </summary>
        private void FrmEditCoordSys_Load(object sender, EventArgs e)
        {
            this.txtPrjName.Text = m_strName;
        }

        /// <summary>
        /// 初始化界面参数
        /// </summary>
        /// <param name="coordSys"></param>
        private void InitializateFrm(CoordSys coordSys)
        {
            try
            {
                // A system with no type only lets the units be edited; both parameter groups are
                // disabled.
                if (coordSys.Type == CoordSysType.CST_NONEARTH)
                {
                    this.grbPrjCoord.Visible = false;
                    // A width of 330 fits the name, unit and ellipsoid groups only; the projected
                    // branch doubles it to 660 so the projection group shows.
                    this.Size = new Size(330, 410);
                    this.grbPrjCoord.Enabled = false;
                    this.grbGeoCoordSys.Enabled = false;


                    // Load later replaces this with PrjName, so the caller's name is what the user
                    // finally sees.
                    this.txtPrjName.Text = this._resource.GetLangString("0A01");
                    // UnitToString gives the display name used by the unit lists, so the combo
                    // shows the stored unit; SaveCoordSys reverses it with StringToUnit.
                    this.cmbPrjCoordUnits.Text = CTypeConver.UnitToString(coordSys.Unit);
                    this.cmbPrjDisUnits.Text = CTypeConver.UnitToString(coordSys.DistUnit);
                }
                else if (coordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
                {
                    this.grbPrjCoord.Visible = false;
                    this.Size = new Size(330, 410);
                    this.grbPrjCoord.Enabled = false;
                    this.grbGeoCoordSys.Enabled = true;

                    // For this type the object must be a GeoCoordSys; as gives null otherwise, the
                    // next member access throws, and the catch passes that on.
                    geoCoordSys = coordSys as GeoCoordSys;
                    // As for a projected system, SetState runs before the boxes are filled, so the
                    // stored axis and flattening replace any standard values the change handler wrote.
                    this.SetState(geoCoordSys);

                    this.txtPrjName.Text = geoCoordSys.GEOGCS;
                    this.txtPrjAxis.Text = geoCoordSys.Axis.ToString();
                    // G32 writes every significant digit, so parsing the text back on save yields
                    // the same flattening; shorter formats could round it.
                    this.txtPrjFlatten.Text = geoCoordSys.Flatten.ToString("G32");
                    this.txtPrjPrime.Text = geoCoordSys.PrimeMeridian.ToString();
                    this.cmbPrjCoordUnits.Text = CTypeConver.UnitToString(geoCoordSys.Unit);
                    this.cmbPrjDisUnits.Text = CTypeConver.UnitToString(geoCoordSys.DistUnit);

                }
                else if (coordSys.Type == CoordSysType.CST_EARTH_PROJECTION)
                {
                    this.grbPrjCoord.Visible = true;
                    this.Size = new Size(660, 410);
                    this.grbPrjCoord.Enabled = true;
                    // For this type the object must be a PrjCoordSys, and its GeoCoordSys supplies
                    // the ellipsoid shown in the geographic group.
                    prjCoordSys = coordSys as PrjCoordSys;
                    // Here SetState runs before the boxes are filled, so the stored axis and
                    // flattening replace any standard values the change handler wrote.
                    this.SetState(prjCoordSys.GeoCoordSys);

                    this.txtPrjName.Text = prjCoordSys.PROJCS;
                    this.txtPrjAxis.Text = prjCoordSys.GeoCoordSys.Axis.ToString();
                    this.txtPrjFlatten.Text = prjCoordSys.GeoCoordSys.Flatten.ToString("G32");
                    this.txtPrjPrime.Text = prjCoordSys.GeoCoordSys.PrimeMeridian.ToString();
                    this.cmbPrjCoordUnits.Text = CTypeConver.UnitToString(prjCoordSys.Unit);
                    this.cmbPrjDisUnits.Text = CTypeConver.UnitToString(prjCoordSys.DistUnit);
                    // Converts the projection type to the name used in the list that
                    // FillProjectTypeComboBox filled, so the matching item is shown.
                    this.cmbPrjMouth.Text = CTypeConver.PrjObjTypeToString(prjCoordSys.ProjectionType);

                    // The ten parameter boxes use default ToString, so they show the current
                    // culture's format, which is also the format Double.Parse reads back on save.
                    this.txtCenMer.Text = prjCoordSys.PrjParams.CentralMeridian.ToString();
                    this.txtPrjCenPar.Text = prjCoordSys.PrjParams.CentralParallel.ToString();
                    this.txtPrjStanPar1.Text = prjCoordSys.PrjParams.StandardParallel1.ToString();
                    this.txtPrjStanPar2.Text = prjCoordSys.PrjParams.StandardParallel2.ToString();
                    this.txtPrjFalseEast.Text = prjCoordSys.PrjParams.FalseEasting.ToString();
                    this.txtPrjFalseNorth.Text = prjCoordSys.PrjParams.FalseNorthing.ToString();
                    this.txtPrjAzimuth.Text = prjCoordSys.PrjParams.Azimuth.ToString();
                    this.txtPrjScale.Text = prjCoordSys.PrjParams.ScaleFactor.ToString();
                    this.txtPrjSecLon.Text = prjCoordSys.PrjParams.SecondPointLongitude.ToString();
                    this.txtPrjFirstLon.Text = prjCoordSys.PrjParams.FirstPointLongitude.ToString();

                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace for the constructor's caller.
                throw;
            }
        }

        /// <summary>
        /// 保存坐标系信息
        /// </summary>
        /// <returns></returns>
        private bool SaveCoordSys()
        {
            try
            {
                // The name is stored before it is checked, so PrjName reflects the box even when
                // the save is rejected.
                m_strName = this.txtPrjName.Text;
                // A blank or all-space name is rejected before anything is written to the
                // coordinate system.
                if (m_strName.Trim() == "")
                {
                    MessageBox.Show(this._resource.GetLangString("0A02"));
                    return false;
                }

                // Each branch tests m_coordSys.Type, but the earth branches write through
                // geoCoordSys or prjCoordSys, which InitializateFrm took from the same object.
                if (m_coordSys.Type == CoordSysType.CST_NONEARTH)
                {
                    // StringToUnit turns the combo's display text back into the unit that
                    // UnitToString showed.
                    m_coordSys.Unit = CTypeConver.StringToUnit(this.cmbPrjCoordUnits.Text);
                    m_coordSys.DistUnit = CTypeConver.StringToUnit(this.cmbPrjDisUnits.Text);

                    return true;
                }
                else if (m_coordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
                {
                    // Double.Parse uses the current culture, so the decimal separator must match
                    // the user's locale; an empty box throws and lands in the catch.
                    geoCoordSys.Axis = Double.Parse(this.txtPrjAxis.Text);
                    // Fields are assigned one box at a time, so if a later box fails to parse, the
                    // earlier fields are already changed on the object.
                    geoCoordSys.Flatten = Double.Parse(this.txtPrjFlatten.Text);
                    geoCoordSys.PrimeMeridian = Double.Parse(this.txtPrjPrime.Text);
                    geoCoordSys.Unit = CTypeConver.StringToUnit(this.cmbPrjCoordUnits.Text);
                    geoCoordSys.DistUnit = CTypeConver.StringToUnit(this.cmbPrjDisUnits.Text);
                    // The geographic name is taken from the ellipsoid combo text, not from the
                    // name box.
                    geoCoordSys.GEOGCS = this.cmbEllipsoidType.Text;
                    // This is the same reference as before, so m_coordSys still points at the
                    // caller's object.
                    m_coordSys = geoCoordSys;

                    return true;
                }
                else if (m_coordSys.Type == CoordSysType.CST_EARTH_PROJECTION)
                {
                    //保存坐标系信息
                    prjCoordSys.PROJCS = this.txtPrjName.Text;
                    //保存地理坐标系信息
                    GeoCoordSys tempGeoCoordSys = CoordSysFactory.CreateGeoCoordSys("User_Defined_Geo");
                    // The new geographic part takes only axis, flattening and prime meridian from
                    // the boxes; unlike the geographic branch, the ellipsoid combo text is not
                    // written to it.
                    tempGeoCoordSys.Axis = Double.Parse(this.txtPrjAxis.Text);
                    tempGeoCoordSys.Flatten = Double.Parse(this.txtPrjFlatten.Text);
                    tempGeoCoordSys.PrimeMeridian = Double.Parse(this.txtPrjPrime.Text);
                    // This replaces the old geographic part outright, so any field not copied
                    // above has whatever value CreateGeoCoordSys gave the new one.
                    prjCoordSys.GeoCoordSys = tempGeoCoordSys;

                    prjCoordSys.Unit = CTypeConver.StringToUnit(this.cmbPrjCoordUnits.Text);
                    prjCoordSys.DistUnit = CTypeConver.StringToUnit(this.cmbPrjDisUnits.Text);
                    //保存投影方式及参数
                    prjCoordSys.ProjectionType = CTypeConver.StringToPrjObjType(this.cmbPrjMouth.Text);
                    // A fresh parameter set is built so that no value from the old set survives;
                    // all ten boxes must parse.
                    PrjParams tempParams = new PrjParams();
                    // For example, a central meridian box holding 117 gives CentralMeridian 117.0,
                    // while an empty box throws FormatException and the catch shows the error.
                    tempParams.CentralMeridian = Double.Parse(this.txtCenMer.Text);
                    tempParams.CentralParallel = Double.Parse(this.txtPrjCenPar.Text);
                    tempParams.FalseEasting = Double.Parse(this.txtPrjFalseEast.Text);
                    tempParams.FalseNorthing = Double.Parse(this.txtPrjFalseNorth.Text);
                    tempParams.ScaleFactor = Double.Parse(this.txtPrjScale.Text);
                    tempParams.Azimuth = Double.Parse(this.txtPrjAzimuth.Text);
                    tempParams.StandardParallel1 = Double.Parse(this.txtPrjStanPar1.Text);
                    tempParams.StandardParallel2 = Double.Parse(this.txtPrjStanPar2.Text);
                    tempParams.FirstPointLongitude = Double.Parse(this.txtPrjFirstLon.Text);
                    tempParams.SecondPointLongitude = Double.Parse(this.txtPrjSecLon.Text);

                    prjCoordSys.PrjParams = tempParams;
                    // The reference is kept so that the CoordSys property returns the edited
                    // object.
                    m_coordSys = prjCoordSys;
                    return true;
                }
                // Reached only for a type none of the branches handle; the dialog stays open.
                return false;
            }
            catch (System.Exception)
            {
                // Any exception, parse failures included, gets one generic message and the form
                // stays open; values already assigned are not undone.
                MessageBox.Show(this._resource.GetLangString("0A03"));
                return false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // On failure the user has already been shown a message, so the form just stays open.
            if (!SaveCoordSys())
            {
                return;
            }

            // Setting DialogResult records OK for the caller; Close then ends the form.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without setting DialogResult; the caller must check for OK before reading
        /// CoordSys.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the ellipsoid name and locks axis and flattening for the five named standard
        /// ellipsoids, whose values are fixed; any other name leaves them editable.
        /// </summary>
        private void SetState(GeoCoordSys geoCoordSys)
        {
            // If the name matches a list item, this selects it and runs the change handler, which
            // locks the boxes and may write standard values; the checks below then settle the lock
            // state.
            this.cmbEllipsoidType.Text = geoCoordSys.GEOGCS;

            // These names must match those in cmbEllipsoidType_SelectedIndexChanged, or the lock
            // state after loading and after choosing would differ.
            if (geoCoordSys.GEOGCS == "GCS_WGS_1984"
                || geoCoordSys.GEOGCS == "GCS_Beijing_1954"
                || geoCoordSys.GEOGCS == "GCS_XiAn_1980"
                || geoCoordSys.GEOGCS == "GCS_China_2000"
                || geoCoordSys.GEOGCS == "GCS_TWD_97")
            {
                this.txtPrjAxis.Enabled = false;
                this.txtPrjFlatten.Enabled = false;
            }
            else
            {
                // Any other name, including a user-defined one, leaves the values editable after
                // loading.
                this.txtPrjAxis.Enabled = true;
                this.txtPrjFlatten.Enabled = true;
            }
        }

        /// <summary>
        /// Locks axis and flattening first, so every choice except User_Define leaves them
        /// read-only.
        /// </summary>
        private void cmbEllipsoidType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtPrjAxis.Enabled = false;
            this.txtPrjFlatten.Enabled = false;

            String strSelectText = this.cmbEllipsoidType.Text;
            // SelectedIndex tells a real list choice apart from text that matches no item.
            int index = this.cmbEllipsoidType.SelectedIndex;

            // An index of -1 means the text matches no item; the boxes stay locked and keep their
            // text.
            if (index == -1)
            {
                return;
            }
            

            // User_Define unlocks the boxes but keeps whatever values they already hold.
            if (strSelectText == "User_Define") 
            {
                this.txtPrjAxis.Enabled = true;
                this.txtPrjFlatten.Enabled = true;
            }
            else if (strSelectText == "GCS_WGS_1984") 
            {
                // The standard values are written as text and parsed on save, so their digits set
                // the stored precision.
                this.txtPrjAxis.Text = "6378137";
                // Choosing GCS_WGS_1984 puts 6378137 in the axis box, which SaveCoordSys later
                // parses to 6378137.0; the same thing happens when SetState sets the text, before
                // InitializateFrm refills the boxes.
                this.txtPrjFlatten.Text = "0.0033528107";
            }
            else if (strSelectText == "GCS_Beijing_1954") 
            {
                // Each named choice overwrites both boxes and leaves them locked, as the handler
                // set at its start.
                this.txtPrjAxis.Text = "6378245";
                this.txtPrjFlatten.Text = "0.0033523299";
            }
            else if (strSelectText == "GCS_XiAn_1980") 
            {
                this.txtPrjAxis.Text = "6378140";
                this.txtPrjFlatten.Text = "0.0033528132";
            }
            else if (strSelectText == "GCS_China_2000") 
            {
                this.txtPrjAxis.Text = "6378137";
                // This flattening has more digits than the shorter ones above, so it gives a
                // closer double on save.
                this.txtPrjFlatten.Text = "0.0033528106811823188";                
            }
            else if (strSelectText == "GCS_TWD_97") 
            {
                // In this code TWD_97 uses the same axis text as GCS_WGS_1984 and GCS_China_2000,
                // with a flattening text a few digits shorter than the China 2000 one.
                this.txtPrjAxis.Text = "6378137";
                this.txtPrjFlatten.Text = "0.0033528106811823";
            }
        }
        #endregion

    }
}
