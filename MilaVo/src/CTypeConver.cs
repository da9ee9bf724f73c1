/*
 * Translates between the JalvoVik enums and text, and formats measurements for display.
 * Enum-to-text methods look up localized strings by key in one shared ResourceSettings, while
 * text-to-enum methods match exact, case-sensitive English names and traditional or simplified
 * Chinese labels and fall back to a fixed default. The remaining methods convert map scale ratios,
 * copy coordinates between the 2D, 3D and 6D point types, and render meter-based lengths, areas
 * and degree angles in a chosen unit with three decimals.
 */
using System;
using System.Collections.Generic;
using JalvoVik.Objects;

namespace MilaVo
{
    public static class CTypeConver
    {
        /// <summary>
        /// Shared by every enum-to-text method here; each key passed to GetLangString selects one
        /// label.
        /// </summary>
        public static ResourceSettings _resource = new ResourceSettings(typeof(CTypeConver));

        /// <summary>
        /// Point, line and region each collapse their plain, 3D and 6D variants onto one key; Null
        /// and any value not listed give an empty string.
        /// </summary>
        public static string GeoTypeToString(GeometryType geoType)
        {
            string strGeoType = "";
            switch (geoType)
            {
                case GeometryType.Null:
                    strGeoType = "";
                    break;
                case GeometryType.GeoPoint:
                case GeometryType.GeoPoint3D:
                case GeometryType.GeoPoint6D:
                    strGeoType = _resource.GetLangString("1F01");
                    break;
                case GeometryType.GeoLine:
                case GeometryType.GeoLine3D:
                case GeometryType.GeoLine6D:
                    strGeoType = _resource.GetLangString("1F02");
                    break;
                case GeometryType.GeoRegion:
                case GeometryType.GeoRegion3D:
                case GeometryType.GeoRegion6D:
                    strGeoType = _resource.GetLangString("1F03");
                    break;
                case GeometryType.GeoMixture:
                    strGeoType = _resource.GetLangString("1F04");
                    break;
            }
            return strGeoType;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and each kind maps to its 6D variant, so GeoPoint
        /// turned into text and back comes out as GeoPoint6D. Both short and layer-style labels,
        /// such as 点 and 点图层, are accepted; null and unmatched text give Null.
        /// </summary>
        public static GeometryType StringToGeoType(string strGeoType)
        {
            GeometryType geoType = GeometryType.Null;
            switch (strGeoType)
            {
                case "Point":
                case "點":
                case "點圖層":
                case "点":
                case "点图层":
                    geoType = GeometryType.GeoPoint6D;
                    break;
                case "Line":
                case "線":
                case "線圖層":
                case "线":
                case "线图层":
                    geoType = GeometryType.GeoLine6D;
                    break;
                case "Polygon":
                case "面圖層":
                case "面":
                case "面图层":
                    geoType = GeometryType.GeoRegion6D;
                    break;
                case "Mixture":
                case "復合":
                case "復合圖層":
                case "复合":
                case "复合图层":
                    geoType = GeometryType.GeoMixture;
                    break;
                default:
                    geoType = GeometryType.Null;
                    break;
            }
            return geoType;
        }

        /// <summary>
        /// All integer widths share one label and Float and Double share another; Text and every
        /// other unlisted value fall to the 1F09 label.
        /// </summary>
        public static string FieldTypeToString(FieldType fieldType)
        {
            string strFieldType = "";
            switch (fieldType)
            {
                case FieldType.Boolean:
                    strFieldType = _resource.GetLangString("1F05");
                    break;
                case FieldType.INT16:
                case FieldType.INT32:
                case FieldType.INT64:
                    strFieldType = _resource.GetLangString("1F06");
                    break;
                case FieldType.Float:
                case FieldType.Double:
                    strFieldType = _resource.GetLangString("1F07");
                    break;
                case FieldType.Date:
                case FieldType.Time:
                    strFieldType = _resource.GetLangString("1F08");
                    break;
                default:
                    strFieldType = _resource.GetLangString("1F09");
                    break;
            }
            return strFieldType;
        }

        /// <summary>
        /// Not an exact inverse of FieldTypeToString: "Int" always yields INT32 and "Double" yields
        /// Double, so INT16, INT64 and Float are not restored. Menu labels, null and any unmatched
        /// text all give Text.
        /// </summary>
        public static FieldType StringToFieldType(string strFieldType)
        {
            FieldType fieldType = default(FieldType);
            switch (strFieldType)
            {
                case "是否":
                case "Boolean":
                    fieldType = FieldType.Boolean;
                    break;
                case "Int":
                case "整數":
                case "整数":
                    fieldType = FieldType.INT32;
                    break;
                case "Double":
                case "小數":
                case "小数":
                    fieldType = FieldType.Double;
                    break;
                case "Text":
                case "文字":
                case "文本":
                    fieldType = FieldType.Text;
                    break;
                case "Date":
                case "日期":
                    fieldType = FieldType.Date;
                    break;
                case "Menu":
                case "選單":
                case "菜单":
                    fieldType = FieldType.Text;
                    break;
                default:
                    fieldType = FieldType.Text;
                    break;
            }
            return fieldType;
        }

        /// <summary>
        /// Same grouping as GeoTypeToString but with the layer-name keys; Null and unlisted values
        /// give an empty string.
        /// </summary>
        public static string GeoLayerTypeToString(GeometryType geoType)
        {
            string strGeoType = "";
            switch (geoType)
            {
                case GeometryType.Null:
                    strGeoType = "";
                    break;
                case GeometryType.GeoPoint:
                case GeometryType.GeoPoint3D:
                case GeometryType.GeoPoint6D:
                    strGeoType = _resource.GetLangString("1F0A");
                    break;
                case GeometryType.GeoLine:
                case GeometryType.GeoLine3D:
                case GeometryType.GeoLine6D:
                    strGeoType = _resource.GetLangString("1F0B");
                    break;
                case GeometryType.GeoRegion:
                case GeometryType.GeoRegion3D:
                case GeometryType.GeoRegion6D:
                    strGeoType = _resource.GetLangString("1F0C");
                    break;
                case GeometryType.GeoMixture:
                    strGeoType = _resource.GetLangString("1F0D");
                    break;
            }
            return strGeoType;
        }

        /// <summary>
        /// Starts from the 1F0E label, which is also the AU_METER label, so any unit not listed in
        /// the switch displays as meters.
        /// </summary>
        public static string UnitToString(Unit unit)
        {
            string strUnit = _resource.GetLangString("1F0E");
            switch (unit)
            {
                case Unit.AU_MILIMETER:
                    strUnit = _resource.GetLangString("1F0F");
                    break;
                case Unit.AU_CENTIMETER:
                    strUnit = _resource.GetLangString("1F10");
                    break;
                case Unit.AU_INCH:
                    strUnit = _resource.GetLangString("1F11");
                    break;
                case Unit.AU_DECIMETER:
                    strUnit = _resource.GetLangString("1F12");
                    break;
                case Unit.AU_FOOT:
                    strUnit = _resource.GetLangString("1F13");
                    break;
                case Unit.AU_METER:
                    strUnit = _resource.GetLangString("1F0E");
                    break;
                case Unit.AU_KILOMETER:
                    strUnit = _resource.GetLangString("1F14");
                    break;
                case Unit.AU_MILE:
                    strUnit = _resource.GetLangString("1F15");
                    break;
                case Unit.AU_DEGREE:
                    strUnit = _resource.GetLangString("1F16");
                    break;
            }
            return strUnit;
        }

        /// <summary>
        /// Accepts an abbreviation or either Chinese form; null, unmatched text and case variants
        /// such as "MM" all give AU_METER.
        /// </summary>
        public static Unit StringToUnit(string strUnit)
        {
            Unit unit = Unit.AU_METER;
            switch (strUnit)
            {
                case "mm":
                case "公釐":
                case "毫米":
                    unit = Unit.AU_MILIMETER;
                    break;
                case "cm":
                case "公分":
                case "厘米":
                    unit = Unit.AU_CENTIMETER;
                    break;
                case "in":
                case "英吋":
                case "英寸":
                    unit = Unit.AU_INCH;
                    break;
                case "dm":
                case "公寸":
                case "分米":
                    unit = Unit.AU_DECIMETER;
                    break;
                case "ft":
                case "英呎":
                case "英尺":
                    unit = Unit.AU_FOOT;
                    break;
                case "m":
                case "公尺":
                case "米":
                    unit = Unit.AU_METER;
                    break;
                case "km":
                case "公里":
                case "千米":
                    unit = Unit.AU_KILOMETER;
                    break;
                case "mile":
                case "英里":
                    unit = Unit.AU_MILE;
                    break;
                case "degree":
                case "度":
                    unit = Unit.AU_DEGREE;
                    break;
            }
            return unit;
        }

        /// <summary>
        /// Projection types not listed return an empty string.
        /// </summary>
        public static string PrjObjTypeToString(PrjObjectType prjObjectType)
        {
            string strPrjObjType = "";
            switch (prjObjectType)
            {
                case PrjObjectType.Gauss_kruger:
                    strPrjObjType = _resource.GetLangString("1F17");
                    break;
                case PrjObjectType.Mercator:
                    strPrjObjType = _resource.GetLangString("1F18");
                    break;
                case PrjObjectType.Transverse_mercator:
                    strPrjObjType = _resource.GetLangString("1F19");
                    break;
                case PrjObjectType.Null:
                    strPrjObjType = _resource.GetLangString("1F1A");
                    break;
            }
            return strPrjObjType;
        }

        /// <summary>
        /// Unmatched text returns default(PrjObjectType), the enum's zero value, which need not be
        /// Null.
        /// </summary>
        public static PrjObjectType StringToPrjObjType(string strPrjObjType)
        {
            PrjObjectType prjObjectType = default(PrjObjectType);
            switch (strPrjObjType)
            {
                case "Null":
                case "無投影":
                case "无投影":
                    prjObjectType = PrjObjectType.Null;
                    break;
                case "Gauss_kruger":
                case "高斯克呂格":
                case "高斯克吕格":
                    prjObjectType = PrjObjectType.Gauss_kruger;
                    break;
                case "Mercator":
                case "墨卡托":
                    prjObjectType = PrjObjectType.Mercator;
                    break;
                case "Transverse_mercator":
                case "橫軸墨卡托":
                case "横轴墨卡托":
                    prjObjectType = PrjObjectType.Transverse_mercator;
                    break;
            }
            return prjObjectType;
        }

        /// <summary>
        /// Only "true" and "是" give true; "True", "1", null and all other text give false, the same
        /// as "false" and "否".
        /// </summary>
        public static bool StringToBool(string strBool)
        {
            bool bResult = false;
            switch (strBool)
            {
                case "true":
                case "是":
                    bResult = true;
                    break;
                case "false":
                case "否":
                    bResult = false;
                    break;
            }
            return bResult;
        }

        public static string BoolToString(bool bResult)
        {
            string strBool = _resource.GetLangString("1F1B");
            if (bResult)
            {
                strBool = _resource.GetLangString("1F1C");
            }
            return strBool;
        }

        public static double StringToDoubleScale(string strScale)
        {
            double dScale = 0d;
            // Takes the text after the last colon, so "1:5000" parses 5000 and returns 0.0002;
            // with no colon LastIndexOf gives -1, Remove(0, 0) removes nothing and "2000" returns
            // 0.0005. "1:0" returns 0 instead of dividing by zero. double.Parse follows the
            // current culture and throws on empty or non-numeric text, and a null input throws
            // before parsing.
            int nIndex = strScale.LastIndexOf(":");
            strScale = strScale.Remove(0, nIndex + 1);
            double dValue = double.Parse(strScale);
            if (dValue != 0d)
            {
                dScale = 1d / dValue;
            }
            return dScale;
        }

        /// <summary>
        /// Inverse of StringToDoubleScale: 0.0002 gives "1:5000". The int cast truncates, so 0.0003
        /// gives 1/0.0003 = 3333.3 and "1:3333"; zero or negative scales give "0", which
        /// StringToDoubleScale reads back as 0.
        /// </summary>
        public static string DoubleScaleToString(double dScale)
        {
            string strScale = "0";
            int nScale = 0;
            if (dScale > 0d)
            {
                nScale = (int)(1d / dScale);
                strScale = "1:" + nScale.ToString();
            }
            return strScale;
        }

        /// <summary>
        /// Widening conversions set Z to 0 and narrowing ones drop Z; only the coordinate fields
        /// shown are copied.
        /// </summary>
        public static Point3D P2DToP3D(Point2D p2D)
        {
            return new Point3D() { X = p2D.X, Y = p2D.Y, Z = 0d };
        }

        public static Point2D P3DToP2D(Point3D p3D)
        {
            return new Point2D() { X = p3D.X, Y = p3D.Y };
        }

        /// <summary>
        /// Both 6D builders mark the point as PointType.DrawPoint; P6DToP3D and P6DToP2D keep only
        /// coordinates, so that type is lost on the way down.
        /// </summary>
        public static Point6D P3DToP6D(Point3D p3D)
        {
            return new Point6D() { Type = PointType.DrawPoint, X = p3D.X, Y = p3D.Y, Z = p3D.Z };
        }

        public static Point6D P2DToP6D(Point2D p2D)
        {
            return new Point6D() { Type = PointType.DrawPoint, X = p2D.X, Y = p2D.Y, Z = 0d };
        }

        public static Point3D P6DToP3D(Point6D p6D)
        {
            return new Point3D() { X = p6D.X, Y = p6D.Y, Z = p6D.Z };
        }

        public static Point2D P6DToP2D(Point6D p6D)
        {
            return new Point2D() { X = p6D.X, Y = p6D.Y };
        }

        /// <summary>
        /// The input is in meters and the factors convert from meters: 1 m shows as 1000.000 mm,
        /// 39.370 in, 3.281 ft or 0.001 mile. Any unit not matched, "m" included, returns the value unchanged,
        /// with three decimals.
        /// </summary>
        public static string ChangeLengthUnit(double dLength, string strUnit)
        {
            switch (strUnit)
            {
                case "mm":
                case "公釐":
                case "毫米":
                    dLength *= 1000d;
                    break;
                case "cm":
                case "公分":
                case "厘米":
                    dLength *= 100d;
                    break;
                case "dm":
                case "公寸":
                case "分米":
                    dLength *= 10d;
                    break;
                case "km":
                case "公里":
                case "千米":
                    // Kilometers divide instead: 1234 m gives "1.234".
                    dLength /= 1000d;
                    break;
                case "in":
                case "英吋":
                case "英寸":
                    // 10000/254 is the reciprocal of 0.0254 m per inch written as a ratio of
                    // integers; 2 m gives 78.740.
                    dLength = dLength * 10000d / 254d;
                    break;
                case "ft":
                case "英呎":
                case "英尺":
                    dLength = dLength * 10000d / 3048d;
                    break;
                case "mile":
                case "英里":
                    dLength /= 1609.344d;
                    break;
            }
            // The "#0.000" format rounds to three places, keeps one leading digit and uses the
            // current culture's decimal separator, so 0.0004 m shows as "0.000".
            return dLength.ToString("#0.000");
        }

        /// <summary>
        /// Treats the input as square meters and leaves it unchanged for any other unit name. For
        /// 2,500,000: km² gives "2.500", hm² gives "250.000", and the 亩 labels divide by 666.666667
        /// to give "3750.000".
        /// </summary>
        public static string ChangeAreaUnit(double dArea, string strUnit)
        {
            switch (strUnit)
            {
                case "km²":
                case "平方公里":
                    dArea /= 1e+06;
                    break;
                case "畝":
                case "亩":
                    dArea /= 666.666667;
                    break;
                case "hm²":
                case "公頃":
                case "公顷":
                    dArea /= 10000d;
                    break;
            }
            return dArea.ToString("#0.000");
        }

        /// <summary>
        /// Treats the input as decimal degrees: the degree-minute-second labels build a text form,
        /// radians convert by π/180 so 180 gives "3.142", and anything else prints the degrees.
        /// </summary>
        public static string ChangeAngleUnit(double dAngle, string strUnit)
        {
            switch (strUnit)
            {
                case "°′″":
                case "度分秒":
                    {
                        // Rounding the total seconds first keeps the seconds field below 60 after
                        // formatting: 0.99999999999° is 3599.99999996 s, rounds to 3600.000 and
                        // prints 1°0′0.000″ rather than 0°59′60.000″. For 30.5125° the total is
                        // 109845 s, giving 30 degrees, 109845 % 3600 = 1845 s or 30 minutes, and
                        // 109845 % 60 = 45 s.
                        double dTotalSecond = Math.Round(dAngle * 3600d, 3);
                        int nDegree = (int)(dTotalSecond / 3600d);
                        int nMinute = (int)(dTotalSecond % 3600d / 60d);
                        double dSecond = dTotalSecond % 60d;
                        string strAngle = nDegree.ToString() + "°" + nMinute.ToString() + "′" + dSecond.ToString("#0.000") + "″";
                        return strAngle;
                    }
                case "rad":
                case "弧度":
                    dAngle = dAngle * Math.PI / 180d;
                    return dAngle.ToString("#0.000");
            }
            return dAngle.ToString("#0.000");
        }
    }
}
