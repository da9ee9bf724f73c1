/*
 * Writes KML files, either from the vector layers of map data files or from coordinate rows in an
 * Excel sheet, streaming UTF-8 text to disk piece by piece. Both CreateFile overloads write the
 * same frame: CreateFileHead, a Document element, Style blocks from a CreateStyle overload, Folder
 * elements of placemarks, a LookAt view and CreateFileEnd. A GetPoints overload first flattens the
 * geometry into Point3D arrays. GetPlacemark then turns each array into point, line or polygon
 * placemarks, chosen by a type code of 1, 2 or 3. The style ids written in the Style blocks must
 * match the styleUrl each placemark references, so the style naming in CreateFile and CreateStyle
 * has to change together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalvoVik.Objects;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MilaVo
{
    /// <summary>
    /// Has no fields; every method builds its text only from its arguments, so one instance can
    /// serve any number of exports.
    /// </summary>
    public class CreateKmlFile
    {
        /// <summary>
        /// Exports every vector layer of the files in strPaths into one KML file at strKmlPath,
        /// overwriting any existing file. With nType 0, each layer gets its own style taken from
        /// its symbology, and each feature keeps its own geometry kind. With 1, 2 or 3, all layers
        /// share style0, and every feature is written as points, lines or polygons. Returns true
        /// once the writer is closed.
        /// </summary>
        public bool CreateFile(List<string> strPaths, string strKmlPath, int nType)
        {
            Project sproj = new Project();
            // The project at a fixed temporary path acts as the map container that loads the
            // layers; its combined extent supplies the LookAt centre.
            sproj.Create(Path.Combine(Path.GetTempPath(), "test.emp"));

            foreach (string strPath in strPaths)
            {
                sproj.Map.AddLayer(strPath);
            }

            // Must run after all layers are added, because the LookAt below reads Bounds.Center.
            sproj.Map.ComputeBounds();
            //创建KML文件
            System.IO.StreamWriter writer = new System.IO.StreamWriter(strKmlPath, false, Encoding.UTF8);
            string word = this.CreateFileHead();
            writer.Write(word);
            writer.Flush();

            string strHead = "<Document id=\"Test\">	\n<name>KML数据</name>\r\n";
            writer.Write(strHead);
            writer.Flush();
            //中心点
            string strLookAt = "<LookAt>\r\n<longitude>" + sproj.Map.Bounds.Center.X.ToString() + 
                "</longitude>\r\n<latitude>" + sproj.Map.Bounds.Center.Y.ToString() + "</latitude>\r\n<range>5000.0</range></LookAt>";
            // Centres the view on the middle of the combined extent, writing X as longitude and Y
            // as latitude at a fixed range of 5000. The coordinates are not converted, so KML
            // reads them as degrees.
            writer.Write(strLookAt);
            writer.Flush();

            // With nType 0, each vector layer gets a Style with id style{i}, where i is the
            // layer's position in the map. Non-vector layers are skipped but still use up their
            // index, which keeps the ids in line with the placemark loop below.
            if (nType == 0)//所有图层采用不同的样式输出
            {
                for (int i = 0; i < sproj.Map.LayerCount; i++)
                {
                    VectorLayer vLayer = sproj.Map.GetLayer(i) as VectorLayer;
                    if (vLayer == null)
                        continue;
                    string strStyle = CreateStyle(vLayer, i);
                    writer.Write(strStyle);
                    writer.Flush();
                }
            }
            else//所有图层采用同一样式输出
            {
                // For nType outside 0 to 3, CreateStyle returns an empty string and GetPlacemark
                // later writes no placemarks either, so every Folder stays empty.
                string strStyle = CreateStyle(nType);
                writer.Write(strStyle);
                writer.Flush();
            } 

            // The name must follow the same rule as the style loop above: style{i} for nType 0,
            // otherwise style0.
            for (int i = 0; i < sproj.Map.LayerCount; i++)
            {

                string strStyleName = "";
                if (nType == 0)
                {
                    strStyleName = "style" + i.ToString();
                }
                else
                {
                    strStyleName = "style0";
                }

                VectorLayer vLayer = sproj.Map.GetLayer(i) as VectorLayer;
                if (vLayer == null)
                    continue;
                string strLayerHead = "<Folder id=\"" + vLayer.Name + "\">\r\n<name>" + vLayer.Name + "</name>\r\n";
                writer.Write(strLayerHead);
                writer.Flush();
                // An empty QueryDef reads every record of the layer. A null cursor or zero records
                // leaves the Folder open and empty until it is closed below.
                DataCursor cursor = vLayer.Query(new QueryDef());

                if (cursor != null && cursor.RecordCount > 0)
                {
                    cursor.MoveFirst();
                    // Point layers exported as lines or polygons are merged into a single
                    // Placemark with an empty id and no attribute table. The first point of each
                    // feature, in cursor order, becomes one vertex. For example, three point
                    // features with nType 3 give one triangle whose ring closes back on the first
                    // feature.
                    if ((vLayer.GeometryType == GeometryType.GeoPoint || vLayer.GeometryType == GeometryType.GeoPoint3D || vLayer.GeometryType == GeometryType.GeoPoint6D) &&
                        (nType == 2 || nType == 3))
                    {
                        List<Point3D> lstpoints = new List<Point3D>();
                        while (!cursor.IsEOF)
                        {
                            Feature feature = cursor.GetFeature();
                            if (feature != null)
                            {
                                Geometry geo = feature.GetGeometry();
                                lstpoints.Add(this.GetPoints(geo)[0]);
                            }
                            cursor.MoveNext();
                        }
                        string strFeaturePlacemark1 = this.GetPlacemark("", "", lstpoints.ToArray(), strStyleName, nType);
                        writer.Write(strFeaturePlacemark1);
                        writer.Flush();
                    }
                    else 
                    { 
                    while (!cursor.IsEOF)
                    {
                        //获取图元
                        Feature feature = cursor.GetFeature();
                        
                        // The record id is zero-padded to five digits, so 42 becomes "00042",
                        // while 123456 keeps all six digits.
                        string strFeaturePlacemark = this.CreateFeaturePlacemark(feature, cursor.GetID().ToString("00000"),strStyleName, nType);
                        writer.Write(strFeaturePlacemark);
                        writer.Flush();
                        cursor.MoveNext();
                    }
                    }
                }
                string strLayerEnd = "</Folder>";
                writer.Write(strLayerEnd);
                writer.Flush();
            }

            string strEnd = this.CreateFileEnd();
            writer.Write(strEnd);
            writer.Flush();
            writer.Close();
            return true;
        }

        /// <summary>
        /// Exports coordinate rows from the first sheet of an .xls workbook at strPath into a KML
        /// file at strKmlPath. nX, nY and nZ are zero-based column indexes, and an nZ of -1 gives Z
        /// = 0. All rows go into one Excel Folder with style0. nType 0 or 1 writes one point
        /// Placemark per row, 2 joins the rows into a line, and 3 joins them into a polygon.
        /// </summary>
        public bool CreateFile(string strPath, string strKmlPath, int nX, int nY, int nZ,int nType)
        {  
            //创建KML文件
            System.IO.StreamWriter writer = new System.IO.StreamWriter(strKmlPath, false, Encoding.UTF8);
            string word = this.CreateFileHead();
            writer.Write(word);
            writer.Flush();

            string strHead = "<Document id=\"Test\">	\n<name>Test</name>\r\n";
            writer.Write(strHead);
            writer.Flush();

            string strStyle = CreateStyle(nType);
            writer.Write(strStyle);
            writer.Flush();

            string strLayerHead = "<Folder id=\"Excel\">\r\n<name>Excel</name>\r\n";
            writer.Write(strLayerHead);
            writer.Flush();
            string strStyleName = "style0";

            Point3D[] points = GetPoints(strPath, nX, nY, nZ);
            string strFeaturePlacemark = "";
            // GetPlacemark handles only 1 to 3, so 0 is passed as 1 to get points, matching the
            // icon style CreateStyle gives 0.
            if (nType == 0)
            {
                strFeaturePlacemark = this.GetPlacemark("", "", points, strStyleName, 1);
            }
            else
            {
                 strFeaturePlacemark = this.GetPlacemark("", "", points, strStyleName, nType);
            }

           
            writer.Write(strFeaturePlacemark);
            writer.Flush();
            strLayerHead = "</Folder>\r\n";
            writer.Write(strLayerHead);
            writer.Flush();
            //中心点
            if (points.Length > 0)
            {
                // Centres the view on the first parsed row rather than on the extent of all rows,
                // and is skipped when no row parsed. Here LookAt follows the Folder, whereas the
                // layer overload writes it before the styles.
                string strLookAt = "<LookAt>\r\n<longitude>" + points[0].X.ToString() +
                    "</longitude>\r\n<latitude>" + points[0].Y.ToString() + "</latitude>\r\n<range>5000.0</range></LookAt>";
                writer.Write(strLookAt);
                writer.Flush();
            }
            string strEnd = this.CreateFileEnd();
            writer.Write(strEnd);
            writer.Flush();
            writer.Close();
            return true;
        }

        /// <summary>
        /// Builds the Placemark text for one feature: its attribute table goes into the description
        /// and its geometry into the coordinates. With nType 0, the kind follows the geometry: any
        /// point, line or region variant maps to 1, 2 or 3, and any other type gives an empty
        /// string. A nonzero nType forces that kind, so a line with nType 1 becomes one point
        /// Placemark per vertex, with ids ending _0, _1 and so on.
        /// </summary>
        public string CreateFeaturePlacemark(Feature feature, string featureid, string strStyleName, int nType)
        {
            string strFeaturePlacemark = "";
            string strTableField = GetFieldKml(feature);

            Geometry geo = feature.GetGeometry();
            Point3D[] points = GetPoints(geo);

            if (nType == 0)
            {
                if (geo.Type == GeometryType.GeoPoint || geo.Type == GeometryType.GeoPoint3D || geo.Type == GeometryType.GeoPoint6D)
                {
                    strFeaturePlacemark = this.GetPlacemark(featureid, strTableField, points, strStyleName, 1);
                }
                else if (geo.Type == GeometryType.GeoLine || geo.Type == GeometryType.GeoLine3D || geo.Type == GeometryType.GeoLine6D)
                {
                    strFeaturePlacemark = this.GetPlacemark(featureid, strTableField, points, strStyleName, 2);
                }

                else if (geo.Type == GeometryType.GeoRegion || geo.Type == GeometryType.GeoRegion3D || geo.Type == GeometryType.GeoRegion6D)
                {
                    strFeaturePlacemark = this.GetPlacemark(featureid, strTableField, points, strStyleName, 3);
                }
            }
            else
            {
                strFeaturePlacemark = this.GetPlacemark(featureid, strTableField, points, strStyleName, nType );
            }

            return strFeaturePlacemark;
        }

        /// <summary>
        /// Flattens the nine supported geometry types into a Point3D array. 2D types get Z = 0, 6D
        /// types keep only X, Y and Z, and 3D types return the value of Points3D directly. Any
        /// other type returns null.
        /// </summary>
        private Point3D[] GetPoints(Geometry geo)
        {
            Point3D[] points = null;
            switch (geo.Type)
            {
                case GeometryType.GeoPoint:
                    GeoPoint geopoint = geo as GeoPoint;
                    Point2D p2d = geopoint.Point;
                    points = new Point3D[1];
                    points[0] = new Point3D(p2d.X, p2d.Y, 0);
                    break;
                case GeometryType.GeoPoint3D:
                    GeoPoint3D geopoint3d = geo as GeoPoint3D;
                    points = new Point3D[1];
                    points[0] = geopoint3d.Point;
                    break;
                case GeometryType.GeoPoint6D:
                    GeoPoint6D geopoint6d = geo as GeoPoint6D;
                    points = new Point3D[1];
                    Point6D p6d = geopoint6d.Point;
                    points[0] = new Point3D(p6d.X, p6d.Y, p6d.Z);
                    break;
                case GeometryType.GeoLine:
                    GeoLine geoline = geo as GeoLine;
                    Point2D[] ps = geo.Points;
                    points = new Point3D[ps.Length];
                    for (int i = 0; i < ps.Length; i++)
                    {
                        points[i] = new Point3D(ps[i].X, ps[i].Y, 0);
                    }
                    break;
                case GeometryType.GeoLine3D:
                    GeoLine3D geoline3d = geo as GeoLine3D;
                    points = geoline3d.Points3D;
                    break;
                case GeometryType.GeoLine6D:
                    GeoLine6D geoline6d = geo as GeoLine6D;
                    Point6D[] p6ds = geoline6d.Points6D;
                    points = new Point3D[p6ds.Length];
                    for (int i = 0; i < p6ds.Length; i++)
                    {
                        points[i] = new Point3D(p6ds[i].X, p6ds[i].Y, p6ds[i].Z);
                    }
                    break;
                case GeometryType.GeoRegion:
                    GeoRegion georegion = geo as GeoRegion;
                    Point2D[] ps1 = georegion.Points;
                    points = new Point3D[ps1.Length];
                    for (int i = 0; i < ps1.Length; i++)
                    {
                        points[i] = new Point3D(ps1[i].X, ps1[i].Y, 0);
                    }
                    break;
                case GeometryType.GeoRegion3D:
                    GeoRegion3D georegion3d = geo as GeoRegion3D;
                    points = georegion3d.Points3D;
                    break;
                case GeometryType.GeoRegion6D:
                    GeoRegion6D georegion6d = geo as GeoRegion6D;
                    Point6D[] p6ds1 = georegion6d.Points6D;
                    points = new Point3D[p6ds1.Length];
                    for (int i = 0; i < p6ds1.Length; i++)
                    {
                        points[i] = new Point3D(p6ds1[i].X, p6ds1[i].Y, p6ds1[i].Z);
                    }
                    break;
            }
            return points;
        }

        /// <summary>
        /// Reads the first sheet with NPOI's HSSF reader, which handles the binary .xls format. Row
        /// 0 is skipped as a header. LastRowNum is the zero-based index of the last row, so the
        /// loop's &lt;= includes that row.
        /// </summary>
        private Point3D[] GetPoints(string strpath, int nX, int nY,int nZ)
        {  
            FileStream file = new FileStream(strpath, FileMode.Open, FileAccess.Read);
            HSSFWorkbook wk = new HSSFWorkbook(file);
            ISheet sheet = wk.GetSheetAt(0);
            List<Point3D> lstPoint = new List<Point3D>();
            if (sheet != null)
            {
                int rowCount = sheet.LastRowNum;
                for (int i = 1; i <= rowCount; i++)
                {
                    IRow r = sheet.GetRow(i);
                    if (r != null)
                    {
                        Point3D p3d;
                        p3d = new Point3D();
                        // Each cell is converted through its text with the current culture. A
                        // missing cell or non-numeric text throws, and the catch drops only that
                        // row. For example, "116.39" and "39.91" in the X and Y columns with nZ =
                        // -1 give (116.39, 39.91, 0), while a row with an empty Y cell is skipped.
                        try
                        {
                            p3d.X = Convert.ToDouble(r.GetCell(nX).ToString().Trim());
                            p3d.Y = Convert.ToDouble(r.GetCell(nY).ToString().Trim());
                            if (nZ == -1)
                            {
                                p3d.Z = 0;
                            }
                            else
                            {
                                p3d.Z = Convert.ToDouble(r.GetCell(nZ).ToString().Trim());
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        lstPoint.Add(p3d);
                    }
                    else
                    { continue; }
                }
            }
            file.Close();
            return lstPoint.ToArray();
        }

        /// <summary>
        /// Renders each attribute as an HTML table row of name and value, which becomes the
        /// placemark's description. Rows alternate by field index: even indexes get a blue
        /// background with white text and odd ones a white background, so the first field is always
        /// blue. GetPlacemark wraps the result in CDATA, so this markup is not parsed as KML.
        /// </summary>
        private string GetFieldKml(Feature feature)
        {
            string strFieldKml = "";

            strFieldKml += "<table  border=\"0\" cellspacing=\"0\" cellpadding=\"5\" align=\"center\">";
            for (int i = 0; i < feature.FieldCount; i++)
            {
                if (i % 2 == 0)
                {
                    strFieldKml += "<tr bgcolor=\"#99CCFF\" style=\"color: #FFFFFF; font-weight: bold;\">";
                }
                else
                {
                    strFieldKml += "<tr bgcolor=\"White\" style=\"font-weight: bold;\">";
                }
                strFieldKml = strFieldKml + "<td>" + feature.GetFieldNameAt(i) + "</td>";
                strFieldKml = strFieldKml + "<td>" + feature.GetFieldStringValueAt(i) + "</td>";
                strFieldKml += "</tr>";
            }
            strFieldKml += "</table>";
            return strFieldKml;
        }

        /// <summary>
        /// Builds placemark text for kind 1, 2 or 3; any other kind returns an empty string. Kind 1
        /// writes one Point Placemark per element, with ids id_0, id_1 and so on, each repeating
        /// the same description. Kinds 2 and 3 write one Placemark holding all the points in order,
        /// one X,Y,Z triple per line, which KML reads as longitude, latitude, altitude.
        /// </summary>
        private string GetPlacemark(string id, string strTable, Point3D[] p3ds, string strStyleName, int nType)
        {
            string strPlacemark = "";
            switch (nType)
            {
                case 1:
                    for (int i = 0; i < p3ds.Length; i++)
                    {
                        strPlacemark += "<Placemark id=\"" + id + "_" + i.ToString() + "\">\r\n" +
                            "    <description><![CDATA[" + strTable + "]]></description>\r\n" +
                            "    <styleUrl>#" +
                            strStyleName +
                            "</styleUrl>\r\n" +
                            "    <Point>\r\n" +
                            "       <coordinates>" + p3ds[i].X.ToString()
                            + "," + p3ds[i].Y.ToString()
                            + "," + p3ds[i].Z.ToString()
                            + "</coordinates>\r\n" +
                            "    </Point>\r\n" +
                            "</Placemark>\r\n";
                    }
                    break;
                case 2:
                    // The MultiGeometry holds only this one LineString.
                    strPlacemark += "<Placemark id=\"" + id + "\">\r\n" +
                        "    <description><![CDATA[" + strTable + "]]></description>\r\n" +
                        "    <styleUrl>#" +
                        strStyleName + "</styleUrl>\r\n" +
                        "	    <MultiGeometry>\r\n" +
                        "      <LineString>\r\n" +
                        "       <coordinates>\r\n";

                    for (int i = 0; i < p3ds.Length; i++)
                    {
                        strPlacemark += p3ds[i].X.ToString()
                            + "," + p3ds[i].Y.ToString()
                            + "," + p3ds[i].Z.ToString()
                            + "\r\n";
                    }
                    strPlacemark += "    </coordinates>\r\n" +
                        "      </LineString>\r\n" +
                        "	    </MultiGeometry>\r\n" +
                        "</Placemark>\r\n";
                    break;
                case 3:
                    // Only an outer boundary is written, so the whole array forms a single ring.
                    strPlacemark += "<Placemark id=\"" + id + "\">\r\n" +
                        "    <description><![CDATA[" + strTable + "]]></description>\r\n" +
                        "    <styleUrl>#" +
                        strStyleName + "</styleUrl>\r\n" +
                        "	    <MultiGeometry>\r\n" +
                        "       <Polygon>\r\n" +
                        "      <outerBoundaryIs>\r\n" +
                        "      <LinearRing>\r\n" +
                        "       <coordinates>\r\n";

                    for (int i = 0; i < p3ds.Length; i++)
                    {
                        strPlacemark += p3ds[i].X.ToString()
                            + "," + p3ds[i].Y.ToString()
                            + "," + p3ds[i].Z.ToString()
                            + "\r\n";
                    }
                    // KML rings must end on their first vertex, so the first point is repeated
                    // when there is one.
                    if (p3ds.Length > 0)
                        strPlacemark += p3ds[0].X.ToString()
                            + "," + p3ds[0].Y.ToString()
                            + "," + p3ds[0].Z.ToString()
                            + "\r\n";

                    strPlacemark += "    </coordinates>\r\n" +
                        "      </LinearRing>\r\n" +
                        "       </outerBoundaryIs>\r\n" +
                        "       </Polygon>\r\n" +
                        "	    </MultiGeometry>\r\n" +
                        "</Placemark>\r\n";
                    break;
            }
            return strPlacemark;
        }

        /// <summary>
        /// Derives a Style with id style{nIndex} from the layer's geometry type. Points get a fixed
        /// paddle icon and ignore the layer's style. Lines and regions take clrLine and twice
        /// nLineWidth, so a width of 1 becomes 2. Regions also take clrFillFore as the fill colour.
        /// Other geometry types return an empty string.
        /// </summary>
        public string CreateStyle(VectorLayer vLayer, int nIndex)
        {
            string strStyle = "";

            Style style = vLayer.Style;
            switch (vLayer.GeometryType)
            {
                case GeometryType.GeoPoint:
                case GeometryType.GeoPoint3D:
                case GeometryType.GeoPoint6D:
                    strStyle += "<Style id=\"style" + nIndex.ToString() + "\"> <IconStyle>\r\n  <Icon>\r\n       <href>http://maps.google.com/mapfiles/kml/paddle/ltblu-blank.png</href>\r\n  </Icon>\r\n </IconStyle>\r\n</Style>\r\n";
                    break;
                case GeometryType.GeoLine:
                case GeometryType.GeoLine3D:
                case GeometryType.GeoLine6D:
                    // KML orders colour channels as aabbggrr, so colours go through ToHexColor
                    // instead of being written in RGB order.
                    string strStrokeColorvLine = ToHexColor(style.clrLine);
                    strStyle += "<Style id=\"style" + nIndex.ToString()
                        + "\">    <LineStyle>\r\n        <color>" + strStrokeColorvLine
                        + "</color>\r\n        <width>" + (style.nLineWidth * 2).ToString() +
                        "</width>\r\n    </LineStyle>\r\n</Style>\r\n";
                    break;
                case GeometryType.GeoRegion:
                case GeometryType.GeoRegion3D:
                case GeometryType.GeoRegion6D:
                    string strStrokeColor = ToHexColor(style.clrLine);
                    string strFillColor = ToHexColor(style.clrFillFore);
                    strStyle += "<Style id=\"style" + nIndex.ToString()
                        + "\">     <LineStyle>\r\n        <color>" + strStrokeColor
                        + "</color>\r\n        <width>" + (style.nLineWidth * 2).ToString()
                        + "</width>\r\n    </LineStyle>\r\n    <PolyStyle>\r\n        <color>" + strFillColor +
                        "</color>\r\n    </PolyStyle>\r\n</Style>\r\n";
                    break;
            }

            return strStyle;
        }

        /// <summary>
        /// Builds the shared style0: 0 and 1 give the paddle icon, 2 a fixed line colour with width
        /// 2, and 3 the same line plus a fixed fill colour. Other values return an empty string.
        /// </summary>
        public string CreateStyle(int nType)
        {
            string strStyle = "";
            switch (nType)
            {
                case 0:
                case 1:
                    strStyle += "<Style id=\"" + "style0" + "\"> <IconStyle>\r\n  <Icon>\r\n       <href>http://maps.google.com/mapfiles/kml/paddle/ltblu-blank.png</href>\r\n  </Icon>\r\n </IconStyle>\r\n</Style>\r\n";
                    break;
                case 2:
                    strStyle += "<Style id=\"" + "style0" + "\">    <LineStyle>\r\n        <color>ffe65c00</color>\r\n        <width>2</width>\r\n    </LineStyle>\r\n</Style>\r\n";
                    break;
                case 3:
                    strStyle += "<Style id=\"" + "style0" + "\">    <LineStyle>\r\n        <color>ffe65c00</color>\r\n        <width>2</width>\r\n    </LineStyle>\r\n    <PolyStyle>\r\n        <color>fff2cabf</color>\r\n    </PolyStyle>\r\n</Style>\r\n";
                    break;
                default:
                    strStyle = "";
                    break;
            }
            return strStyle;
        }

        /// <summary>
        /// Closes the Document opened by each CreateFile and the kml root opened by CreateFileHead,
        /// so it must be written last.
        /// </summary>
        public string CreateFileEnd()
        {
            string strEnd = "</Document>\r\n</kml>\r\n";
            return strEnd;
        }

        /// <summary>
        /// The declared UTF-8 encoding matches the StreamWriter that both CreateFile overloads
        /// open; the root element carries the KML 2.2 namespace.
        /// </summary>
        public string CreateFileHead()
        {
            string strhead = "";

            strhead += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\r\n";

            return strhead;
        }

        /// <summary>
        /// Converts a colour to KML's aabbggrr hex form with alpha forced to ff, dropping the
        /// colour's own alpha. Each channel becomes lowercase hex padded to two digits. For
        /// example, R = 255, G = 10, B = 0 gives "ff" + "00" + "0a" + "ff" = "ff000aff".
        /// </summary>
        private string ToHexColor(Color color)
        {
            string R16 = Convert.ToString(color.R, 16);
            if (R16.Length == 1) R16 = "0" + R16;
            string G16 = Convert.ToString(color.G, 16);
            if (G16.Length == 1) G16 = "0" + G16;
            string B16 = Convert.ToString(color.B, 16);
            if (B16.Length == 1) B16 = "0" + B16;
            string HexColor = "ff" + B16 + G16 + R16;
            return HexColor;
        }
    }
}
