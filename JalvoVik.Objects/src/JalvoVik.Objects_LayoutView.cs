/*
 * A WinForms control that hosts a native layout view. The constructor creates the native instance,
 * Attach binds it to a project handle and to this control's window, and mouse events are passed to
 * native handlers together with a flag word. Painting is double-buffered: native code draws into
 * an off-screen bitmap's device context, and the bitmap is then copied to the screen. At run time,
 * background erasing is skipped. The properties read and set the view centre and ratio in layout
 * millimetres. PrintPage switches to original size to render a page and then restores the saved
 * centre and ratio.
 */
using System;
using System.Drawing;	
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 电子地图布局视图
	/// </summary>
	public class LayoutView : UserControl
	{ 
		#region DLL Import
    	/// <summary>
    	/// Mouse coordinates passed to these imports are client pixels; nFlags carries modifier
    	/// bits such as MAF_APPEND_SELECT_MODE.
    	/// </summary>
    	[DllImport("EMap.dll")]
        unsafe private extern static IntPtr EM_LV_CreateInstance		();

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_DestroyInstance		(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_Attach				(IntPtr hLayoutView, IntPtr hProject, IntPtr hWnd);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_Detach				(IntPtr hLayoutView);

		[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnRender				(IntPtr hLayoutView, IntPtr hDC, int width, int height);
		
		[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_SetAction				(IntPtr hLayoutView, int action);

		[DllImport("EMap.dll")]
        unsafe private extern static int	EM_LV_GetAction				(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnLButtonDblClk		(IntPtr hLayoutView, int nFlags, int x, int y);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnLButtonDown			(IntPtr hLayoutView, int nFlags, int x, int y);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnLButtonUp			(IntPtr hLayoutView, int nFlags, int x, int y);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnMouseMove			(IntPtr hLayoutView, int nFlags, int x, int y);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OnMouseWheel			(IntPtr hLayoutView, int nFlags, int zDelta, int x, int y);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_GetCenter				(IntPtr hLayoutView, out double x, out double y);

    	/// <summary>
    	/// Setters pass by ref, so the wrappers copy values into locals first (see ViewByBounds and
    	/// LayoutCenter).
    	/// </summary>
    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_SetCenter				(IntPtr hLayoutView, ref double x, ref double y);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_GetCoordRatio			(IntPtr hLayoutView, out double dScale);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_SetCoordRatio			(IntPtr hLayoutView, ref double dScale);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_GetBounds				(IntPtr hLayoutView, out double left, out double top, out double right, out double bottom);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_ViewByBounds			(IntPtr hLayoutView, ref double left, ref double top, ref double right, ref double bottom);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_ViewEntire			(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_ViewOriginal			(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_LV_Refresh				(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
    	unsafe private extern static IntPtr EM_LV_GetLayout				(IntPtr hLayoutView);
		
    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_DeleteSelectObject	(IntPtr hLayoutView);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_LV_OutputToFile			(IntPtr hLayoutView, string strFileName, ref double dpi);
        #endregion

        #region 属性和构造函数
		// 追加选择模式标志
		private const int MAF_APPEND_SELECT_MODE = 4;

		/// <summary>
		/// Zero when creation failed or after Dispose; native calls receive it as it is.
		/// </summary>
		internal IntPtr hLayoutView;
		/// <summary>
		/// When true, every mouse event sends the append-select flag even without Shift; exposed
		/// through AppendSelectMode.
		/// </summary>
		private bool	bAppendSelectMode;

		public LayoutView()
		{
			// DesignMode becomes true only once the control is sited, so in a constructor it is
			// normally false and the native instance is usually still created.
			if (this.DesignMode)
				return;

        	// Any exception here, for example a failed load of the native library, is swallowed
        	// and hLayoutView stays zero.
        	try
        	{
				hLayoutView = EM_LV_CreateInstance();
        	}
			catch (Exception)
			{
			}            
		}

		/// <summary>
		/// The handle is freed by Dispose or, for a view never disposed, by the component's
		/// finalizer, which calls Dispose(false).
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Runs for both values of disposing because the handle is unmanaged; zeroing it makes
			// a second call do nothing.
			if (hLayoutView != IntPtr.Zero)
			{
				EM_LV_DestroyInstance(hLayoutView);
				hLayoutView = IntPtr.Zero;
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Method
        /// <summary>
        /// Reading this.Handle creates the window handle if it does not exist yet, so native code
        /// always receives a real window; project must not be null.
        /// </summary>
        public bool Attach(Project project)
        {
	        // 将地图视图附加到工程上
	        return EM_LV_Attach(hLayoutView, project.hProject, this.Handle);
        }

        public bool Detach()
        {
	        // 使地图视图脱离工程
	        return EM_LV_Detach(hLayoutView);
        }

        // 获取当前操作类型
        public LayoutAction GetAction()
        {
	        return (LayoutAction)EM_LV_GetAction(hLayoutView);
        }

		// 鼠标事件
        protected override void OnDoubleClick(EventArgs e)
        {
        	// Shift or append mode sets the flag to 4. The two tests assign the flag rather than
        	// combine it, so one or both give 4. Because the test is an equality, Shift together
        	// with Ctrl or Alt gives no flag.
        	int nFlags = 0;
        	if (Keys.Shift == ModifierKeys)
        		nFlags = MAF_APPEND_SELECT_MODE;
        	if (this.bAppendSelectMode)
        		nFlags = MAF_APPEND_SELECT_MODE;
			// EventArgs carries no coordinates, so the cursor position is taken in client
			// coordinates.
			Point pt = this.PointToClient(Control.MousePosition);
			// With no position in EventArgs, the cursor position is read at handling time and may
			// differ slightly from the click point.
			EM_LV_OnLButtonDblClk(hLayoutView, nFlags, pt.X, pt.Y);

			base.OnDoubleClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
        	int nFlags = 0;
        	if (Keys.Shift == ModifierKeys)
        		nFlags = MAF_APPEND_SELECT_MODE;
        	if (this.bAppendSelectMode)
        		nFlags = MAF_APPEND_SELECT_MODE;
			// Only a left-button press is forwarded; the move and up handlers below forward events
			// for any button.
			if (e.Button == MouseButtons.Left)
				EM_LV_OnLButtonDown(hLayoutView, nFlags, e.X, e.Y);

        	base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
        	int nFlags = 0;
        	if (Keys.Shift == ModifierKeys)
        		nFlags = MAF_APPEND_SELECT_MODE;
        	if (this.bAppendSelectMode)
        		nFlags = MAF_APPEND_SELECT_MODE;
			// Forwarded on every move, including moves with no button down.
			EM_LV_OnMouseMove(hLayoutView, nFlags, e.X, e.Y);

			base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
        	int nFlags = 0;
        	if (Keys.Shift == ModifierKeys)
        		nFlags = MAF_APPEND_SELECT_MODE;
        	if (this.bAppendSelectMode)
        		nFlags = MAF_APPEND_SELECT_MODE;
			// Forwarded for any button release, not only the left one.
			EM_LV_OnLButtonUp(hLayoutView, nFlags, e.X, e.Y);

			base.OnMouseUp(e);
        }

		// 窗口事件
        protected override void OnResize(EventArgs e)
        {
			// In the designer, base.OnResize is skipped, so Resize handlers do not run there.
			if (this.DesignMode)
				return;
        	
			base.OnResize(e);
        }

		// 绘图
		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.DesignMode)
			{
				e.Graphics.Clear(Color.White);
				base.OnPaint(e);
				return;
			}
			
        	// A zero width or height, such as a minimised window, makes the Bitmap constructor
        	// throw; the catch then swallows it and nothing is drawn.
        	try
        	{
        		// 内存绘图
				Bitmap bitmap = new Bitmap(this.Width, this.Height);
				Graphics g = Graphics.FromImage(bitmap);
				g.Clear(this.BackColor);

				// replace Graphics object in e
				PaintEventArgs pe = new PaintEventArgs(g, e.ClipRectangle);
				// GetHdc locks g: GDI+ calls on g must wait for ReleaseHdc, which must also come
				// before the bitmap is drawn or disposed.
				IntPtr hDC = g.GetHdc();
				// Size matches the bitmap's Width and Height, so native code fills the whole
				// buffer.
				bool bRet = EM_LV_OnRender(hLayoutView, hDC, this.Size.Width, this.Size.Height);
				g.ReleaseHdc(hDC);

				// display backbuffer
				e.Graphics.DrawImage(bitmap, 0, 0);
				g.Dispose();
				bitmap.Dispose();
				// base.OnPaint raises Paint, so user handlers draw on e.Graphics on top of the
				// copied map image.
				base.OnPaint(e);
        	}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// At run time the base is not called, so no background erase happens. OnPaint clears its
		/// bitmap to BackColor and covers the whole control instead.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (this.DesignMode)
			{
				base.OnPaintBackground(e);
				return;
			}
		}

        /// <summary>
        /// The native refresh runs first; base.Refresh then invalidates the control and repaints it
        /// at once through OnPaint.
        /// </summary>
        public override void Refresh()
        {
        	// 刷新布局视图
			EM_LV_Refresh(hLayoutView);
			base.Refresh();
        }

        public void SetAction(LayoutAction action)
        {
	        // 设置要执行的操作
	        EM_LV_SetAction(hLayoutView, (int)action);
        }

        // 根据排版坐标范围设置视图
        public void ViewByBounds(Rectangle2D rect)
        {
	        // Copied into locals because the import takes ref parameters.
	        double left		= rect.Left;
        	double top		= rect.Top;
        	double right	= rect.Right;
        	double bottom	= rect.Bottom;
	        EM_LV_ViewByBounds(hLayoutView, ref left, ref top, ref right, ref bottom);
        }

        public void ViewEntire()
        {
	        // 使布局视图显示完整的排版内容
	        EM_LV_ViewEntire(hLayoutView);
        }

        public void ViewOriginal()
        {
	        // 使布局视图按原始大小显示全部图幅
	        EM_LV_ViewOriginal(hLayoutView);
        }
        #endregion
        
        #region 属性
        // 视图包含的排版矩形范围(毫米)
        public Rectangle2D LayoutBounds
        {
        // The four values start at zero and are overwritten by the native call.
        get
        {
        	double left		= 0;
        	double top		= 0;
        	double right	= 0;
        	double bottom	= 0;
	        EM_LV_GetBounds(hLayoutView, out left, out top, out right, out bottom);
	        return new Rectangle2D(left, top, right, bottom);
        }
        }

        // 获取/设置视图中心点对应的排版点坐标(毫米)
        public Point2D LayoutCenter
        {
        get
        {
        	// In the designer the origin is returned without touching the native handle.
        	if (this.DesignMode)
        		return new Point2D(0,0);
        	
        	double x = 0;
        	double y = 0;
	        EM_LV_GetCenter(hLayoutView, out x, out y);
	        return new Point2D(x, y);
        }
        set
        {
        	if (this.DesignMode)
        		return;
        	
        	double x = value.X;
        	double y = value.Y;
        	EM_LV_SetCenter(hLayoutView, ref x, ref y);
        }
        }

        // 获取/设置缩放比，即为屏幕象素和排版点坐标的比值
        public double CoordRatio
        {
        get
        {
        	if (this.DesignMode)
        		return 0;
        	
			double dScale = 0;
			EM_LV_GetCoordRatio(hLayoutView, out dScale);
			return dScale;
        }
        set
        {
        	if (this.DesignMode)
        		return;
        	
			// ref passes the setter's own copy of value, so the caller's variable is never
			// changed.
			EM_LV_SetCoordRatio(hLayoutView, ref value);
		}
		}

		public Layout MapLayout
		{
			get
			{
				// Each read creates a new Layout wrapper; a zero handle gives null.
				IntPtr hLayout = EM_LV_GetLayout(hLayoutView);
				if (hLayout == IntPtr.Zero)
					return null;
				return new Layout(hLayout);
			}
		}

		public bool AppendSelectMode
		{
			// Read by every mouse handler when building nFlags.
			get {return bAppendSelectMode;}
			set {bAppendSelectMode = value;}
		}
        #endregion

		#region 打印
		// 打印一页
		internal void PrintPage(PrintPageEventArgs e)
		{
			// PageBounds are in hundredths of an inch, so the bitmap gets one pixel per hundredth.
			// For example, an A4 page gives 827 by 1169 pixels, drawn back at the same size in
			// page units.
			try
			{
				// 保存原始视图信息
				Point2D pntOldCenter = LayoutCenter;
				double	dOldScale = CoordRatio;
				// The view is switched to original size so the printed page shows the full sheet,
				// whatever zoom is on screen.
				ViewOriginal();
	
				// 内存绘图
				Bitmap bitmap = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
				Graphics g = Graphics.FromImage(bitmap);
				g.Clear(this.BackColor);

				IntPtr hDC = g.GetHdc();
				// Rendered at page size, not control size, so the output follows the printer page.
				bool bRet = EM_LV_OnRender(hLayoutView, hDC, e.PageBounds.Width, e.PageBounds.Height);
				g.ReleaseHdc(hDC);

				// display backbuffer
				e.Graphics.DrawImage(bitmap, 0, 0, e.PageBounds.Width, e.PageBounds.Height);
				g.Dispose();
				bitmap.Dispose();

				// 恢复原始视图信息
				LayoutCenter	= pntOldCenter;
				CoordRatio		= dOldScale;
			}
			catch (Exception)
			{
			}
		}
		#endregion
		
        #region 布局编辑
        public void DeleteSelectObject()
        {
        	// The native success flag is discarded.
        	EM_LV_DeleteSelectObject(hLayoutView);
        }
        #endregion
        
        #region 图形输出
        public bool OutputToFile(string strFileName, double dpi)
        {
        	// dpi is passed by ref as the method's own copy, so the caller's value is unchanged.
        	return EM_LV_OutputToFile(hLayoutView, strFileName, ref dpi);
        }
        #endregion
	}
}
