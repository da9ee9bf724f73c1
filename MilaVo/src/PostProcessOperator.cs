/*
 * Rewrites the geometry of each feature in a vector layer from point records stored with the
 * project, and saves the result into a "_pp" copy of the layer. PostProcessLayer loads transform
 * parameters from a database beside the layer. It copies the layer's .emd and .emg files and adds
 * the copy to a temporary project. PostProcessData then walks every record. PostProcessPoint gets
 * the feature's vertices from PPDAL and swaps flagged vertices for positions from
 * PostProcessOffsetPoint. ConvetPoint moves the vertices from GCS_WGS_1984 into the layer's
 * system. CreateGeometry rebuilds a geometry of the layer's type to store back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using JalvoVik.Objects;

namespace MilaVo
{
    public class PostProcessOperator
    {
        /// <summary>
        /// Created once in the constructor and reused, so each PostProcessLayer call adds one more
        /// layer to the same map.
        /// </summary>
        private Project _project = null;
        /// <summary>
        /// Replaced at the start of every PostProcessLayer call and read by ConvetPoint for each
        /// feature of that layer.
        /// </summary>
        private GeoTransParams _geoTP = new GeoTransParams();
        /// <summary>
        /// Optional; when set, it receives a progress text after each record, such as "roads 37%".
        /// </summary>
        public SetStatusHandler OnSetText = null;
        public PostProcessOperator()
        {
            _project = new Project();
            _project.Create(Path.Combine(Path.GetTempPath(), "Temp.emp"));
        }
        /// <summary>
        /// strlayerpath is the original layer path. It is used to find the parameter database and,
        /// unchanged, as the data path for PPDAL, while edits go only to the "_pp" copy. If the
        /// copy cannot be made, ReadlyLayer returns "" and File.Exists stops the work.
        /// </summary>
        public void PostProcessLayer(string strlayerpath)
        {
            //获取转换参数
            _geoTP = GetTransParams(strlayerpath);
            string layerpath = ReadlyLayer(strlayerpath);
            if (File.Exists(layerpath))
            {
                //加载图层
                Layer layer = _project.Map.AddLayer(layerpath);
                if (layer != null && layer.Type == LayerType.Vector)
                {
                    //进入后处理
                    VectorLayer vlayer = layer as VectorLayer;
                    PostProcessData(vlayer, strlayerpath);
                }
            }
            
        }
        /// <summary>
        /// 拷贝图层作为后处理图层
        /// </summary>
        private string ReadlyLayer(string layerpath)
        {
            // Example: "D:\p\roads.x" gives strpath "D:\p\roads", which copies roads.emd to
            // roads_pp.emd and roads.emg to roads_pp.emg and returns the "_pp.emd" path. A path
            // with no dot, or with no .emd beside it, returns "".
            int nindex = layerpath.LastIndexOf('.');
            if (nindex!=-1)
            {
                string strpath = layerpath.Substring(0,nindex);
                string strfrom = strpath + ".emd";
                if (File.Exists(strfrom))
                {
                    string strto = strpath + "_pp.emd";
                    string strfromg = strpath + "_pp.emg";
                    // Old copies are deleted first because File.Copy without the overwrite flag
                    // throws when the target already exists.
                    if (File.Exists(strto))
                    {
                        File.Delete(strto);
                    }
                    if (File.Exists(strfromg))
                    {
                        File.Delete(strfromg);
                    }
                    File.Copy(strfrom, strto);
                    // The .emg must sit beside the .emd; otherwise this copy throws after the .emd
                    // copy has already been made.
                    File.Copy(strpath + ".emg", strfromg);
                    return strto;
                }
            }
            return "";
        }

        #region 后处理数据实体
        /// <summary>
        /// 后处理数据实体
        /// </summary>
        private void PostProcessData(VectorLayer vlayer, string stremapath)
        {
            QueryDef quyerydef = new QueryDef();
            quyerydef.Type = QueryType.General;
            quyerydef.Filter = "";
            DataCursor cursor = vlayer.Query(quyerydef);
            // The original path, not the copy's path, is passed on to PPDAL and OffsetPPDAL.
            string soucrepath = stremapath;
            if (cursor!=null&&cursor.RecordCount>0)
            {
                int nCount = cursor.RecordCount;
                string strname = vlayer.Name;
                // Replace strips every "_pp" from the name, for example "roads_pp" becomes
                // "roads", and the result is the key PPDAL reads by.
                strname = strname.Replace("_pp","");
                int i = 1;
                cursor.MoveFirst();
                while (!cursor.IsEOF)
                { 
                    //获取实体ID
                    int id = cursor.GetID();
                    //获取要素
                    Feature fet = cursor.GetFeature();
                    //获取后处理点
                    Point3D[] points = PostProcessPoint(id, strname, soucrepath).ToArray();
                    
                    //坐标转换
                    ConvetPoint(ref points, vlayer.CoordSys,_geoTP);
                    //更改几何信息
                    Geometry geo = CreateGeometry(points, vlayer.GeometryType);
                    //保存要素
                    fet.SetGeometry(geo);

                    // Writes the rebuilt feature at the cursor's current record, so it has to come
                    // before MoveNext.
                    cursor.SetFeature(fet);

                    cursor.MoveNext();
                    if (OnSetText != null)
                    { 
                        // Percent of records done, truncated to an integer: after 3 of 8 records
                        // it is (3/8)*100 = 37.5, so 37, and the last record gives 100.
                        OnSetText.Invoke(strname+" "+ (int)(((i * 1.0) / nCount) * 100) +"%");
                    }
                    i++;
                }
                cursor.Close();
            }
        }
        /// <summary>
        /// 点实体后处理
        /// </summary>
        ///  <param name="id">实体位置id</param>
        /// <param name="strname">数据层的名字</param>
        ///  <param name="path">工程文件的路径</param>
        ///  <returns>处理后的点</returns>
        private List<Point3D>  PostProcessPoint(int id,string strname,string path)
        {
            // A new PPDAL is made for each feature. Its rows for this id become the vertices in
            // the order returned, so an empty result gives an empty point array.
            PPDAL ppdal = new PPDAL(strname, path);
            List<PPModel> models = ppdal.GetListModels(id);
            List<Point3D> ppoints = new List<Point3D>();
            foreach (var item in models)
	        {
                // X is longitude, Y is latitude and Z is altitude; offset results below are built
                // in the same axis order.
                Point3D ppoint = new Point3D(item.Lon, item.Lat, item.Alt);
                if (item.IsOffect==1)
                {
                    // item.Index picks which offset rows belong to this vertex, and the stored
                    // Lon/Lat/Alt are discarded.
                    ppoint = PostProcessOffsetPoint(id, item.Index, item.OffectType, item.TargetSide,path);
                }
                ppoints.Add(ppoint);
	        }

            return ppoints;
        }
        /// <summary>
        /// 偏移点实体后处理
        /// </summary>
        Point3D PostProcessOffsetPoint(int id, int index, int type, int sidetype, string path)
        {
            // Each type reads a fixed number of rows, taken from the start of the list: types 1
            // and 6 read two, type 2 reads three, types 3 and 4 read four, and type 5 reads one. A
            // shorter list throws ArgumentOutOfRangeException. Any other type returns a default
            // Point3D.
            OffsetPPDAL oppl = new OffsetPPDAL(path);
            List<OffsetPPModel> oppmodels = oppl.GetListModels(id, index);
            double[] pA = new double[3] { 0, 0, 0 };
            double[] pB = new double[3] {0,0,0};
            double[] pC = new double[3] { 0, 0, 0 };
            double[] pD = new double[3] { 0, 0, 0 };
            double[] center = new double[3] { 0, 0, 0 };
            double R = 0;
            Point3D point3d = new Point3D();
            switch (type)
            {
                case 1:
                    // Inputs are built as Lat, Lon, Alt. So the plane-to-geo results are read back
                    // as [1], [0], [2], which puts longitude in X.
                    double[] PA = {oppmodels[0].Lat,oppmodels[0].Lon,oppmodels[0].Alt };
                    double[] PB = { oppmodels[1].Lat, oppmodels[1].Lon, oppmodels[1].Alt };
                    double[] PL = new double[3] { 0, 0, 0 };
                    pA = GaussProjection.GeoToPlane(PA,6378137,298.257223563);
                    pB = GaussProjection.GeoToPlane(PB,6378137,298.257223563);
                    // Works in plane coordinates from GaussProjection; every projection call here
                    // passes the same pair of ellipsoid constants.
                    center =CoordGeometry.CalcCenterPoint(pA,pB);
                    PL = GaussProjection.PlaneToGeo(center,6378137,298.257223563);
                    point3d = new Point3D(PL[1], PL[0], PL[2]);
                    break;
                case 2:
                    double[] P1 = { oppmodels[0].Lat, oppmodels[0].Lon, oppmodels[0].Alt };
                    double[] P2 = { oppmodels[1].Lat, oppmodels[1].Lon, oppmodels[1].Alt };
                    double[] P3 = { oppmodels[2].Lat, oppmodels[2].Lon, oppmodels[2].Alt };
                    pA = GaussProjection.GeoToPlane(P1, 6378137, 298.257223563);
                    pB = GaussProjection.GeoToPlane(P2, 6378137, 298.257223563);
                    pC = GaussProjection.GeoToPlane(P3, 6378137, 298.257223563);
                    // Passes the three projected points in the order A, C, B; the center comes
                    // back through ref and is projected back to geographic.
                    CoordGeometry.CalcCircumCircle(pA,pC,pB,ref center,ref R);
                    double[] PP = new double[3] { 0, 0, 0 };
                    PP = GaussProjection.PlaneToGeo(center,6378137,298.257223563);
                    point3d = new Point3D(PP[1], PP[0], PP[2]);
                    break;
                case 3:
                    double[] QA = { oppmodels[0].Lat, oppmodels[0].Lon, oppmodels[0].Alt };
                    double[] QB = { oppmodels[1].Lat, oppmodels[1].Lon, oppmodels[1].Alt };
                    double[] QC = { oppmodels[2].Lat, oppmodels[2].Lon, oppmodels[2].Alt };
                    double[] QD = { oppmodels[3].Lat, oppmodels[3].Lon, oppmodels[3].Alt };
                    pA = GaussProjection.GeoToPlane(QA,6378137,298.257223563);
                    pB = GaussProjection.GeoToPlane(QB,6378137,298.257223563);
                    pC = GaussProjection.GeoToPlane(QC,6378137,298.257223563);
                    pD = GaussProjection.GeoToPlane(QD,6378137,298.257223563);
                    // Argument order is C, A, B, D; the point comes back in center.
                    CoordGeometry.CalcCrossPoint(pC,pA,pB,pD,ref center);
                    PP = new double[3] { 0, 0, 0 };
                    PP = GaussProjection.PlaneToGeo(center, 6378137, 298.257223563);
                    point3d = new Point3D(PP[1], PP[0], PP[2]);
                    break;
                case 4:
                    double[] RA = { oppmodels[0].Lat, oppmodels[0].Lon, oppmodels[0].Alt };
                    double[] RB = { oppmodels[1].Lat, oppmodels[1].Lon, oppmodels[1].Alt };
                    double[] RC = { oppmodels[2].Lat, oppmodels[2].Lon, oppmodels[2].Alt };
                    double[] RD = { oppmodels[3].Lat, oppmodels[3].Lon, oppmodels[3].Alt };
                    pA = GaussProjection.GeoToPlane(RA,6378137, 298.257223563);
                    pB = GaussProjection.GeoToPlane(RB, 6378137, 298.257223563);
                    pC = GaussProjection.GeoToPlane(RC,6378137, 298.257223563);
                    pD = GaussProjection.GeoToPlane(RD, 6378137, 298.257223563);
                    CoordGeometry.CalcCrossPoint(pC, pA, pB, pD, ref center);
                    PP = new double[3] { 0, 0, 0 };
                    PP = GaussProjection.PlaneToGeo(center, 6378137, 298.257223563);
                    point3d = new Point3D(PP[1], PP[0], PP[2]);
                    break;
                case 5:
                    double azimuth = oppmodels[0].Azimuth;
                    // Azimuth is stored in degrees and turned into radians. With azimuth 60 and
                    // HDistance 10, dx = cos(60°)*10 = 5 and dy = sin(60°)*10 ≈ 8.66.
                    double dx = Math.Cos((azimuth * Math.PI) / 180) * oppmodels[0].HDistance;
                    double dy = Math.Sin((azimuth * Math.PI) / 180) * oppmodels[0].HDistance;
                    double[] P = { oppmodels[0].Lat, oppmodels[0].Lon, oppmodels[0].Alt };
                    double[] Point = new double[3] { 0, 0, 0 };
                    pA = GaussProjection.GeoToPlane(P,6378137,298.257223563);
                    pA[0] = pA[0] + dx;
                    pA[1] = pA[1] + dy;
                    // VDistance raises the third component directly.
                    pA[2] = pA[2] + oppmodels[0].VDistance;
                    Point = GaussProjection.PlaneToGeo(pA,6378137,298.257223563);
                    point3d = new Point3D(Point[1],Point[0],Point[2]);
                    break;
                case 6:
                    double[] A = { oppmodels[0].Lat, oppmodels[0].Lon, oppmodels[0].Alt };
                    double[] B = { oppmodels[1].Lat, oppmodels[1].Lon, oppmodels[1].Alt };
                    pA = GaussProjection.GeoToPlane(A,6378137,298.257223563);
                    pB = GaussProjection.GeoToPlane(B,6378137,298.257223563);
                    // CalAzimuth gives radians clockwise from +y toward +x, which is why the
                    // offsets below use Sin for x and Cos for y.
                    double adZimuth = CalAzimuth(pA[0],pA[1],pB[0],pB[1]);
                    // The squared plane distance A–B; it is used squared in the law of cosines and
                    // square-rooted in its denominator.
                    double dAB = (pA[0] - pB[0]) * (pA[0] - pB[0]) + (pA[1] - pB[1]) * (pA[1] - pB[1]);
                    // Slant distance from the horizontal and vertical parts, for example HDistance
                    // 3 and VDistance 4 give 5.
                    double dPA = Math.Sqrt(oppmodels[0].HDistance*oppmodels[0].HDistance+oppmodels[0].VDistance*oppmodels[0].VDistance);
                    double dPB = Math.Sqrt(oppmodels[1].HDistance*oppmodels[1].HDistance + oppmodels[1].VDistance * oppmodels[1].VDistance);
                    // Law of cosines for the angle at A between AB and AP. With |AB| = 10, dPA = 6
                    // and dPB = 8, the cosine is (100+36-64)/(2*10*6) = 0.6, so the angle is about
                    // 0.927 rad. If the distances cannot form a triangle, the argument leaves [-1,
                    // 1], Acos returns NaN, and the result point is NaN.
                    double dangle = Math.Acos((dAB + dPA * dPA - dPB * dPB) / (2 * Math.Sqrt(dAB) * dPA));
                    double[] P7 = { 0, 0, 0 };
                    double[] P77 = { 0, 0, 0 };
                    // The two sides of AB give mirror-image solutions: sidetype 0 takes the
                    // azimuth minus the angle, and any other value takes it plus the angle.
                    if (sidetype == 0)
                    {
                        P7[0] = pA[0] + dPA * Math.Sin(adZimuth - dangle);
                        P7[1] = pA[1] + dPA * Math.Cos(adZimuth - dangle);
                        // The height is A's third coordinate plus the first row's VDistance.
                        P7[2] = pA[2] + oppmodels[0].VDistance;
                    }
                    else
                    {
                        P7[0] = pA[0] + dPA * Math.Sin(adZimuth + dangle);
                        P7[1] = pA[1] + dPA * Math.Cos(adZimuth + dangle);
                        P7[2] = pA[2] + oppmodels[0].VDistance;
                    }

                    P77 = GaussProjection.PlaneToGeo(P7, 6378137, 298.257223563);
                    point3d = new Point3D(P77[1], P77[0], P77[2]);
                    break;
            }
            return point3d;
        }
              
        #endregion

        #region 生成几何
        /// <summary>
        /// 生成几何
        /// </summary>
        private Geometry CreateGeometry(Point3D[] points, GeometryType type)
        {
            // Point types use only points[0], so an empty array throws IndexOutOfRangeException.
            // The 2D variants keep only X and Y, and the 6D variants convert each point with
            // CTypeConver.P3DToP6D. Any other type returns null.
            switch (type)
            {
                case GeometryType.GeoPoint:
                    {
                        return new GeoPoint() { Point = new Point2D(points[0].X, points[0].Y) };
                    }
                case GeometryType.GeoPoint3D:
                    {
                        return  new GeoPoint3D() { Point = points[0] };
                    }
                case GeometryType.GeoPoint6D:
                    {
                        return new GeoPoint6D() { Point = CTypeConver.P3DToP6D(points[0]) };
                    }
                case GeometryType.GeoLine:
                    {
                        GeoLine geo = new GeoLine();
                        Point2D[] ps = new Point2D[points.Length];
                        for (int i = 0; i < points.Length; i++)
			            {
			                 ps[i] = new Point2D(points[i].X, points[i].Y) ;
			            }
                        geo.Create(ps);

                        return geo;
                    }
                case GeometryType.GeoLine3D:
                    {
                        GeoLine3D geo = new GeoLine3D();
                        geo.Create(points);

                        return geo;
                    }
                case GeometryType.GeoLine6D:
                    {
                        GeoLine6D geo = new GeoLine6D();
                        geo.Create(Array.ConvertAll(points, CTypeConver.P3DToP6D));

                        return geo;
                    }
                case GeometryType.GeoRegion:
                    {
                        GeoRegion geo = new GeoRegion();
                        Point2D[] ps = new Point2D[points.Length];
                        for (int i = 0; i < points.Length; i++)
			            {
			                 ps[i] = new Point2D(points[i].X, points[i].Y) ;
			            }
                        geo.Create(ps);

                        return geo;
                    }
                case GeometryType.GeoRegion3D:
                    {
                        GeoRegion3D geo = new GeoRegion3D();
                        geo.Create(points);

                        return geo;
                    }
                case GeometryType.GeoRegion6D:
                    {
                        GeoRegion6D geo = new GeoRegion6D();
                        geo.Create(Array.ConvertAll(points, CTypeConver.P3DToP6D));

                        return geo;
                    }
                default:
                    return null;
            }
            
        }
        #endregion


        #region 获取 转换参数
        /// <summary>
        /// 获取 转换参数
        /// </summary>
        /// <param name="path">工程文件路径</param>
        /// <returns>地理转换参数</returns>
        private GeoTransParams GetTransParams(string path)
        {
            // "D:\proj\a.ema" becomes "D:\proj\CoordTransforParameter.db". A path with no slash is
            // used unchanged as the database path. If no model is read, default GeoTransParams are
            // returned.
            int nindex = path.LastIndexOfAny(new char[] { '\\', '/' });
            if (nindex!=-1)
            {
                path = path.Substring(0,nindex) + @"\CoordTransforParameter.db";
            }
            TransParamsDAL tpdal = new TransParamsDAL(path);
            TransParamsModel tpmodel = tpdal.GetModel();
            GeoTransParams geoTP = new GeoTransParams();
            if (tpmodel!=null)
            {
                geoTP.dRotateX = tpmodel.DRX;
                geoTP.dRotateY = tpmodel.DRY;
                geoTP.dRotateZ = tpmodel.DRZ;
                geoTP.dScaleDifference = tpmodel.DSC;
                geoTP.dTranslateX = tpmodel.DTX;
                geoTP.dTranslateY = tpmodel.DTY;
                geoTP.dTranslateZ = tpmodel.DTZ;
            }
            return geoTP;
        }
        #endregion


        #region 点实体转换
        /// <summary>
        /// 点实体转换
        /// </summary>
        private void ConvetPoint(ref Point3D[] points, CoordSys coordSys, GeoTransParams geoTP)
        {
            // The source system is always GCS_WGS_1984 and the target is the layer's own system.
            // Each array element is translated in place through ref, so the caller's points are
            // changed.
            CoordConverter coord = new CoordConverter();
            coord.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
            coord.GeoTransParams = geoTP;
            coord.GeoTransMethod = GeoTransMethod.MTH_POSITION_VECTOR;
            coord.CoordSysDes = coordSys;
            for (int i = 0; i < points.Length; i++)
            {
                coord.Translate(ref points[i],true);
            }
        }

        #endregion
        /// <summary>
        /// Direction from A to B in radians, measured clockwise from +y toward +x, in the range [0,
        /// 2π). A(0,0) to B(1,1) gives π/4. B(1,-1) gives atan(-1) = -π/4, then π - π/4 = 3π/4.
        /// B(-1,1) gives 2π - π/4 = 7π/4. Equal points match no branch and stay NaN.
        /// </summary>
        private double CalAzimuth(double Ax, double Ay, double Bx, double By)
        {
            double resultAngle = double.NaN;
            if (Ax == Bx && Ay == By)
                resultAngle = double.NaN;
            // When Ay equals By this divides by zero, but the branches for that case assign fixed
            // angles and never use tanC.
            double tanC = Math.Atan((Bx - Ax) / (By - Ay));
            if (Ax < Bx && Ay < By)
                resultAngle = tanC;
            if (Ax == Bx && Ay < By)
                resultAngle = 0d;
            if (Ax < Bx && Ay > By)
                resultAngle = Math.PI + tanC;
            if (Ax < Bx && Ay == By)
                resultAngle = Math.PI * 0.5d;

            if (Ax > Bx && Ay > By)
                resultAngle = Math.PI + tanC;
            if (Ax == Bx && Ay > By)
                resultAngle = Math.PI;
            if (Ax > Bx && Ay < By)
                resultAngle = Math.PI * 2d + tanC;
            if (Ax > Bx && Ay == By)
                resultAngle = Math.PI * 1.5d;
            return resultAngle;
        }
    }
}
