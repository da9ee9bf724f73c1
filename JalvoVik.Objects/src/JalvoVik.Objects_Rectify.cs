/*
 * Runs geometric rectification through a native object. SetContrlPoints sends source and target
 * control points, split into parallel X and Y arrays, to the same native object that GetErrors and
 * the rectify calls later use. GetErrors reads per-point residuals for a chosen method. The
 * rectify calls apply a method to a vector layer, to a raster layer, or to a raster layer written
 * to a new file. The handle is created in the constructor and destroyed only in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 图像几何校正
	/// </summary>
	public class Rectify
	{
		#region DLL Import
    	[DllImport("EMap.dll")]
        unsafe private extern static IntPtr EM_RTF_CreateInstance();
    	
		[DllImport("EMap.dll")]
        unsafe private extern static void   EM_RTF_DestroyInstance				(IntPtr hRectify);

    	/// <summary>
    	/// The double arrays are marshalled as pointers to their first elements; each count is
    	/// passed separately from its X and Y arrays.
    	/// </summary>
    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_RTF_SetContrlPoints				(IntPtr hRectify, double[] pOriginalPointsX, double[] pOriginalPointsY, int nOriginalPntCount, double[] pTargetPointsX, double[] pTargetPointsY, int nTargetPntCount);

    	[DllImport("EMap.dll")]
        unsafe private extern static int	EM_RTF_GetErrorsCount				(IntPtr hRectify, int nMethod);

    	[DllImport("EMap.dll")]
        unsafe private extern static void	EM_RTF_GetErrorAt					(IntPtr hRectify, int nMethod, int nIndex, out double dResidualX, out double dResidualY, out double dOffsetX, out double dOffsetY, out double dRMS);

    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_RTF_RectifyVector				(IntPtr hRectify, IntPtr hVectorLayer, int nMethod);
    	
    	[DllImport("EMap.dll")]
        unsafe private extern static bool	EM_RTF_RectifyRaster				(IntPtr hRectify, IntPtr hRasterLayer, int nMethod);

        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_RTF_RectifyRaster2				(IntPtr hRectify, IntPtr hRasterLayer, string pDesPath, int nMethod);
        #endregion

        #region 属性和构造函数
	    /// <summary>
	    /// Internal handle of the native rectifier; set to zero after the finalizer destroys it.
	    /// </summary>
	    internal IntPtr hRectify;

		public Rectify()
		{
			// There is no try block, unlike Project and LayoutView, so a failure to load or create
			// the native object throws from the constructor.
			hRectify = EM_RTF_CreateInstance();
		}

		~Rectify()
		{
			if (hRectify != IntPtr.Zero)
			{
				EM_RTF_DestroyInstance(hRectify);
				hRectify = IntPtr.Zero;
			}
		}
		#endregion
        
        #region Method

        public bool SetContrlPoints(Point2D[] pOriginalPoints, Point2D[] pTargetPoints)
        {
	        // 设置几何校正控制点
            double[] pOriginalPointsX = new double[pOriginalPoints.Length];
            double[] pOriginalPointsY = new double[pOriginalPoints.Length];
            // Each Point2D is split into the same index of two arrays; for example, 4 points give
            // two 4-element arrays.
            for (int i=0; i<pOriginalPoints.Length; i++)
	        {
		        pOriginalPointsX[i] = pOriginalPoints[i].X;
		        pOriginalPointsY[i] = pOriginalPoints[i].Y;
	        }
            double[] pTargetPointsX = new double[pTargetPoints.Length];
            double[] pTargetPointsY = new double[pTargetPoints.Length];
            for (int i=0; i<pTargetPoints.Length; i++)
	        {
		        pTargetPointsX[i] = pTargetPoints[i].X;
		        pTargetPointsY[i] = pTargetPoints[i].Y;
	        }
			// The two lengths are sent as they are, so original and target counts reach native
			// code without being compared here.
			return EM_RTF_SetContrlPoints(hRectify,
		        pOriginalPointsX, pOriginalPointsY, pOriginalPoints.Length,
		        pTargetPointsX, pTargetPointsY, pTargetPoints.Length);
        }

        // 获取误差
        public RectifyError[] GetErrors(RectifyMethod nMethod)
        {
	        int nCount = EM_RTF_GetErrorsCount(hRectify, (int)nMethod);
	        // A count of zero gives null, not an empty array, so callers must test for null.
	        if (nCount == 0)
		        return null;

	        RectifyError[] pErrors = new RectifyError[nCount];
	        for (int i=0; i<nCount; i++)
	        {
		        pErrors[i] = new RectifyError();
		        // The out arguments let native code write straight into the fields of each array
		        // element.
		        EM_RTF_GetErrorAt(hRectify, (int)nMethod, i, out pErrors[i].dResidualX, out pErrors[i].dResidualY, out pErrors[i].dOffsetX, out pErrors[i].dOffsetY, out pErrors[i].dRMS);
	        }
	        return pErrors;
        }

        // 矢量图层几何校正
        public bool RectifyVector(VectorLayer vectorLayer, RectifyMethod nMethod)
        {
        	// A null layer returns false without a native call; the same guard appears in both
        	// RectifyRaster overloads.
        	if (vectorLayer == null)
        		return false;
	        return EM_RTF_RectifyVector(hRectify, vectorLayer.hLayer, (int)nMethod);
        }

        // 影像图层几何校正
        public bool RectifyRaster(RasterLayer rasterLayer, RectifyMethod nMethod)
        {
        	if (rasterLayer == null)
        		return false;
        	return EM_RTF_RectifyRaster(hRectify, rasterLayer.hLayer, (int)nMethod);
        }

        // 几何校正结果保存到文件
        public bool RectifyRaster(RasterLayer rasterLayer, string desPath, RectifyMethod nMethod)
        {
	        if (rasterLayer == null)
        		return false;
        	// Unlike the other RectifyRaster overload, this one passes a destination path, so the
        	// result is written to desPath.
        	return EM_RTF_RectifyRaster2(hRectify, rasterLayer.hLayer, desPath, (int)nMethod);
        }
        #endregion
	}
}
