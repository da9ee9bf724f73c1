/*
 * Fills DevComponents DotNetBar combo boxes with fixed lists of localized strings, each fetched by
 * key from one shared ResourceSettings instance. Every fill method clears the control and then
 * adds its strings in a fixed order. The position of each entry is therefore set by the order of
 * the Add calls, and filling the same control again never duplicates entries. Most lists exist
 * twice, once for ComboBoxEx and once for ComboBoxItem, and both use the same key sequence except
 * where a comment below says otherwise.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;
using DevComponents.AdvTree;   
using DevComponents.DotNetBar.Controls;

namespace MilaVo
{
    public static class CFillComboBox
    {     
        /// <summary>
        /// One instance, built for this class's type, is shared by every fill method, and every
        /// displayed entry comes from GetLangString on it.
        /// </summary>
        public static ResourceSettings _resource = new ResourceSettings(typeof(CFillComboBox));
        /// <summary>
        /// Adds three entries, 200A, 200B and 200C, at indexes 0, 1 and 2.
        /// </summary>
        public static void FillLayerTypeComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("200A"));
            cmb.Items.Add(_resource.GetLangString("200B"));
            cmb.Items.Add(_resource.GetLangString("200C"));
        }

        /// <summary>
        /// Adds nine entries, keys 200E through 2016 in order, so index 0 is 200E and index 8 is
        /// 2016.
        /// </summary>
        public static void FillLengthUnitComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("200E"));
            cmb.Items.Add(_resource.GetLangString("200F"));
            cmb.Items.Add(_resource.GetLangString("2010"));
            cmb.Items.Add(_resource.GetLangString("2011"));
            cmb.Items.Add(_resource.GetLangString("2012"));
            cmb.Items.Add(_resource.GetLangString("2013"));
            cmb.Items.Add(_resource.GetLangString("2014"));
            cmb.Items.Add(_resource.GetLangString("2015"));
            cmb.Items.Add(_resource.GetLangString("2016"));
        }

        /// <summary>
        /// Reuses two keys from the length list, so their indexes differ: 2013 is at index 0 here
        /// but at index 5 in FillLengthUnitComboBox, and 2016 is at index 1 here but at index 8
        /// there.
        /// </summary>
        public static void FillCoordUnitComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2013"));
            cmb.Items.Add(_resource.GetLangString("2016"));
        }

        /// <summary>
        /// Adds nine entries, keys 2001 through 2009, at indexes 0 to 8.
        /// </summary>
        public static void FillFieldTypeComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2001"));
            cmb.Items.Add(_resource.GetLangString("2002"));
            cmb.Items.Add(_resource.GetLangString("2003"));
            cmb.Items.Add(_resource.GetLangString("2004"));
            cmb.Items.Add(_resource.GetLangString("2005"));
            cmb.Items.Add(_resource.GetLangString("2006"));
            cmb.Items.Add(_resource.GetLangString("2007"));
            cmb.Items.Add(_resource.GetLangString("2008"));
            cmb.Items.Add(_resource.GetLangString("2009"));
        }

        /// <summary>
        /// Follows the same order as the ComboBoxEx overload but stops at 2015, giving eight
        /// entries at indexes 0 to 7; key 2016 is not added to this control type.
        /// </summary>
        public static void FillLengthUnitComboBox(ComboBoxItem cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("200E"));
            cmb.Items.Add(_resource.GetLangString("200F"));
            cmb.Items.Add(_resource.GetLangString("2010"));
            cmb.Items.Add(_resource.GetLangString("2011"));
            cmb.Items.Add(_resource.GetLangString("2012"));
            cmb.Items.Add(_resource.GetLangString("2013"));
            cmb.Items.Add(_resource.GetLangString("2014"));
            cmb.Items.Add(_resource.GetLangString("2015"));
        }

        /// <summary>
        /// The 201F entry is optional. When its lookup returns an empty string it is skipped and
        /// the list holds three entries, so 2020 moves from index 2 to index 1 and 2021 from index
        /// 3 to index 2. Any code that reads SelectedIndex sees this shift.
        /// </summary>
        public static void FillAreaUnitComboBox(ComboBoxItem cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("201D"));
            if (_resource.GetLangString("201F") != "")
            {
                cmb.Items.Add(_resource.GetLangString("201F"));
            }
            cmb.Items.Add(_resource.GetLangString("2020"));
            cmb.Items.Add(_resource.GetLangString("2021"));
        }

        /// <summary>
        /// Adds two entries, 2022 then 2023, the same list as the ComboBoxEx overload below.
        /// </summary>
        public static void FillAngleUnitComboBox(ComboBoxItem cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2022"));
            cmb.Items.Add(_resource.GetLangString("2023"));
        }

        /// <summary>
        /// Applies the same optional-201F rule as the ComboBoxItem overload above, giving three or
        /// four entries.
        /// </summary>
        public static void FillAreaUnitComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("201D"));
            if (_resource.GetLangString("201F") != "")
            {
                cmb.Items.Add(_resource.GetLangString("201F"));
            }
            cmb.Items.Add(_resource.GetLangString("2020"));
            cmb.Items.Add(_resource.GetLangString("2021"));
        }
        public static void FillAngleUnitComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2022"));
            cmb.Items.Add(_resource.GetLangString("2023"));
        }

        /// <summary>
        /// Adds four entries, keys 2017 to 201A, at indexes 0 to 3.
        /// </summary>
        public static void FillProjectTypeComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2017"));
            cmb.Items.Add(_resource.GetLangString("2018"));
            cmb.Items.Add(_resource.GetLangString("2019"));
            cmb.Items.Add(_resource.GetLangString("201A"));
        }

        /// <summary>
        /// Adds two entries, 2025 at index 0 and 2026 at index 1.
        /// </summary>
        public static void FillTranParamsComboBox(ComboBoxEx cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(_resource.GetLangString("2025"));
            cmb.Items.Add(_resource.GetLangString("2026"));
        }
    }

}
