/*
 * Holds a navigation target and the current position and turns them into a map graphic and
 * readable text. DrawNaviInfo shows the straight line between the two points on the map's tracking
 * layer. GetLength describes the length of that line, and GetAngle describes the direction of the
 * target as seen from the current point. Every method reads TargetPoint and CurrentPoint directly,
 * so callers set both before calling.
 */
using System;
using JalvoVik.Objects;

namespace MilaVo
{
    internal class NaviInfo
    {
        //封装对语言文件的访问
        private ResourceSettings _res = new ResourceSettings(typeof(NaviInfo));
        //目标点
        private Point2D _targetPoint = new Point2D();
        public Point2D TargetPoint
        {
            get { return _targetPoint; }
            set { _targetPoint = value; }
        }
        //当前位置点
        private Point2D _currentPoint = new Point2D();
        public Point2D CurrentPoint
        {
            get { return _currentPoint; }
            set { _currentPoint = value; }
        }
        //标示是否开始导航
        private bool _isStarting = false;
        public bool IsStarting
        {
            get { return _isStarting; }
            set { _isStarting = value; }
        }

        /// <summary>
        /// 绘制导航要素
        /// </summary>
        public void DrawNaviInfo()
        {
            Point2D[] point2D = new Point2D[] { this._targetPoint, this._currentPoint };
            GeoLine geoline = new GeoLine();
            geoline.Create(point2D);

            if (geoline != null)
            {
                // The element tagged Navi is removed before the new one is added, which keeps a
                // single navigation line on the tracking layer.
                SysMana.ProjectManager.Map.TrackingLayer.RemoveElment("Navi");
                SysMana.ProjectManager.Map.TrackingLayer.AddEvent(geoline, "Navi");
            }

        }

        /// <summary>
        /// 获取导航信息- 长度
        /// </summary>
        /// <returns></returns>
        public string GetLength()
        {
            //取距离
            double dis  = 0;
            string strDis = "";
            Point2D[] point2D = new Point2D[] { this._targetPoint, this._currentPoint };
            GeoLine geoline = new GeoLine();
            geoline.Create(point2D);
            if (geoline != null)
            {
                // The length is measured in the map's coordinate system.
                dis = geoline.GetLength(SysMana.ProjectManager.Map.CoordSys);
            }

            // Below 1000 the distance gets two decimals and text 3402. Otherwise it is divided by
            // 1000 and given three decimals with text 3403, so 2500 gives 2.500. A trailing comma
            // is always appended.
            if (dis < 1000)
            {
                strDis = _res.GetLangString("3401") + dis.ToString("F2") + _res.GetLangString("3402") + ",";
            }
            else
            {
                strDis = _res.GetLangString("3401") + (dis / 1000).ToString("F3") + _res.GetLangString("3403") + ",";
            }

            return strDis;
        }
        /// <summary>
        /// 获取剩余角度信息
        /// </summary>
        /// <returns></returns>
        public string GetAngle()
        {
            double tarX = this._targetPoint.X, tarY = this._targetPoint.Y;
            double curX = this._currentPoint.X, curY = this._currentPoint.Y;
            //判断是否需要进行转化，并求取转化后的坐标
            if (SysMana.ProjectManager.Map.CoordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
            {
                // On longitude/latitude maps both points are projected to a plane first, so the
                // angle is computed in planar units. GeoToPlane receives Y before X. Its result is
                // read back the same way: element 1 becomes X and element 0 becomes Y.
                double[] son1 = new double[3];
                son1[0] = this._targetPoint.Y;
                son1[1] = this._targetPoint.X;
                double[] target = son1;
                double[] son2 = new double[3];
                double[] tar = son2;
                // The preallocated son2 and son3 arrays are simply replaced by the arrays
                // GeoToPlane returns.
                tar = GaussProjection.GeoToPlane(target, 6378137.0, 298.257223563);

                double[] son = new double[3];
                son[0] = this._currentPoint.Y;
                son[1] = this._currentPoint.X;
                double[] current = son;
                double[] son3 = new double[3];
                double[] cur = son3;
                cur = GaussProjection.GeoToPlane(current, 6378137.0, 298.257223563);

                tarX = tar[1];
                tarY = tar[0];
                curX = cur[1];
                curY = cur[0];
            }
            string strAngle = "";
            //判断当前点和目标点是否一致
            if (tarX == curX && tarY == curY)
            {
                // Coincident points keep this text, because every case below needs at least one
                // coordinate to differ.
                strAngle = _res.GetLangString("3404");
            }
            //求目标点在当前点的方向
            double arc = Math.Atan((curX - tarX) / (curY - tarY));
            //根据坐标轴为区域计算导航信息
            if (tarX < curX && tarY < curY)
            {
                // arc is the angle from the Y axis: the atan of dx over dy, each difference taken
                // as current minus target. Each quadrant case flips the sign where needed, so the
                // reported degrees lie between 0 and 90. For example, current (0,0) and target
                // (-1,-1) give atan(1) = 45, reported as 3405 followed by 45 and a comma. A zero
                // difference yields infinity or NaN, not an exception, and the axis cases use
                // fixed texts.
                strAngle = _res.GetLangString("3405")+ (arc * 180 / Math.PI).ToString()+ ",";
            }
            if (tarX == curX && tarY < curY)
            {
                strAngle = _res.GetLangString("3406");
            }
            if (tarX < curX && tarY > curY)
            {
                // Here dx is positive and dy negative, so arc is negative and is negated.
                strAngle = _res.GetLangString("3407")+ (-arc * 180 / Math.PI).ToString()+",";
            }
            if (tarX < curX && tarY == curY)
            {
                strAngle = _res.GetLangString("3408");
            }
            if (tarX > curX && tarY > curY)
            {
                strAngle = _res.GetLangString("3409")+ (arc * 180 / Math.PI).ToString()+ ",";
            }
            if (tarX == curX && tarY > curY)
            {
                strAngle = _res.GetLangString("340A");
            }
            if (tarX > curX && tarY < curY)
            {
                // For example, current (0,0) and target (1,-1) give atan(-1/1) = -45, which is
                // negated to 45.
                strAngle = _res.GetLangString("340B")+ (-arc * 180 / Math.PI).ToString()+ ",";
            }
            if (tarX > curX && tarY == curY)
            {
                strAngle = _res.GetLangString("340C");
            }
            return strAngle;
        }
    }
}
