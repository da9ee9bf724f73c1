/*
 * Collects GPS readings on a one-second Windows Forms timer into a vertex list, draws the growing
 * shape on the map's tracking layer and saves it as a feature of the named vector layer. Satrt
 * picks the geometry kind from that layer and enables the timer. Each tick runs CollectPoint,
 * which reads a point and advances the seconds counter. Depending on CollectType, it then keeps a
 * running average as one point, appends a reading every TimeSpace seconds, or averages TimeSpace
 * readings into one vertex. _subpoints holds raw readings awaiting averaging and _sumpoints the
 * finished vertices; both survive Pause and node stops. CollectOK checks the vertex count for the
 * geometry kind, writes the feature, selects it and zooms to it, then empties both lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JalvoVik.Objects;

namespace MilaVo
{
    public class GPSCollectOperate
    {
        /// <summary>
        /// Supplies the localized prefixes for the status strings, looked up by id.
        /// </summary>
        ResourceSettings _res = new ResourceSettings(typeof(GPSCollectOperate));
        /// <summary>
        /// Backs TimeSpace. In continuous mode it is the number of seconds between stored readings;
        /// in node mode it is the number of one-second readings averaged into each vertex.
        /// Sample-point mode ignores it.
        /// </summary>
        int _ntime = 0;
        /// <summary>
        /// Set by Pause and cleared by Satrt; while it is set, CollectPoint ignores ticks.
        /// </summary>
        bool _isPause = false;
        /// <summary>
        /// Backs Times and counts the ticks that produced a reading, that is, the seconds
        /// collected. Node mode resets it after each vertex, and CollectOK, CollectCancel and
        /// CancelVector reset it as well.
        /// </summary>
        int _nTime = 0;       
        /// <summary>
        /// Raw readings for the point currently being averaged, used by sample-point and node
        /// modes.
        /// </summary>
        List<Point3D> _subpoints = new List<Point3D>();
        /// <summary>
        /// Finished vertices; these are drawn, measured and finally saved.
        /// </summary>
        List<Point3D> _sumpoints = new List<Point3D>();
        string _layername = "";
        /// <summary>
        /// Chosen by Satrt from the layer's geometry type. It drives drawing, measuring, the
        /// minimum vertex count and the kind of geometry saved.
        /// </summary>
        CUserAction _useraction;
        GpsCollectType _collectType;
        Timer _timer;
        /// <summary>
        /// Optional callbacks that receive ready-made display strings; each one is checked for null
        /// before it is called.
        /// </summary>
        public SetStatusHandler OnShowTimeInfo = null;
        public SetStatusHandler OnShowGeoInfo = null;
        public SetStatusHandler OnShowNodeInfo = null;
        /// <summary>
        /// Raised with a null sender and null args once a node vertex is finished and the timer has
        /// stopped.
        /// </summary>
        public EventHandler OnNodeStart = null;
        #region 属性
        public int Times
        { set { _nTime = value; } get { return _nTime; } }

        public int TimeSpace
        { set { _ntime = value; } get { return _ntime; } }

        public string LayerName
        { set { _layername = value; } get { return _layername; } }

        public GpsCollectType CollectType
        { set { _collectType = value; } get { return _collectType; } }
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        public GPSCollectOperate()
        {   
            // The timer starts disabled, so nothing is collected until Satrt.
            InitTimer();
        }
        /// <summary>
        /// 初始化定时器
        /// </summary>
        private void InitTimer()
        {
            _timer = new Timer();
            // One tick per second is what makes _nTime a count of seconds and TimeSpace a number
            // of seconds.
            _timer.Interval = 1000;
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Enabled = false;
        }
        /// <summary>
        /// 采集点事件
        /// </summary>
        private void CollectPoint()
        {
            // Readings are taken only when the receiver reports ready and collection is not
            // paused; otherwise the tick does nothing, and the time counter does not advance.
            if (GPSReciver.IsReadly && !_isPause)
            {
                // The reading is requested in the map's coordinate system, so vertices, lengths
                // and areas match the map.
                Point3D curPoint = GPSReciver.GetGPSPoint(SysMana.ProjectManager.Map.CoordSys);
                //数据采集处理
                _nTime++;//时长加一秒
                //输出时间到界面
                if (OnShowTimeInfo != null)
                {
                    OnShowTimeInfo(_res.GetLangString("3201") + _nTime);
                }

                switch (_collectType)
                {
                    //求平均
                    case GpsCollectType.GPS_SAMPLEPOINT:
                        {
                            // Every reading joins _subpoints, while _sumpoints holds a single
                            // entry, the running mean. Readings (0,0,0) then (2,4,6) give (0,0,0)
                            // after the first tick and (1,2,3) after the second.
                            _subpoints.Add(curPoint);
                            if (_sumpoints.Count == 0)//如果未生成点将采集点加入sumpoints
                            {
                                _sumpoints.Add(curPoint);
                            }
                            else//否则更新店的原始值
                            {
                                _sumpoints[0] = AvgPoint(_subpoints);
                            }
                            break;
                        }
                    //连续
                    case GpsCollectType.GPS_CONTINATE:
                        {
                            // A reading becomes a vertex only on ticks that are multiples of
                            // TimeSpace; with TimeSpace 5, the readings at seconds 5, 10 and 15
                            // are stored. TimeSpace must be nonzero here because it is the
                            // divisor.
                            if ((_nTime) % _ntime == 0)
                            {
                                _sumpoints.Add(curPoint);
                            }
                            break;
                        }
                    //定点
                    case GpsCollectType.GPS_NODE:
                        {
                            _subpoints.Add(curPoint);
                            // When the counter reaches TimeSpace, the readings are averaged into
                            // one vertex; with TimeSpace 3, seconds 1 to 3 are averaged. The timer
                            // then stops and the counter resets, so the next node needs another
                            // Satrt, which appends to the same vertex list.
                            if (_nTime == _ntime)
                            {
                                _sumpoints.Add(AvgPoint(_subpoints));
                                _subpoints.Clear();
                                _timer.Enabled = false;
                                _nTime = 0;
                                //通知界面进行下一次定点采集;
                                if (OnNodeStart != null)
                                {
                                    OnNodeStart(null, null);
                                }
                            }
                            break;
                        }
                }
                //处理过后在tracklayer上绘制
                DrawTrackingLayer(_sumpoints, _useraction);
                SysMana.MapViewManager.RefreshTrackingLayer();
                //输出长度或面积到界面                
                string strinfo = "";
                // The status geometry is built from the same vertices and geometry kind. It is
                // null for an empty list or when the geometry's Create returns false, and in that
                // case no geometry text is sent.
                Geometry geo = CreateGeomerty(_sumpoints, _useraction);
                if (geo != null)
                {
                    switch (geo.Type)
                    {
                        case GeometryType.GeoPoint:
                        case GeometryType.GeoPoint3D:
                            // For points, the figure shown is the number of raw readings currently
                            // held in _subpoints, not a measurement.
                            strinfo = _res.GetLangString("3202") + _subpoints.Count;
                            break;
                        case GeometryType.GeoLine:
                            GeoLine line1 = geo as GeoLine;
                            // Lengths and areas are computed in the map's coordinate system and
                            // formatted with two decimals.
                            strinfo = _res.GetLangString("3203") + line1.GetLength(SysMana.ProjectManager.Map.CoordSys).ToString("f2");
                            break;
                        case GeometryType.GeoLine3D:
                            GeoLine3D line3D1 = geo as GeoLine3D;
                            strinfo = _res.GetLangString("3203") + line3D1.GetLength(SysMana.ProjectManager.Map.CoordSys).ToString("f2");
                            break;
                        case GeometryType.GeoRegion:
                            GeoRegion r = geo as GeoRegion;
                            strinfo = _res.GetLangString("3204") + r.GetArea(SysMana.ProjectManager.Map.CoordSys).ToString("f2");
                            break;
                        case GeometryType.GeoRegion3D:
                            GeoRegion3D r3D = geo as GeoRegion3D;
                            strinfo = _res.GetLangString("3204") + r3D.GetArea(SysMana.ProjectManager.Map.CoordSys).ToString("f2");
                            break;

                    }
                    if (OnShowGeoInfo != null)
                    {
                        OnShowGeoInfo(strinfo);
                    }
                }
                // Outside node mode the node callback still receives a value, a run of spaces.
                string strNode = "            ";
                if (_collectType == GpsCollectType.GPS_NODE)
                {
                    // In node mode, the count shown is the number of finished vertices.
                    strNode = _res.GetLangString("3207") + ":" + _sumpoints.Count;
                }
                if (OnShowNodeInfo != null)
                {
                    OnShowNodeInfo(strNode);
                }                
            }           
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            CollectPoint();
        }
        /// <summary>
        /// 采集点操作
        /// </summary>
        public void Satrt()
        {
            //根据图层类型定义空间数据类型
            Layer layer = SysMana.ProjectManager.Map.GetLayer(_layername);
            // If the layer is missing or its type is none of the six listed, _useraction keeps its
            // previous value.
            if (layer != null)
            {
                VectorLayer vLayer = layer as VectorLayer;
                switch (vLayer.GeometryType)
                {
                    case GeometryType.GeoPoint:
                        _useraction = CUserAction.USERACTION_ADD_POINT;
                        break;
                    case GeometryType.GeoPoint3D:
                        _useraction = CUserAction.USERACTION_ADD_POINT3D;
                        break;
                    case GeometryType.GeoLine:
                        _useraction = CUserAction.USERACTION_ADD_LINE;
                        break;
                    case GeometryType.GeoLine3D:
                        _useraction = CUserAction.USERACTION_ADD_LINE3D;
                        break;
                    case GeometryType.GeoRegion:
                        _useraction = CUserAction.USERACTION_ADD_REGION;
                        break;
                    case GeometryType.GeoRegion3D:
                        _useraction = CUserAction.USERACTION_ADD_REGION3D;
                        break;
                }
            }
            //开启定时器操作               
            _timer.Enabled = true;
            // Enabling the timer and clearing the pause flag lets Satrt serve both to begin and to
            // resume; vertices already collected are kept.
            _isPause = false;
        }
        /// <summary>
        /// 采集中断
        /// </summary>
        public void Pause()
        {
            _timer.Enabled = false;
            // The flag also stops CollectPoint from reading if a tick still arrives.
            _isPause = true;
        }
      
        /// <summary>
        /// 采集取消
        /// </summary>
        public void CancelVector()
        {
            // Stops the timer and drops the readings of the node in progress but keeps collected
            // points, so a later Satrt adds to them.
            _timer.Enabled = false;
            _nTime = 0;
            _subpoints.Clear();
        }
        /// <summary>
        /// 采集结束，将临时的矢量保存到当前图层
        /// </summary>
        public void CollectOK()
        {
            // The timer stops first so that no tick adds vertices while the feature is being
            // built.
            _timer.Enabled = false;
            _nTime = 0;
            Layer layer = SysMana.ProjectManager.Map.GetLayer(_layername);
            if (layer != null)
            {
                //生成矢量要素
                VectorLayer vLayer = layer as VectorLayer;

                //在添加之前先判定生成的点数是否大于等于最少点数
                int nCount = 0;
                // The minimum vertex count is 1 for points, 2 for lines and 3 for regions; any
                // other action leaves 0, so no check applies.
                switch (_useraction)
                {
                    case CUserAction.USERACTION_ADD_POINT:
                    case CUserAction.USERACTION_ADD_POINT3D:
                        nCount = 1;
                        break;
                    case CUserAction.USERACTION_ADD_LINE:
                    case CUserAction.USERACTION_ADD_LINE3D:
                        nCount = 2;
                        break;
                    case CUserAction.USERACTION_ADD_REGION:
                    case CUserAction.USERACTION_ADD_REGION3D:
                        nCount = 3;
                        break;
                }
                // With too few vertices the method returns before clearing the lists, so
                // collecting can go on after another Satrt.
                if (_sumpoints.Count < nCount)
                {
                    MessageBox.Show("当前点数不够");
                    return;
                }
                // If no geometry can be built, nothing is saved and no message is shown, yet the
                // lists below are still cleared.
                Geometry geo = CreateGeomerty(_sumpoints, _useraction);
                if (geo != null)
                {
                    //保存到图层
                    int nRet = CreateFeature(vLayer, geo);
                    // CreateFeature returns -1 on failure; any other value is treated as the new
                    // feature's ID and used to select it.
                    if (nRet != -1)
                    {
                        //清除选择集
                        SysMana.ProjectManager.Map.Selection.RemoveAll();
                        QueryDef qDef = new QueryDef();
                        qDef.Type = QueryType.IDs;
                        qDef.IDs = new int[] { nRet };
                        DataCursor cursor = vLayer.Query(qDef);
                        if (cursor != null)
                        {
                            SysMana.ProjectManager.Map.Selection.FromCursor(cursor);
                        }
                        //视图跳转
                        SysMana.MapViewManager.ViewByBounds(geo.Bounds);
                        MessageBox.Show("创建完成！");
                    }
                    else
                    {
                        MessageBox.Show("创建失败！");
                    }
                    //清除临时跟踪图层
                    SysMana.MapViewManager.Map.TrackingLayer.RemoveElment("Drawing");
                    SysMana.MapViewManager.Refresh();
                }
            }

            // Once the vertex check has passed, both lists are emptied whether or not saving
            // succeeded.
            _sumpoints.Clear();
            _subpoints.Clear();


            if (OnShowTimeInfo != null)
            {
                OnShowTimeInfo(_res.GetLangString("3206"));
            }
        }
        /// <summary>
        /// 采集操作
        /// </summary>
        public void CollectCancel()
        {
            // Unlike CancelVector, this discards the finished vertices as well, so the next Satrt
            // starts a new shape.
            _timer.Enabled = false;
            _nTime = 0;
            _sumpoints.Clear();
            _subpoints.Clear();
            //将时长归零
            if (OnShowTimeInfo != null)
            {
                OnShowTimeInfo(_res.GetLangString("3205"));
            }
            if (OnShowGeoInfo != null)
            {
                OnShowGeoInfo("      ");
            }
        }

        #region geometry组织

        /// <summary>
        /// 返回点的均值
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        private Point3D AvgPoint(List<Point3D> points)
        {
            // Computes the component-wise mean: (1,2,0) and (3,6,4) give (2,4,2). An empty list
            // returns (0,0,0) without any division.
            Point3D avgpoint = new Point3D(0, 0, 0);
            int nCount = points.Count;
            if (nCount > 0)
            {
                // 所有点的横纵坐标值求和
                double[] pSum = new double[3];
                foreach (Point3D pTemp in points)
                {
                    pSum[0] += pTemp.X;
                    pSum[1] += pTemp.Y;
                    pSum[2] += pTemp.Z;
                }
                avgpoint.X = pSum[0] / nCount;
                avgpoint.Y = pSum[1] / nCount;
                avgpoint.Z = pSum[2] / nCount;
                return avgpoint;
            }
            return avgpoint;
        }

        /// <summary>
        /// 原始坐标点列表组织成geometry
        /// </summary>
        /// <param name="pointList">点坐标列表</param>
        /// <param name="userAction">矢量类型</param>
        /// <returns>geometry</returns>
        public Geometry CreateGeomerty(List<Point3D> pointList, CUserAction userAction)
        {
            // An empty list yields null.
            int nCount = pointList.Count;
            if (nCount == 0)
                return null;
            // The three 3D actions keep Z; every other action drops it and builds 2D geometry.
            if (userAction == CUserAction.USERACTION_ADD_POINT3D
                || userAction == CUserAction.USERACTION_ADD_LINE3D
                || userAction == CUserAction.USERACTION_ADD_REGION3D)
            {
                Point3D[] pTemp = pointList.ToArray();
                if (userAction == CUserAction.USERACTION_ADD_POINT3D)
                {
                    GeoPoint3D pPoint = new GeoPoint3D();
                    // Point kinds use only the first vertex, and any other vertices are ignored.
                    pPoint.Point = pTemp[0];
                    return pPoint;
                }
                else if (userAction == CUserAction.USERACTION_ADD_LINE3D)
                {
                    GeoLine3D pLine3D = new GeoLine3D();
                    // Lines and regions are returned only when Create succeeds; when it returns
                    // false the method returns null.
                    bool bRst = pLine3D.Create(pTemp);
                    if (bRst)
                    {
                        return pLine3D;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    GeoRegion3D pRegion = new GeoRegion3D();
                    bool bRst = pRegion.Create(pTemp);
                    if (bRst)
                    {
                        return pRegion;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                Point2D[] pTemp = new Point2D[nCount];
                for (int i = 0; i < nCount; ++i)
                {
                    pTemp[i] = new Point2D(pointList[i].X, pointList[i].Y);
                }
                if (userAction == CUserAction.USERACTION_ADD_POINT)
                {
                    GeoPoint pPoint = new GeoPoint();
                    pPoint.Point = pTemp[0];
                    return pPoint;
                }
                else if (userAction == CUserAction.USERACTION_ADD_REGION || userAction == CUserAction.USERACTION_MEASUER_AREA)
                {
                    GeoRegion pRegion = new GeoRegion();
                    bool bRst = pRegion.Create(pTemp);
                    if (bRst)
                    {
                        return pRegion;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Every remaining 2D action, the line action and any other action alike,
                    // becomes a line.
                    GeoLine pLine = new GeoLine();
                    bool bRst = pLine.Create(pTemp);
                    if (bRst)
                    {
                        return pLine;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// 原始坐标点列表组织并绘制二维geometry
        /// </summary>
        /// <param name="pointList">点坐标列表</param>
        /// <param name="userAction">矢量类型</param>

        public void DrawTrackingLayer(List<Point3D> pointList, CUserAction userAction)
        {
            // With an empty list the method returns early and the previous drawing stays.
            int nCount = pointList.Count;
            if (nCount <= 0)
                return;


            Geometry pGeo = null;
            #region 创建矢量
            if (userAction == CUserAction.USERACTION_ADD_LINE3D
                || userAction == CUserAction.USERACTION_ADD_POINT3D
                || userAction == CUserAction.USERACTION_ADD_REGION3D)
            {
                // For the add actions the drawn shape follows the vertex count: one vertex draws a
                // point, two draw a line, and three or more draw the target kind. A region in
                // progress therefore appears first as a point, then a line, then a region, while a
                // point layer with three or more vertices draws only its first vertex.
                if (nCount == 1)
                {
                    pGeo = CreateGeomerty(pointList, CUserAction.USERACTION_ADD_POINT3D);
                }
                else if (nCount == 2)
                {
                    pGeo = CreateGeomerty(pointList, CUserAction.USERACTION_ADD_LINE3D);
                }
                else if (nCount > 2)
                {
                    pGeo = CreateGeomerty(pointList, userAction);
                }

            }
            else
            {
                if (userAction == CUserAction.USERACTION_ADD_POINT
                    || userAction == CUserAction.USERACTION_ADD_LINE
                    || userAction == CUserAction.USERACTION_ADD_REGION)
                {
                    if (nCount == 1)
                    {
                        pGeo = CreateGeomerty(pointList, CUserAction.USERACTION_ADD_POINT);
                    }
                    else if (nCount == 2)
                    {
                        pGeo = CreateGeomerty(pointList, CUserAction.USERACTION_ADD_LINE);
                    }
                    else if (nCount > 2)
                    {
                        pGeo = CreateGeomerty(pointList, userAction);
                    }
                }
                else
                {
                    // Other actions go straight to CreateGeomerty whatever the count.
                    pGeo = CreateGeomerty(pointList, userAction);
                }
            }
            #endregion
            // A null geometry from a failed Create is still passed on for drawing.
            DrawGeometry(pGeo, userAction);
        }
        /// <summary>
        /// 绘制几何体对象
        /// </summary>
        /// <param name="geometry">几何体</param>
        /// <param name="userActiong">绘图类型</param>
        public void DrawGeometry(Geometry geometry, CUserAction userActiong)
        {
            // Each group of actions owns one tagged element on the tracking layer, which is
            // removed and then re-added, so only the latest geometry per tag is shown. Actions not
            // listed here draw nothing.
            switch (userActiong)
            {
                case CUserAction.USERACTION_ADD_POINT:
                case CUserAction.USERACTION_ADD_LINE:
                case CUserAction.USERACTION_ADD_REGION:
                case CUserAction.USERACTION_ADD_POINT3D:
                case CUserAction.USERACTION_ADD_LINE3D:
                case CUserAction.USERACTION_ADD_REGION3D:
                    {
                        SysMana.ProjectManager.Map.TrackingLayer.RemoveElment("Drawing");
                        SysMana.ProjectManager.Map.TrackingLayer.AddEvent(geometry, "Drawing");
                    }
                    break;
                case CUserAction.USERACTION_MEASUER_LENGTH:
                case CUserAction.USERACTION_MEASUER_AREA:
                case CUserAction.USERACTION_MEASUER_ANGLE:
                    {
                        SysMana.ProjectManager.Map.TrackingLayer.RemoveElment("Measure");
                        SysMana.ProjectManager.Map.TrackingLayer.AddEvent(geometry, "Measure");
                    }
                    break;
                case CUserAction.USERACTION_GEOOPERATOR:
                    {
                        SysMana.ProjectManager.Map.TrackingLayer.RemoveElment("GeoOperator");
                        SysMana.ProjectManager.Map.TrackingLayer.AddEvent(geometry, "GeoOperator");
                    }
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 要素添加
        /// </summary>
        /// <param name="vLayer">图层</param>
        /// <param name="geometry">几何</param>
        public int CreateFeature(VectorLayer vLayer, Geometry geometry)
        {
            if (vLayer != null && geometry != null)
            {
                // The general query is run to obtain a cursor; PrepareField takes the new
                // feature's field layout from it, the feature is added through that cursor, and
                // the cursor is then closed.
                QueryDef qDef = new QueryDef();
                qDef.Type = QueryType.General;
                DataCursor cursor = vLayer.Query(qDef);
                if (cursor != null)
                {//从数据集中获取FieldInfo信息
                    Feature feature = new Feature();
                    feature.PrepareField(cursor);
                    feature.SetGeometry(geometry);
                    int nRet = cursor.AddFeature(feature);
                    cursor.Close();
                    return nRet;
                }
            }
            // A result of -1 means the layer or geometry was null, or the query returned no
            // cursor.
            return -1;
        }

    }
}
