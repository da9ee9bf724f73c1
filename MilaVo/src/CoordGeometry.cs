/*
 * Static planar geometry helpers for points held as double arrays of x, y, z. Horizontal results
 * use only x and y, while z is either averaged from the inputs or, in CalcOffsetPoint, shifted by
 * a height difference. Angles are in degrees, measured from +x toward +y. CalcAzimuth produces
 * this convention, and CalcOffsetPoint and the distance-intersection overloads consume it. Methods
 * with ref outputs fill arrays the caller supplies, which need at least three elements, and return
 * a bool saying whether a solution exists. ApproxZero supplies the fixed tolerance used for the
 * parallel and collinear tests.
 */
using System.Collections.Generic;

using System;
using System.Linq;

namespace MilaVo
{
    /// <summary>
    /// 坐标几何计算
    /// </summary>
    public static class CoordGeometry
    {
        #region 已知两点坐标,计算两点间距离、方位角
        /// <summary>
        /// 已知两点坐标，计算两点间距离（xyz单位需一致）
        /// </summary>
        /// <param name="startPoint">起点坐标(x,y,z)</param>
        /// <param name="endPoint">终点坐标(x,y,z)</param>
        /// <returns></returns>
        public static double CalcDistance(double[] startPoint, double[] endPoint)
        {
            // Only x and y enter the sum, so (0,0,0) to (3,4,9) gives 5.
            double dis = Math.Sqrt(Math.Pow(endPoint[0] - startPoint[0], 2) + Math.Pow(endPoint[1] - startPoint[1], 2));
            return dis;
        }


        /// <summary>
        /// 已知两点坐标，计算两点间方位角（单位不限）
        /// </summary>
        /// <param name="startPoint">起点坐标(x,y,z)</param>
        /// <param name="endPoint">终点坐标(x,y,z)</param>
        /// <returns></returns>
        public static double CalcAzimuth(double[] startPoint, double[] endPoint)
        {
            double azimuth = 0;
            double dx = endPoint[0] - startPoint[0];
            double dy = endPoint[1] - startPoint[1];

            // A zero dy is nudged to 1e-20, which counts as positive, so nothing divides by zero.
            // Coincident points then give an azimuth of 90.
            if (dy == 0)
                dy = 1 / Math.Pow(10, 20);
            // The base is 90 when dy is positive and 270 when it is negative. Subtracting
            // atan(dx/dy) in degrees keeps the result between 0 and 360. Trace: dx=1, dy=1 gives
            // 45; dx=1, dy=-1 gives 315; dx=-1, dy=0 gives about 180.
            azimuth = 180 - 90 * (dy / Math.Abs(dy)); //dy符号判断，1或-1
            azimuth -= Math.Atan(dx / dy) * 180 / Math.PI;

            return azimuth;
        }

        /// <summary>
        /// 已知两点坐标，计算两点中点坐标
        /// </summary>
        /// <param name="startPoint">起点坐标(x,y,z)</param>
        /// <param name="endPoint">终点坐标(x,y,z)</param>
        /// <returns></returns>
        public static double[] CalcCenterPoint(double[] startPoint, double[] endPoint)
        {
            return new double[] { (endPoint[0] + startPoint[0]) / 2, (endPoint[1] + startPoint[1]) / 2, (endPoint[2] + startPoint[2]) / 2 };
        }
        #endregion
        #region 求交点算法
        /// <summary>
        /// 求交点：已知两条线段（直线）的起终点，计算交点平面坐标
        /// </summary>
        /// <param name="startPoint1"></param>
        /// <param name="endPoint1"></param>
        /// <param name="startPoint2"></param>
        /// <param name="endPoint2"></param>
        /// <param name="crossPoint">输出：交点平面坐标</param>
        /// <returns></returns>
        public static bool CalcCrossPoint(double[] startPoint1, double[] endPoint1, double[] startPoint2, double[] endPoint2, ref double[] crossPoint)
        {
            #region 求交
            // Each line becomes a*x + b*y + c = 0, with a = y_end - y_start, b = x_start - x_end
            // and c = x_end*y_start - x_start*y_end.
            double y11y12, y21y22, y12x11, y22x21, x11y12, x21y22;
            y11y12 = endPoint1[1] - startPoint1[1];
            y21y22 = endPoint2[1] - startPoint2[1];
            y12x11 = startPoint1[0] - endPoint1[0];
            y22x21 = startPoint2[0] - endPoint2[0];
            x11y12 = endPoint1[0] * startPoint1[1] - startPoint1[0] * endPoint1[1];
            x21y22 = endPoint2[0] * startPoint2[1] - startPoint2[0] * endPoint2[1];
            // If a1*b2 matches a2*b1 within ApproxZero, the lines are parallel, whether coincident
            // or not. They return false and crossPoint is left unchanged.
            if (ApproxZero(y11y12 * y22x21, y21y22 * y12x11))
            {
                if (ApproxZero(((y11y12 + y12x11) * x21y22), ((y21y22 + y22x21) * x11y12)))
                    return false;
                else
                    return false;
            }
            else
            {
                // Cramer's rule treats both lines as infinite, so the point may lie beyond either
                // segment. Trace: (0,0)-(2,2) and (0,2)-(2,0) give denominator -8 and x = y =
                // -8/-8 = 1.
                crossPoint[0] = (x21y22 * y12x11 - x11y12 * y22x21) / (y11y12 * y22x21 - y21y22 * y12x11);
                crossPoint[1] = (x11y12 * y21y22 - x21y22 * y11y12) / (y11y12 * y22x21 - y21y22 * y12x11);
                crossPoint[2] = (startPoint1[2] + endPoint1[2] + startPoint2[2] + endPoint2[2]) / 4;
                return true;
            }
            #endregion
        }
        /// <summary>
        /// 求交点（后方交会，A、B已知）：已知AP和BP斜距及起始边AB的坐标，计算交点P平面坐标
        /// </summary>
        /// <param name="startPoint">起点坐标</param>
        /// <param name="endPoint">终点坐标</param>
        /// <param name="disAP">至P点斜距</param>
        /// <param name="disBP">至B点斜距</param>
        /// <param name="backward">交汇方向，顺时针时为true，逆时针则为false</param>
        /// <param name="crossPoint"></param>
        /// <returns></returns>
        public static bool CalcCrossPoint(double[] startPoint, double[] endPoint, double disAP, double disBP, bool backward, ref double[] crossPoint)
        {
            // The strict inequalities reject circles that only touch or do not meet at all. A true
            // result therefore always has two mirror-image candidates, one on each side of AB.
            double disAB = CalcDistance(startPoint, endPoint);
            if (disAB >= (disAP + disBP) || disAB <= Math.Abs(disAP - disBP))//不满足距离PA-PB<AB<PA+PB
                return false;
            double azimuthAB = CalcAzimuth(startPoint, endPoint) * Math.PI / 180;     //得到AB边方位角（弧度制）
            // Law of cosines for the angle at A between AB and AP. With AB=10, AP=6 and BP=8 the
            // cosine is (36+100-64)/120 = 0.6.
            double cosAPB = (Math.Pow(disAP, 2) + Math.Pow(disAB, 2) - Math.Pow(disBP, 2)) / (2 * disAP * disAB); //求取APB内夹角
            double azimuthAP = azimuthAB - Math.Acos(cosAPB);
            // backward chooses between the two candidates. With A at (0,0) and B at (10,0), the
            // example gives P at (3.6, 4.8) when true and (3.6, -4.8) when false.
            if (backward)//如果顺向，则为AB方位角+内夹角
                azimuthAP = azimuthAB + Math.Acos(cosAPB);
            crossPoint[0] = startPoint[0] + disAP * Math.Cos(azimuthAP);    //P点坐标 Xp=Xa+distAP*cos(azimuth)
            crossPoint[1] = startPoint[1] + disAP * Math.Sin(azimuthAP);    //P点坐标 Yp=Ya+distAP*sin（azimuth)
            crossPoint[2] = (startPoint[2] + endPoint[2]) / 2;
            return true;
        }

        /// <summary>
        /// 求绕行交点（后方交会，A、B已知）：已知AP和BP斜距及起始边AB的坐标，计算交点P平面坐标
        /// </summary>
        /// <param name="startPoint">起点坐标</param>
        /// <param name="endPoint">终点坐标</param>
        /// <param name="disAP">至P点斜距</param>
        /// <param name="disBP">至B点斜距</param>
        /// <param name="radius"></param>
        /// <param name="backward">交汇方向，顺时针时为true，逆时针则为false</param>
        /// <param name="crossPoint"></param>
        /// <returns></returns>
        public static bool CalcCrossPoint(double[] startPoint, double[] endPoint, double disAP, double disBP, double radius, bool backward, ref double[] crossPoint)
        {
            double disAB = CalcDistance(startPoint, endPoint);
            // Both distances grow by radius before the feasibility test, and the remaining steps
            // match the previous overload. With AB=10, disAP=4, disBP=6 and radius=2, this
            // reproduces the P of that example.
            disAP = disAP + radius;
            disBP = disBP + radius;
            if (disAB >= (disAP + disBP) || disAB <= Math.Abs(disAP - disBP))//不满足距离PA-PB<AB<PA+PB
                return false;
            double azimuthAB = CalcAzimuth(startPoint, endPoint) * Math.PI / 180;     //得到AB边方位角（弧度制）
            double cosAPB = (Math.Pow(disAP, 2) + Math.Pow(disAB, 2) - Math.Pow(disBP, 2)) / (2 * disAP * disAB); //求取APB内夹角
            double azimuthAP = azimuthAB - Math.Acos(cosAPB);
            if (backward)//如果顺向，则为AB方位角+内夹角
                azimuthAP = azimuthAB + Math.Acos(cosAPB);
            crossPoint[0] = startPoint[0] + disAP * Math.Cos(azimuthAP);    //P点坐标 Xp=Xa+distAP*cos(azimuth)
            crossPoint[1] = startPoint[1] + disAP * Math.Sin(azimuthAP);    //P点坐标 Yp=Ya+distAP*sin（azimuth)
            crossPoint[2] = (startPoint[2] + endPoint[2]) / 2;
            return true;
        }
        /// <summary>
        /// 若两值之差小于一个微小值，则认为两者相等
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool ApproxZero(double a, double b)
        {
            // The comparison is absolute and strict: any difference below 1e-8 counts as equal,
            // whatever the magnitude of a and b.
            double minipisl = 0.00000001;
            return (Math.Abs(a - b) < minipisl);
        }
        #endregion
        #region 求圆心并拟合圆算法
        /// <summary>
        /// 给出任意个点，拟合出最佳圆形
        /// </summary>
        /// <param name="points">输入点集</param>
        /// <param name="centerPoint">输出圆心(x,y,z)</param>
        /// <param name="radius">输出半径</param>
        /// <returns></returns>
        public static bool FitCircle(List<double[]> points, ref double[] centerPoint, ref double radius)
        {
            // Fewer than three points returns false and leaves the outputs untouched.
            if (points.Count < 3)
                return false;
            // Power sums for an algebraic least-squares fit of x^2 + y^2 + a*x + b*y + c = 0.
            // Heights are not used until the last loop.
            double sum_x = 0, sum_y = 0;
            double sum_x2 = 0, sum_y2 = 0;
            double sum_x3 = 0, sum_y3 = 0;
            double sum_xy = 0, sum_xy2 = 0, sum_x2y = 0;

            for (int i = 0; i < points.Count; i++)
            {
                double x = points[i][0];
                double y = points[i][1];
                double x2 = x * x;
                double y2 = y * y;
                double x3 = x2 * x;
                double y3 = y2 * y;
                double xy = x * y;
                double xy2 = x * y2;
                double x2y = x2 * y;

                sum_x += x;
                sum_y += y;

                sum_x2 += x2;
                sum_y2 += y2;

                sum_x3 += x3;
                sum_y3 += y3;

                sum_xy += xy;
                sum_xy2 += xy2;
                sum_x2y += x2y;
            }

            double N = points.Count;
            // C, D, G, E and H form the 2x2 system for a and b once c is eliminated. Cramer's rule
            // solves it, and c then follows from the first normal equation.
            double C = N * sum_x2 - sum_x * sum_x;
            double D = N * sum_xy - sum_x * sum_y;
            double E = N * sum_x3 + N * sum_xy2 - (sum_x2 + sum_y2) * sum_x;
            double G = N * sum_y2 - sum_y * sum_y;
            double H = N * sum_x2y + N * sum_y3 - (sum_x2 + sum_y2) * sum_y;
            double a = (H * D - E * G) / (C * G - D * D);
            double b = (H * C - E * D) / (D * D - G * C);
            double c = -(a * sum_x + b * sum_y + sum_x2 + sum_y2) / N;

            // Center is (-a/2, -b/2) and radius is sqrt(a^2+b^2-4c)/2. Trace: (1,0), (0,1),
            // (-1,0), (0,-1) give C=G=8 and D=E=H=0, so a=b=0 and c=-1, for center (0,0) and
            // radius 1.
            centerPoint[0] = a / (-2);
            centerPoint[1] = b / (-2);
            radius = Math.Sqrt(a * a + b * b - 4 * c) / 2;

            // centerPoint[2] is added to without being reset first, so the mean height comes out
            // right only when it holds 0 on entry.
            for (int i = 0; i < points.Count; i++)
            {
                centerPoint[2] += points[i][2];
            }
            centerPoint[2] /= points.Count;

            return true;
        }

        /// <summary>
        /// 给出任意三点，计算外接圆
        /// </summary>
        /// <param name="pointA">输入三角点坐标(x,y,z)</param>
        /// <param name="pointB"></param>
        /// <param name="pointC"></param>
        /// <param name="centerPoint">输出圆心(x,y,z)</param>
        /// <param name="radius">输出半径</param>
        /// <returns></returns>
        public static bool CalcCircumCircle(double[] pointA, double[] pointB, double[] pointC, ref double[] centerPoint, ref double radius)
        {
            // The dx, dy pairs are the vectors from B to A and from C to A. Equal cross terms
            // within ApproxZero mean the points are collinear, and the method returns false.
            double dy1, dx1, dy2, dx2;
            dy1 = pointA[1] - pointB[1];
            dx1 = pointA[0] - pointB[0];
            dy2 = pointA[1] - pointC[1];
            dx2 = pointA[0] - pointC[0];

            //判断是否构成三角形
            if (ApproxZero(dy2 * dx1, dy1 * dx2))
                return false;
            // The coordinate sums are twice the midpoints, so each perpendicular bisector reads
            // dx*X + dy*Y = (dx*xsum + dy*ysum)/2.
            double x1, x2, y1, y2;
            x1 = pointA[0] + pointB[0];
            y1 = pointA[1] + pointB[1];
            x2 = pointA[0] + pointC[0];
            y2 = pointA[1] + pointC[1];
            // Cramer's rule on the two bisectors. Trace: A(0,0), B(2,0), C(0,2) give center (1,1)
            // and radius sqrt(2).
            centerPoint[0] = (dy2 * (dx1 * x1 + dy1 * y1) - dy1 * (dx2 * x2 + dy2 * y2)) / (2 * (dy2 * dx1 - dy1 * dx2));
            centerPoint[1] = (dx2 * (dx1 * x1 + dy1 * y1) - dx1 * (dx2 * x2 + dy2 * y2)) / (2 * (dy1 * dx2 - dy2 * dx1));
            centerPoint[2] = (pointA[2] + pointB[2] + pointC[2]) / 3;
            radius = CalcDistance(centerPoint, pointA);
            return true;
        }
        #endregion
        #region 已知方位角、平距及高程差，计算某点坐标
        /// <summary>
        /// 已知平距、高差及起点坐标，计算终点坐标
        /// </summary>
        /// <param name="startPoint">起点坐标</param>
        /// <param name="azimuth">方位角</param>
        /// <param name="horDistance">平距</param>
        /// <param name="verDistance">高差</param>
        /// <returns></returns>
        public static double[] CalcOffsetPoint(double[] startPoint, double azimuth, double horDistance, double verDistance)
        {
            double[] endPoint = new double[3];
            double xOffset, yOffset;
            // azimuth is in degrees: 0 moves along +x and 90 along +y. At 90 the x offset is about
            // 6e-17 times the distance rather than exactly 0.
            xOffset = Math.Cos(azimuth * Math.PI / 180) * horDistance;
            yOffset = Math.Sin(azimuth * Math.PI / 180) * horDistance;
            endPoint[0] = startPoint[0] + xOffset;
            endPoint[1] = startPoint[1] + yOffset;
            endPoint[2] = startPoint[2] + verDistance;
            return endPoint;
        }
        #endregion
    }
}
