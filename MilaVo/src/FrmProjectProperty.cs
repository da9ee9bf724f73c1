using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;

namespace MilaVo
{
    /// <summary>
    /// 工程属性: shows the path, map name, layers, coordinate system and bounds of the Project
    /// the caller assigns. Nothing here changes the project.
    /// </summary>
    public partial class FrmProjectProperty : FrmTemplete
    {
        #region Properties
        public Project Project
        {
            get { return m_project; }
            set { m_project = value; }
        }
        #endregion

        #region Members
        private Project m_project;
        #endregion

        #region Constructor And Destructor

        public FrmProjectProperty()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void FrmProjectProperty_Load(object sender, EventArgs e)
        {
            Map map = m_project.Map;
            txtPath.Text = m_project.Path;
            txtMapName.Text = map.Name;
            lstLayers.Items.AddRange(map.LayerNames);
            txtCoordSys.Text = CoordSysToString(map.CoordSys);
            txtBounds.Text = BoundsToString(map.Bounds);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// The coordinate system's name with its unit; empty when there is none.
        /// </summary>
        internal static string CoordSysToString(CoordSys coordSys)
        {
            if (coordSys == null)
            {
                return "";
            }
            string strName = "";
            if (coordSys is PrjCoordSys)
            {
                strName = ((PrjCoordSys)coordSys).PROJCS;
            }
            else if (coordSys is GeoCoordSys)
            {
                strName = ((GeoCoordSys)coordSys).GEOGCS;
            }
            return (strName + " (" + CTypeConver.UnitToString(coordSys.Unit) + ")").Trim();
        }

        /// <summary>
        /// Left, top, right and bottom, in that order.
        /// </summary>
        internal static string BoundsToString(Rectangle2D bounds)
        {
            return string.Format("{0:F6}, {1:F6}, {2:F6}, {3:F6}", bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
        }
        #endregion
    }
}
