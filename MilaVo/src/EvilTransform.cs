/*
 * Converts latitude and longitude between WGS-84 and the GCJ-02 datum named in the inverse
 * method's summary. transformWGS2CGJ evaluates two private polynomial-plus-sine series around
 * longitude 105 and latitude 35. It then scales them to degree offsets using ellipsoid radii built
 * from a and ee. Points outside a latitude/longitude box pass through unchanged.
 * transformFromGCJ2WGS inverts the forward step by repeated correction, calling transformWGS2CGJ
 * until its output reproduces the input.
 */
using System;
using JalvoVik.Objects;

namespace MilaVo
{
    public class EvilTransform
    {
        /**
         * π表示
         */
        const double pi = Math.PI;

        /**
         * 长半径a=6378245
         */
        const double a = 6378245.0;
        /**
         * 第一偏心率平方
         */
        const double ee = 0.00669342162296594323;

        // World Geodetic System ==> Mars Geodetic System
        /**
         * GPS协议的地球坐标，如果在国内 必须装换成国测局专用坐标
         * @param lat 国内GPS纬度
         * @param lon 国内GPS经度
         * @return 国家国测局的坐标
         */
        public static void transformWGS2CGJ(double wgLat, double wgLon, out double mgLat, out double mgLon)
        {
            //判断是否在国内，不在国类就不转换了
            if (outOfChina(wgLat, wgLon))
            {
                mgLat = wgLat;
                mgLon = wgLon;
                return;
            }

            // Both series take the longitude offset first and the latitude offset second, each
            // measured from 105 and 35 degrees.
            double dLat = transformLat(wgLon - 105.0, wgLat - 35.0);
            double dLon = transformLon(wgLon - 105.0, wgLat - 35.0);
            double radLat = wgLat / 180 * pi;
            double magic = Math.Sin(radLat);
            magic = 1 - ee * magic * magic;
            double sqrtMagic = Math.Sqrt(magic);
            // magic is 1 - ee*sin^2(lat). a(1-ee)/magic^1.5 is the meridian radius of curvature
            // and a/sqrt(magic)*cos(lat) is the parallel-circle radius. Each line turns a series
            // value into degrees as value*180/(radius*pi).
            dLat = (dLat * 180) / ((a * (1 - ee)) / (magic * sqrtMagic) * pi);
            dLon = (dLon * 180) / (a / sqrtMagic * Math.Cos(radLat) * pi);
            //返回结果吧
            mgLat = wgLat + dLat;
            mgLon = wgLon + dLon;

            return;
        }



        /**
         * 判断是否在国内，不在国内则不做偏移
         * @param lat
         * @param lon
         * @return
         */
        private static bool outOfChina(double lat, double lon)
        {
            // Longitude is tested first. A point outside either range returns true and skips the
            // offset.
            if (lon < 72.004 || lon > 137.8347)
                return true;
            if (lat < 0.8293 || lat > 55.8271)
                return true;
            return false;
        }

        /**
         * 转换矩阵
         * @param x
         * @param y
         * @return
         */
        private static double transformLat(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * pi) + 40.0 * Math.Sin(y / 3.0 * pi)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * pi) + 320 * Math.Sin(y * pi / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        /**
         * 转换矩阵
         * @param x
         * @param y
         * @return
         */
        private static double transformLon(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * pi) + 20.0 * Math.Sin(2.0 * x * pi)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * pi) + 40.0 * Math.Sin(x / 3.0 * pi)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * pi) + 300.0 * Math.Sin(x / 30.0 * pi)) * 2.0 / 3.0;
            return ret;
        }
        /// <summary>
        /// 将GCJ-02 坐标反算为 WGS-84 坐标
        /// </summary>
        /// <param name="gcLoc"></param>
        /// <returns></returns>
        public static Point2D transformFromGCJ2WGS(Point2D gcLoc)
        {
            // The first guess is the GCJ-02 point itself. Each pass adds to the guess the gap
            // between the input and the forward transform of that guess.
            Point2D wgLoc = gcLoc;
            //迭代逼近，直到正算结果与输入坐标足够接近
            while (true)
            {
                double lng = wgLoc.X, lat = wgLoc.Y;
                double lon = lng, lat1 = lat;
                // transformWGS2CGJ takes latitude then longitude, while Point2D holds longitude in
                // X and latitude in Y.
                transformWGS2CGJ(lat, lng, out lat1, out lon);
                Point2D gcLocTemp = new Point2D(lon, lat1);
                Point2D distance = new Point2D(0, 0);
                distance.Y = gcLoc.Y - gcLocTemp.Y;
                distance.X = gcLoc.X - gcLocTemp.X;
                // The loop returns once both residuals are under 1e-7 degrees. Outside the box the
                // forward step is the identity, so the first pass returns the input.
                if (Math.Abs(distance.Y) < 0.0000001 && Math.Abs(distance.X) < 0.0000001)
                {
                    return wgLoc;

                }
                else
                {
                    wgLoc.Y = wgLoc.Y + distance.Y;
                    wgLoc.X = wgLoc.X + distance.X;
                }
            }
        }
    }
}
