/*
 * Draws overlays on a Graphics: a red cross marking the current position, and an image loaded from
 * a file, rotated by GPSReciver.Angle and centred on a point. Rotate returns a new bitmap large
 * enough for the rotated image. DrawImage disposes both bitmaps after drawing.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MilaVo
{
    /// <summary>
    /// 用于ActMapForm中GDI的绘制，提供绘制当前位置标记，和绘制图片的功能
    /// </summary>
    public static class GDIDrawEx
    {
        /// <summary>
        /// 绘制当前的位置标记
        /// </summary>
        public static void DrawCurrectPosition(Graphics g, Point pt)
        {
            // Each arm reaches 10 pixels from pt, giving a cross 20 pixels wide and 20 pixels
            // tall.
            Point[] ptList = new Point[4];
            ptList[0] = new Point(pt.X - 10, pt.Y);
            ptList[1] = new Point(pt.X + 10, pt.Y);
            ptList[2] = new Point(pt.X, pt.Y + 10);
            ptList[3] = new Point(pt.X, pt.Y - 10);
            Pen pen = new Pen(Color.Red, 2);
            g.DrawLine(pen,ptList[0],ptList[1]);
            g.DrawLine(pen,ptList[2],ptList[3]);
        }
        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="path">图片路径</param>
        /// <param name="pt">绘制图片的中心点</param>
        public static void DrawImage(string path, Graphics g, Point pt)
        {
            Bitmap bitmap = new Bitmap(path);
            if (bitmap != null)
            {
                // The angle is truncated to whole degrees before rotating.
                int Angle = (int)GPSReciver.Angle;
                Bitmap newBmp = Rotate(bitmap, Angle);
                if (newBmp != null)
                {
                    // Shifts the top-left corner back by half the rotated size so the image centre
                    // lands on pt. A 40x20 image rotated 90 degrees becomes 20x40 and is drawn at
                    // pt minus (10, 20).
                    pt.X = pt.X - newBmp.Width / 2;
                    pt.Y = pt.Y - newBmp.Height / 2;
                    g.DrawImage(newBmp, pt);
                    newBmp.Dispose();
                }
                bitmap.Dispose();
            }                            
            
        }
        /// <summary>
        /// 旋转图片，通过旋转图片绘制画面要比绘制多个图片效率高一点。
        /// </summary>
        public static Bitmap Rotate(Bitmap b, int angle)
        {
            // The % operator keeps the sign, so -30 stays -30, and 370 becomes 10.
            angle = angle % 360;

            //原图的宽和高
            int W = b.Width;
            int H = b.Height;

            //将角度转换为弧度
            double radian = angle * Math.PI / 180.0;

            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);

            //旋转以后图片的宽和高
            int newWidth = (int)Math.Max(Math.Abs(W * cos - H * sin), Math.Abs(W * cos + H * sin));
            int newHeight = (int)Math.Max(Math.Abs(W * sin - H * cos), Math.Abs(W * sin + H * cos));

            //创建一个新位图
            Bitmap nb = new Bitmap(newWidth, newHeight);
            Graphics g = Graphics.FromImage(nb);
            g.InterpolationMode = InterpolationMode.Bilinear;
            g.SmoothingMode = SmoothingMode.HighQuality;

            //这里的实现方法是原图旋转以后，计算旋转后的图片的新的中心点
            Point oldCenter = new Point((newWidth - W) / 2, (newHeight - H) / 2);

            // Places the unrotated image centred in the new bitmap, so imgCenter is the centre of
            // both.
            Rectangle rect = new Rectangle(oldCenter.X, oldCenter.Y, W, H);

            Point imgCenter = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

            //以新的中心点为旋转点
            g.TranslateTransform(imgCenter.X, imgCenter.Y);

            //以旋转以前的中心点为旋转轴旋转
            g.RotateTransform(360 - angle);//旋转方向为逆时针，故角度变幻为顺时针

            // Translating to the centre, rotating, then translating back makes the rotation pivot
            // on imgCenter instead of the origin.
            g.TranslateTransform(-imgCenter.X, -imgCenter.Y);
            g.DrawImage(b, rect);

            g.ResetTransform();

            g.Save();

            g.Dispose();

            // The caller owns the returned bitmap and must dispose it.
            return nb;
        }
    }
}
