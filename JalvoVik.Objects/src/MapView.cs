/*
 * Wraps a native map-view instance from EMap.dll in a WinForms UserControl: the constructor
 * creates the instance, Dispose destroys it, and the public members other than AppendSelectMode
 * pass the stored hMapView handle to a matching EM_MV_ export. Attach links a Project and this
 * control's window handle to that instance. Mouse overrides turn WinForms events into engine calls
 * carrying a flags value built from the Shift key and the append-select setting. Painting renders
 * through a GDI device context into an off-screen bitmap, and the coordinate and bounds helpers
 * copy .NET geometry into locals before each call. Several members return neutral values or do
 * nothing while DesignMode is true.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace JalvoVik.Objects
{
    /// <summary>
    /// 地图视口控件
    /// </summary>
    public class MapView : UserControl
    {
        /// <summary>
        /// MapView 的句柄
        /// </summary>
        internal IntPtr hMapView = IntPtr.Zero;

        /// <summary>
        /// 附加地图工程
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_Attach(IntPtr hMapView, IntPtr hProject, IntPtr hWnd);
        /// <summary>
        /// 完成新建地图对象
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern int EM_MV_CompleteAddObject(IntPtr hMapView);
        /// <summary>
        /// 创建Map的一个实例
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern IntPtr EM_MV_CreateInstance();
        /// <summary>
        /// 删除选中的地图对象
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_DeleteSelectObject(IntPtr hMapView);
        /// <summary>
        /// 删除选中的地图对象的顶点
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_DeleteSelectObjectVertex(IntPtr hMapView);
        /// <summary>
        /// 销毁实例
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_DestroyInstance(IntPtr hMapView);
        /// <summary>
        /// 分离地图工程
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_Detach(IntPtr hMapView);
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_DPToMPPoint(IntPtr hMapView, int pntDeviceX, int pntDeviceY,
            out double pntMapX, out double pntMapY);
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_DPToMPRect(IntPtr hMapView, int rcDeviceLeft, int rcDeviceTop, int rcDeviceRight, int rcDeviceBottom,
            out double rcMapLeft, out double rcMapTop, out double rcMapRight, out double rcMapBottom);
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_DPToMPSize(IntPtr hMapView, int szDeviceWidth, int szDeviceHeight,
            out double szMapWidth, out double szMapHeight);
        /// <summary>
        /// 获取当前操作
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern int EM_MV_GetAction(IntPtr hMapView);
        /// <summary>
        /// 获取视口的中心点坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_GetCenter(IntPtr hMapView, out double x, out double y);
        /// <summary>
        /// 获取地图范围
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_GetMapBounds(IntPtr hMapView, out double left, out double top, out double right, out double bottom);
        /// <summary>
        /// 获取比例尺
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_GetScale(IntPtr hMapView, out double dScale);
        /// <summary>
        /// 获取视图范围
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_GetViewBounds(IntPtr hMapView, out double left, out double top, out double right, out double bottom);
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_MPToDPPoint(IntPtr hMapView, ref double pntMapX, ref double pntMapY,
            out int pntDeviceX, out int pntDeviceY);
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_MPToDPRect(IntPtr hMapView, ref double rcMapLeft, ref double rcMapTop, ref double rcMapRight, ref double rcMapBottom,
            out int rcDeviceLeft, out int rcDeviceTop, out int rcDeviceRight, out int rcDeviceBottom);
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_MPToDPSize(IntPtr hMapView, ref double szMapWidth, ref double szMapHeight,
            out int szDeviceWidth, out int szDeviceHeight);
        /// <summary>
        /// 处理鼠标双击
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnLButtonDblClk(IntPtr hMapView, int nFlags, int x, int y);
        /// <summary>
        /// 处理鼠标按下
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnLButtonDown(IntPtr hMapView, int nFlags, int x, int y);
        /// <summary>
        /// 处理鼠标弹起
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnLButtonUp(IntPtr hMapView, int nFlags, int x, int y);
        /// <summary>
        /// 处理鼠标移动
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnMouseMove(IntPtr hMapView, int nFlags, int x, int y);
        /// <summary>
        /// 处理鼠标滚轮
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnMouseWheel(IntPtr hMapView, int nFlags, int zDelta, int x, int y);
        /// <summary>
        /// 重做编辑
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnRedo(IntPtr hMapView);
        /// <summary>
        /// 渲染地图
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnRender(IntPtr hMapView, IntPtr hDC, int width, int height);
        /// <summary>
        /// 撤销编辑
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OnUndo(IntPtr hMapView);
        /// <summary>
        /// 更新地图
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_Refresh(IntPtr hMapView);
        /// <summary>
        /// 更新跟踪层
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_RefreshTrackingLayer(IntPtr hMapView);
        /// <summary>
        /// 设置当前操作
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_SetAction(IntPtr hMapView, int action);
        /// <summary>
        /// 设置视图中心点
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_SetCenter(IntPtr hMapView, ref double x, ref double y);
        /// <summary>
        /// 设置当前编辑图层
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_SetEditLayer(IntPtr hMapView, string strName);
        /// <summary>
        /// 设置当前编辑图层
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_SetEditLayerAt(IntPtr hMapView, int nIndex);
        /// <summary>
        /// 设置比例尺
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_SetScale(IntPtr hMapView, ref double dScale);
        /// <summary>
        /// 设置视图范围
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_ViewByBounds(IntPtr hMapView, ref double left, ref double top, ref double right, ref double bottom);
        /// <summary>
        /// 显示全图
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_ViewEntire(IntPtr hMapView);
        /// <summary>
        /// 显示当前是否处于编辑状态
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_IsEditing(IntPtr hMapView);
        /// <summary>
        /// 停止编辑
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_StopEditing(IntPtr hMapView);
        /// <summary>
        /// 获得当前绘制的地图对象
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern IntPtr EM_MV_GetMap(IntPtr hMapView);
        /// <summary>
        /// 获得当前管理的资源对象
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern IntPtr EM_MV_GetResource(IntPtr hMapView);
        /// <summary>
        /// 是否有效捕捉模式
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_IsEnableSnap(IntPtr hMapView);
        /// <summary>
        /// 设置是否有效捕捉模式
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern void EM_MV_EnableSnap(IntPtr hMapView, bool bEnableSnap);
        /// <summary>
        /// 捕捉点
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_Snap(IntPtr hMapView, int pntCenterX, int pntCenterY, out double pntSnapX, out double pntSnapY);
        /// <summary>
        /// 导出地图到文件
        /// </summary>
        [DllImport("EMap.dll")]
        private static extern bool EM_MV_OutputMapToFile(IntPtr hMapView, string strFileName);

        /// <summary>
        /// Forces the flags value sent with double-click, press, move and release to 4, the same
        /// value a lone Shift key produces; it is read only by those four mouse overrides and
        /// written only through AppendSelectMode.
        /// </summary>
        private bool bAppendSelectMode = false;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MapView()
        {
            // When DesignMode reports true, no native instance is created and hMapView stays
            // IntPtr.Zero.
            if (this.DesignMode)
            {
                return;
            }

            // A failed P/Invoke, such as a missing EMap.dll or export, throws here; the catch
            // absorbs it and leaves hMapView at IntPtr.Zero, so later calls pass a zero handle to
            // the native side.
            try
            {
                hMapView = EM_MV_CreateInstance();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 公共函数部分
        /// <summary>
        /// 附加地图工程
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public bool Attach(Project project)
        {
            // Reading this.Handle makes WinForms create the control's window if it does not exist
            // yet, so the engine always receives a real window handle together with the project's
            // handle.
            return EM_MV_Attach(hMapView, project.hProject, this.Handle);
        }
        /// <summary>
        /// 完成新建地图对象
        /// </summary>
        /// <returns></returns>
        public int CompleteAddObject()
        {
            // The native int result is returned unchanged; its meaning is defined by EMap.dll.
            return EM_MV_CompleteAddObject(hMapView);
        }
        /// <summary>
        /// 删除选中的地图对象
        /// </summary>
        public void DeleteSelectObject()
        {
            // The native bool result is discarded, so callers get no indication of whether
            // anything was deleted.
            EM_MV_DeleteSelectObject(hMapView);
        }
        /// <summary>
        /// 删除选中的地图对象的顶点
        /// </summary>
        public void DeleteSelectObjectVertex()
        {
            // As with DeleteSelectObject, the native bool result is dropped.
            EM_MV_DeleteSelectObjectVertex(hMapView);
        }
        /// <summary>
        /// 分离地图工程
        /// </summary>
        /// <returns></returns>
        public bool Detach()
        {
            // Returns the native result directly, so a false value comes from EMap.dll rather than
            // from any check here.
            return EM_MV_Detach(hMapView);
        }
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        /// <param name="pntDevice"></param>
        /// <returns></returns>
        public Point2D DPToMP(Point pntDevice)
        {
            // The point is split into plain ints because the native export takes separate
            // coordinates rather than a structure.
            int pntDeviceX = pntDevice.X;
            int pntDeviceY = pntDevice.Y;
            double pntMapX = 0;
            double pntMapY = 0;

            // The native bool result is ignored, so the returned point is built from whatever the
            // two outputs hold after the call.
            EM_MV_DPToMPPoint(hMapView, pntDeviceX, pntDeviceY, out pntMapX, out pntMapY);

            return new Point2D(pntMapX, pntMapY);
        }
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        /// <param name="rcDevice"></param>
        /// <returns></returns>
        public Rectangle2D DPToMP(Rectangle rcDevice)
        {
            // Right and Bottom are derived edges, not sizes: Rectangle(10, 20, 100, 50) sends left
            // 10, top 20, right 110, bottom 70.
            int rcDeviceLeft = rcDevice.Left;
            int rcDeviceTop = rcDevice.Top;
            int rcDeviceRight = rcDevice.Right;
            int rcDeviceBottom = rcDevice.Bottom;
            double rcMapLeft = 0;
            double rcMapTop = 0;
            double rcMapRight = 0;
            double rcMapBottom = 0;

            // The four map edges come back in the same left, top, right, bottom order and are
            // passed to Rectangle2D in that order; the native success flag is not checked.
            EM_MV_DPToMPRect(hMapView, rcDeviceLeft, rcDeviceTop, rcDeviceRight, rcDeviceBottom,
                out rcMapLeft, out rcMapTop, out rcMapRight, out rcMapBottom);

            return new Rectangle2D(rcMapLeft, rcMapTop, rcMapRight, rcMapBottom);
        }
        /// <summary>
        /// 设备坐标 -> 地图坐标
        /// </summary>
        /// <param name="szDevice"></param>
        /// <returns></returns>
        public Size2D DPToMP(Size szDevice)
        {
            // Converts a length rather than a position, so only the view's scaling applies; for
            // example, a 100 by 50 pixel size comes back as the map distance those pixels span.
            int szDeviceWidth = szDevice.Width;
            int szDeviceHeight = szDevice.Height;
            double szMapWidth = 0;
            double szMapHeight = 0;

            // The native return value is ignored, so a failed conversion still yields a Size2D.
            EM_MV_DPToMPSize(hMapView, szDeviceWidth, szDeviceHeight,
                out szMapWidth, out szMapHeight);

            return new Size2D(szMapWidth, szMapHeight);
        }
        /// <summary>
        /// 销毁实例
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs from Dispose and, for a view never disposed, from the component's finalizer.
            // Zeroing the handle means a second pass through this code never destroys it twice.
            if (hMapView != IntPtr.Zero)
            {
                // Releases the native instance before the base class tears down the window it was
                // attached to.
                EM_MV_DestroyInstance(hMapView);
                hMapView = IntPtr.Zero;
            }
            // Base disposal runs on every call, whether or not a native instance was ever created.
            base.Dispose(disposing);
        }
        /// <summary>
        /// 获取当前操作
        /// </summary>
        /// <returns></returns>
        public MapAction GetAction()
        {
            // The int is cast to MapAction without a range check, so a value the enum does not
            // name comes back as an unnamed MapAction value.
            return (MapAction)(EM_MV_GetAction(hMapView));
        }
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        /// <param name="pntMap"></param>
        /// <returns></returns>
        public Point MPToDP(Point2D pntMap)
        {
            // The map values are copied into locals because the export takes them by ref; any
            // write the native side makes lands in these locals, not in pntMap.
            double pntMapX = pntMap.X;
            double pntMapY = pntMap.Y;
            int pntDeviceX = 0;
            int pntDeviceY = 0;

            // The native bool result is not checked; the device point is built from the two
            // outputs regardless.
            EM_MV_MPToDPPoint(hMapView, ref pntMapX, ref pntMapY, out pntDeviceX, out pntDeviceY);

            return new Point(pntDeviceX, pntDeviceY);
        }
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        /// <param name="rcMap"></param>
        /// <returns></returns>
        public Rectangle MPToDP(Rectangle2D rcMap)
        {
            // Edges are copied into locals for the same by-ref reason as the point overload.
            double rcMapLeft = rcMap.Left;
            double rcMapTop = rcMap.Top;
            double rcMapRight = rcMap.Right;
            double rcMapBottom = rcMap.Bottom;
            int rcDeviceLeft = 0;
            int rcDeviceTop = 0;
            int rcDeviceRight = 0;
            int rcDeviceBottom = 0;

            EM_MV_MPToDPRect(hMapView, ref rcMapLeft, ref rcMapTop, ref rcMapRight, ref rcMapBottom,
                out rcDeviceLeft, out rcDeviceTop, out rcDeviceRight, out rcDeviceBottom);

            // FromLTRB turns edges back into a Rectangle: left 5, top 8, right 25, bottom 18 gives
            // width 20 and height 10.
            return Rectangle.FromLTRB(rcDeviceLeft, rcDeviceTop, rcDeviceRight, rcDeviceBottom);
        }
        /// <summary>
        /// 地图坐标 -> 设备坐标
        /// </summary>
        /// <param name="szMap"></param>
        /// <returns></returns>
        public Size MPToDP(Size2D szMap)
        {
            // Same by-ref copy as the other MPToDP overloads; only the two lengths cross into
            // native code.
            double szMapWidth = szMap.Width;
            double szMapHeight = szMap.Height;
            int szDeviceWidth = 0;
            int szDeviceHeight = 0;

            EM_MV_MPToDPSize(hMapView, ref szMapWidth, ref szMapHeight,
                out szDeviceWidth, out szDeviceHeight);

            return new Size(szDeviceWidth, szDeviceHeight);
        }
        /// <summary>
        /// 重写双击屏幕
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoubleClick(EventArgs e)
        {
            // The value 0 is sent when neither Shift alone nor append-select mode applies.
            int flags = 0;
            // The comparison is exact, so Shift alone sets 4, but Shift plus Ctrl gives Keys.Shift
            // | Keys.Control, which is not equal, and flags stays 0.
            if (ModifierKeys == Keys.Shift)
            {
                flags = 4;
            }

            // Append-select mode sets 4 whatever the keyboard state, so the two conditions never
            // combine into another value.
            if (bAppendSelectMode)
            {
                flags = 4;
            }

            // EventArgs carries no position, so the cursor's screen position is converted into
            // this control's client coordinates to match the coordinates the other mouse overrides
            // pass.
            Point pntClient = this.PointToClient(Control.MousePosition);
            // No button check is made here, unlike OnMouseDown and OnMouseUp, so every
            // double-click is reported to the engine as a left-button double-click.
            EM_MV_OnLButtonDblClk(hMapView, flags, pntClient.X, pntClient.Y);
            base.OnDoubleClick(e);
        }
        /// <summary>
        /// 重写鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Flags are computed the same way as in OnDoubleClick: 4 for Shift alone or
            // append-select mode, otherwise 0.
            int flags = 0;
            if (ModifierKeys == Keys.Shift)
            {
                flags = 4;
            }

            if (bAppendSelectMode)
            {
                flags = 4;
            }

            // The native engine sees a left press before the base class raises MouseDown. Handlers
            // on this control therefore already observe the engine's updated state.
            if (e.Button == MouseButtons.Left)
                EM_MV_OnLButtonDown(hMapView, flags, e.X, e.Y);
            // The base call runs for every button, so MouseDown handlers still fire for right and
            // middle presses that the engine never sees.
            base.OnMouseDown(e);
        }
        /// <summary>
        /// 重写鼠标移动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Same flag rule as the other mouse overrides.
            int flags = 0;
            if (ModifierKeys == Keys.Shift)
            {
                flags = 4;
            }

            if (bAppendSelectMode)
            {
                flags = 4;
            }

            // Movement is forwarded for every motion, including when no button is held, using the
            // event's client coordinates directly.
            EM_MV_OnMouseMove(hMapView, flags, e.X, e.Y);
            base.OnMouseMove(e);
        }
        /// <summary>
        /// 重写鼠标弹起
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Same flag rule as the other mouse overrides.
            int flags = 0;
            if (ModifierKeys == Keys.Shift)
            {
                flags = 4;
            }

            if (bAppendSelectMode)
            {
                flags = 4;
            }

            // Only the left button's release reaches the engine, matching the left-only press in
            // OnMouseDown.
            if (e.Button == MouseButtons.Left)
                EM_MV_OnLButtonUp(hMapView, flags, e.X, e.Y);
            // MouseUp handlers run after the engine has processed a left release.
            base.OnMouseUp(e);
        }
        /// <summary>
        /// 重写窗口尺寸改变事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // In the designer this returns before base.OnResize, so Resize handlers do not run
            // there.
            if (this.DesignMode)
            {
                return;
            }

            // The engine is told to refresh before the base class raises Resize.
            EM_MV_Refresh(hMapView);
            base.OnResize(e);
        }
        /// <summary>
        /// 重写绘画事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The designer gets a plain white surface with no native call, since no usable
            // instance exists there.
            if (this.DesignMode)
            {
                e.Graphics.Clear(Color.White);
                base.OnPaint(e);

                return;
            }

            // Renders into an off-screen bitmap and copies the finished image, so the screen
            // receives one complete frame per paint.
            try
            {
                // The bitmap matches the control's current size; a zero width or height makes the
                // Bitmap constructor throw, and the catch below absorbs it, so nothing is drawn
                // that pass.
                Image imgMem = new Bitmap(this.Width, this.Height);
                Graphics graphics = Graphics.FromImage(imgMem);

                // The bitmap is cleared to BackColor before the engine draws, so areas the engine
                // leaves untouched show the control's background colour.
                graphics.Clear(this.BackColor);
                PaintEventArgs mem = new PaintEventArgs(graphics, e.ClipRectangle);

                // GetHdc locks the Graphics for GDI use; it must be released before GDI+ draws
                // with it again or disposes it, which is why ReleaseHdc comes right after
                // rendering.
                IntPtr hDCCompatible = graphics.GetHdc();
                // The engine draws into the bitmap's device context at the full control size, not
                // just the clip rectangle.
                EM_MV_OnRender(hMapView, hDCCompatible, this.Size.Width, this.Size.Height);
                graphics.ReleaseHdc(hDCCompatible);

                // The whole bitmap is copied at the origin, covering the entire client area
                // regardless of the clip rectangle.
                e.Graphics.DrawImage(imgMem, 0, 0);

                // The Graphics is disposed before the bitmap it draws on.
                graphics.Dispose();
                imgMem.Dispose();

                // Paint handlers run after the map is on screen, so anything they draw appears on
                // top of it.
                base.OnPaint(e);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 重写背景绘画事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Outside the designer the background erase is skipped, because OnPaint covers the
            // client area with the rendered bitmap.
            if (this.DesignMode == true)
            {
                base.OnPaintBackground(e);
            }
        }
        /// <summary>
        /// 重做编辑
        /// </summary>
        /// <returns></returns>
        public bool OnRedo()
        {
            // Returns the engine's result; false is decided by EMap.dll.
            return EM_MV_OnRedo(hMapView);
        }
        /// <summary>
        /// 撤销编辑
        /// </summary>
        /// <returns></returns>
        public bool OnUndo()
        {
            // Returns the engine's result unchanged.
            return EM_MV_OnUndo(hMapView);
        }
        /// <summary>
        /// 更新地图
        /// </summary>
        public override void Refresh()
        {
            // The native refresh comes first, so the synchronous repaint from base.Refresh renders
            // the updated state through OnPaint.
            EM_MV_Refresh(hMapView);
            base.Refresh();
        }
        /// <summary>
        /// 更新跟踪图层
        /// </summary>
        public void RefreshTrackingLayer()
        {
            // Calls base.Refresh rather than this.Refresh, so only the tracking layer is refreshed
            // natively before the repaint, not the whole map.
            EM_MV_RefreshTrackingLayer(hMapView);
            base.Refresh();
        }
        /// <summary>
        /// 设置当前操作
        /// </summary>
        public void SetAction(MapAction action)
        {
            // The enum is passed as its underlying int, the same form GetAction casts back from.
            EM_MV_SetAction(hMapView, (int)action);
        }
        /// <summary>
        /// 设置当前编辑图层
        /// </summary>
        public bool SetEditLayer(int nIndex)
        {
            // Selects the edit layer by position; the index's valid range is decided by EMap.dll.
            return EM_MV_SetEditLayerAt(hMapView, nIndex);
        }
        /// <summary>
        /// 设置当前编辑图层
        /// </summary>
        public bool SetEditLayer(string strName)
        {
            // Selects the edit layer by name; the string is marshalled with the default P/Invoke
            // string settings.
            return EM_MV_SetEditLayer(hMapView, strName);
        }
        /// <summary>
        /// 按照指定范围显示
        /// </summary>
        /// <param name="rect"></param>
        public void ViewByBounds(Rectangle2D rect)
        {
            // Edges are copied into locals because the export takes them by ref, so rect itself is
            // never written.
            double left = rect.Left;
            double top = rect.Top;
            double right = rect.Right;
            double bottom = rect.Bottom;

            // There is no DesignMode guard here, unlike MapCenter and MapScale.
            EM_MV_ViewByBounds(hMapView, ref left, ref top, ref right, ref bottom);
        }
        /// <summary>
        /// 显示全图
        /// </summary>
        public void ViewEntire()
        {
            // Asks the engine to show the whole map; no result is returned.
            EM_MV_ViewEntire(hMapView);
        }
        #endregion

        #region 公共属性部分
        /// <summary>
        /// 获取地图范围
        /// </summary>
        public Rectangle2D MapBounds
        {
            // Unlike MapCenter, this getter has no DesignMode guard and always calls into
            // EMap.dll.
            get
            {
                double left = 0;
                double top = 0;
                double right = 0;
                double bottom = 0;

                // The four edges come back as separate doubles and are packed into a Rectangle2D
                // in left, top, right, bottom order.
                EM_MV_GetMapBounds(hMapView, out left, out top, out right, out bottom);

                return new Rectangle2D(left, top, right, bottom);
            }
        }
        /// <summary>
        /// 获取视口的中心点坐标
        ///设置视图中心点
        /// </summary>
        public Point2D MapCenter
        {
            get
            {
                // The designer gets the origin without touching native code.
                if (DesignMode)
                {
                    return new Point2D(0, 0);
                }
                double x = 0;
                double y = 0;

                EM_MV_GetCenter(hMapView, out x, out y);
                return new Point2D(x, y);
            }
            set
            {
                // In the designer assignments are dropped, so values set there never reach the
                // engine.
                if (this.DesignMode)
                {
                    return;
                }
                // The coordinates are copied into locals for the by-ref native call, leaving value
                // unchanged.
                double x = value.X;
                double y = value.Y;

                EM_MV_SetCenter(hMapView, ref x, ref y);
            }
        }
        /// <summary>
        /// 获取比例尺
        /// 设置比例尺
        /// </summary>
        public double MapScale
        {
            get
            {
                if (DesignMode)
                {
                    // The designer sees a scale of 0 rather than a real value.
                    return 0;
                }

                double scale = 0;
                EM_MV_GetScale(hMapView, out scale);
                return scale;
            }
            set
            {
                // Assignments are ignored in the designer, as with MapCenter.
                if (this.DesignMode)
                {
                    return;
                }
                double scale = value;

                // The local copy is passed by ref, so a native write never reaches the caller's
                // variable.
                EM_MV_SetScale(hMapView, ref scale);
            }
        }
        /// <summary>
        /// 获取视图范围
        /// </summary>
        public Rectangle2D ViewBounds
        {
            // Same pattern as MapBounds, including the lack of a DesignMode guard.
            get
            {
                double left = 0;
                double top = 0;
                double right = 0;
                double bottom = 0;

                EM_MV_GetViewBounds(hMapView, out left, out top, out right, out bottom);
                return new Rectangle2D(left, top, right, bottom);
            }
        }
        /// <summary>
        /// 显示当前是否处于编辑状态
        /// </summary>
        public bool IsEditing
        {
            get
            {
                // Reports false in the designer without a native call.
                if (DesignMode)
                {
                    return false;
                }
                return EM_MV_IsEditing(hMapView);
            }
        }
        /// <summary>
        /// 停止编辑
        /// </summary>
        public void StopEditing()
        {
            // There is no DesignMode check, so this calls EMap.dll even in the designer.
            EM_MV_StopEditing(hMapView);
        }
        /// <summary>
        /// 获得当前绘制的地图对象
        /// </summary>
        public Map Map
        {
            get
            {
                // A zero handle from the engine becomes null, so callers must check before use.
                IntPtr hMap = EM_MV_GetMap(hMapView);
                if (hMap == IntPtr.Zero)
                {
                    return null;
                }
                // Every read constructs a new Map wrapper, so two reads are never the same object
                // even when the native handle is the same.
                return new Map(hMap);
            }
        }
        /// <summary>
        /// 获得当前管理的资源对象
        /// </summary>
        public Resource Resource
        {
            get
            {
                // As with Map, a zero handle becomes null and each read builds a fresh Resource
                // wrapper.
                IntPtr hResource = EM_MV_GetResource(hMapView);
                if (hResource == IntPtr.Zero)
                {
                    return null;
                }
                return new Resource(hResource);
            }
        }
        /// <summary>
        /// 是否有效捕捉模式
        /// 设置是否有效捕捉模式
        /// </summary>
        public bool IsEnableSnap
        {
            get
            {
                // Reports false in the designer rather than querying the engine.
                if (DesignMode)
                {
                    return false;
                }
                return EM_MV_IsEnableSnap(hMapView);
            }
            set
            {
                // Assignments are ignored in the designer.
                if (this.DesignMode)
                {
                    return;
                }
                EM_MV_EnableSnap(hMapView, value);
            }
        }
        /// <summary>
        /// 捕捉点
        /// </summary>
        public bool Snap(Point pntCenter, ref Point2D pntSnap)
        {
            // The center is a device point while the snapped result comes back in map coordinates.
            double pntSnapX, pntSnapY;

            bool ok = EM_MV_Snap(hMapView, pntCenter.X, pntCenter.Y, out pntSnapX, out pntSnapY);

            // pntSnap is overwritten even when the native call reports failure, so callers should
            // check the return value before trusting it.
            pntSnap = new Point2D(pntSnapX, pntSnapY);

            return ok;
        }
        #endregion

        /// <summary>
        /// 设定追加选择模式
        /// </summary>
        public bool AppendSelectMode
        {
            // Stored only in this wrapper; it takes effect at the next mouse event rather than at
            // the moment it is set.
            set
            {
                bAppendSelectMode = value;
            }
            get
            {
                return bAppendSelectMode;
            }
        }

        /// <summary>
        /// 导出地图到文件
        /// </summary>
        public bool OutputMapToFile(string strFileName)
        {
            // Passes the file name straight to EMap.dll and returns its success flag; the path is
            // not checked here.
            return EM_MV_OutputMapToFile(hMapView, strFileName);
        }
    }
}
