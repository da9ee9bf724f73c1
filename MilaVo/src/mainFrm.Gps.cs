/*
 * Adds GPS tracking, navigation and some toolbar handlers to the main ribbon form. A timer polls
 * the GPS receiver and asks for the fix in the open map's coordinate system. On each tick it can
 * centre the map on the fix, update the navigation state, draw a position marker or navigation
 * image over the map view, and show the coordinates. The navigation input button sets a target and
 * starts navigation, and the cancel button stops it. The two label setters can be called from any
 * thread and move the update onto the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar.Ribbon;
using JalvoVik.Objects;
using DevComponents.DotNetBar;

namespace MilaVo
{
    public partial class mainFrm : Office2007RibbonForm
    {
        /// <summary>
        /// Static, so one value is shared by every mainFrm instance; it starts as USERACTION_NULL.
        /// </summary>
        public static CUserAction userAction = CUserAction.USERACTION_NULL;

        private void OnSetGeoInfo(string strinfo)
        {
            // Off the UI thread, the method re-invokes itself synchronously through the form's
            // Invoke; on the UI thread InvokeRequired is false and the label is set directly.
            if (labGeoInfo.InvokeRequired)
            {
                SetStatusHandler stfd = new SetStatusHandler(OnSetGeoInfo);
                this.Invoke(stfd, new object[] { strinfo });
            }
            else
            {
                labGeoInfo.Text = strinfo;
            }
        }

        /// <summary>
        /// Uses the same re-invoke-on-UI-thread pattern as OnSetGeoInfo, for the GPS node label.
        /// </summary>
        private void OnSetNodeInfo(string strinfo)
        {
            if (labGpsNodeInfo.InvokeRequired)
            {
                SetStatusHandler stfd = new SetStatusHandler(OnSetNodeInfo);
                this.Invoke(stfd, new object[] { strinfo });
            }
            else
            {
                labGpsNodeInfo.Text = strinfo;;
            }
        }

        /// <summary>
        /// GPS数据读取完成
        /// </summary>
        /// <param name="sendeer"></param>
        /// <param name="e"></param>
        public void OnNodeEnd(object sendeer, EventArgs e)
        {
            InitGPSBtn();
        }

        private void timerGPS_Tick(object sender, EventArgs e)
        {
            // The tick returns early until the receiver is ready and a project is open, because
            // the map's coordinate system is needed below.
            if (!GPSReciver.IsReadly || !mainProject.IsOpen)
            {
                return;
            }

            CoordSys coordSys = mainProject.Map.CoordSys;
            // The point is requested in terms of the map's coordinate system, and its X/Y are used
            // below directly as map coordinates.
            Point3D p3d = GPSReciver.GetGPSPoint(coordSys);

            //当前位置居中
            if (this.chbGPSCenter.Checked && mainProject.IsOpen)
            {
                this.mainMV.MapCenter = new Point2D(p3d.X,p3d.Y);
            }

            if (_naviInfo.IsStarting)//说明：为了清除上一次点位图（这里的刷新只刷新了导航层）
            {
                // Navigation state is updated before the drawing steps, so the navigation image
                // drawn later uses this tick's position.
                _naviInfo.CurrentPoint = new Point2D(p3d.X, p3d.Y);
                _naviInfo.DrawNaviInfo();
                if (chbNaviInfo.Checked)
                {
                    // The length string, angle string and speed (two decimals) are joined with no
                    // separator.
                    this.labNaviInof.Text = _naviInfo.GetLength() + _naviInfo.GetAngle()+GPSReciver.Speed.ToString("F2");
                }
            }

            //当前位置定位
            if (this.chbCurrentPosition.Checked)
            {
                // Refreshing the tracking layer wipes the previous tick's marker; the marker is
                // redrawn only when navigation is off, since the navigation image takes its place.
                mainMV.RefreshTrackingLayer();
                if (!_naviInfo.IsStarting)
                {
                    // The marker is drawn straight onto a Graphics from the map view, so it is
                    // gone after the next refresh; the Graphics is disposed right after drawing.
                    Graphics g = this.mainMV.CreateGraphics();
                    Point2D p2d = new Point2D(p3d.X, p3d.Y);
                    Point scrPt = mainMV.MPToDP(p2d);
                    GDIDrawEx.DrawCurrectPosition(g, scrPt);
                    g.Dispose();
                }
            }

            //导航
            if (_naviInfo.IsStarting)
            {
                // The layer is refreshed here only if the position branch has not already
                // refreshed it on this tick.
                if (!chbCurrentPosition.Checked)
                    mainMV.RefreshTrackingLayer();
                string bmpPath = _strAppPath + @"Resource/Navi.png";
                Graphics g = mainMV.CreateGraphics();
                Point p=mainMV.MPToDP(_naviInfo.CurrentPoint);
                GDIDrawEx.DrawImage(bmpPath, g, p);
                g.Dispose();
            }

            //坐标
            if (this.chbNaviCoordInfo.Checked)
            {
                string strX;
                string strY;
                
                // Degrees get six decimals and projected units get two. For example, 116.3912344
                // shows as 116.391234, and 3500123.456 shows as 3500123.46.
                if (coordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
                {
                    strX = p3d.X.ToString("F6");
                    strY = p3d.Y.ToString("F6");
                }
                else
                {
                    strX = p3d.X.ToString("F2");
                    strY = p3d.Y.ToString("F2");
                }
                string strZ = p3d.Z.ToString("F2");
                this.labCoordsInfo.Text = "X:" + strX + "  Y:" + strY + " H:" + strZ;
            }
            
        }

        private void ToolAttributeBtn_Click(object sender, EventArgs e)
        {
            // The dialog opens only when the selection is not empty; with nothing selected the
            // click does nothing.
            if (mainProject.Map.Selection.Count > 0)
            {
                FrmEditAttributeEx attributeFrm = new FrmEditAttributeEx(mainProject.Map.Selection);
                attributeFrm.ShowDialog();
            }
        }

        //是否显示属性浏览器
        private void expandableSplitter2_Click(object sender, EventArgs e)
        {
            // The panel's visibility follows Expanded: true hides panel1, false shows it.
            if (expandableSplitter2.Expanded)//如果收起
            {
                panel1.Visible = false;
            }
            else
            {
                panel1.Visible = true;
            }
        }

        //输入导航参数
        private void btnInputNavi_Click(object sender, EventArgs e)
        {
            // Navigation needs the receiver both open and ready; the open check comes first, so
            // its message takes priority.
            if (!GPSReciver.IsOpen)
            {
                MessageBox.Show(_resource.GetLangString("0401"));
                return;
            }

            if (!GPSReciver.IsReadly)
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0402"));
                return;
            }

            try
            {
                double x = Convert.ToDouble(this.txtNaviLon.Text);
                double y = Convert.ToDouble(this.txtNaviLat.Text);
                _naviInfo.TargetPoint = new Point2D(x, y);
                //导航文字及坐标显示
                _naviInfo.IsStarting = true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(_resource.GetLangString("0403"));
            }
        }

        private void chbNaviInfo_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (chbNaviInfo.Checked)
            {
                this.labNaviInof.Visible = true;
            }
            else
            {
                this.labNaviInof.Visible = false;
            }
        }

        private void chbNaviCoordInfo_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (chbNaviCoordInfo.Checked)
            {
                this.labCoordsInfo.Visible = true;
            }
            else
            {
                this.labCoordsInfo.Visible = false;
            }
        }

        private void btnNaviCancel_Click(object sender, EventArgs e)
        {
            // Clearing IsStarting stops the timer's navigation drawing; removing the "Navi"
            // element and refreshing the layer erases what is still on screen.
            _naviInfo.IsStarting = false;
            mainProject.Map.TrackingLayer.RemoveElment("Navi");
            mainMV.RefreshTrackingLayer();
        }

        private void ToolDiJiConvetBtn_Click(object sender, EventArgs e)
        {
            DiJiToEmd frmConvert = new DiJiToEmd();
            frmConvert.ShowDialog();
        }
    }
}
