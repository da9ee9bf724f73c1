/*
 * A plain DotNetBar Office2007-style form with a fixed client size, double buffering, glass turned
 * off, square top corners and an icon loaded from its resources; it adds no controls of its own.
 */
using System;
using DevComponents.DotNetBar;

namespace MilaVo
{
    public class FrmTemplete : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmTemplete()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true; on a finalizer call only
            // the base cleanup runs.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTemplete));
            this.SuspendLayout();
            // 
            // FrmTemplete
            // 
            this.ClientSize = new System.Drawing.Size(469, 328);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTemplete";
            this.TopLeftCornerSize = 0;
            this.TopRightCornerSize = 0;
            this.Load += new System.EventHandler(this.FrmTemplete_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Wired to Load in InitializeComponent but left empty, so loading the form does nothing
        /// extra.
        /// </summary>
        private void FrmTemplete_Load(object sender, System.EventArgs e)
        {
        }
    }
}
