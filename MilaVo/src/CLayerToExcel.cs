/*
 * Exports the features of a vector layer into an .xls workbook built with NPOI's HSSF model and
 * saved beside the layer file. ToExcel rebuilds the shared workbook and, for longitude/latitude
 * layers, asks whether coordinates should go through TTUnit.DecimalToDms. It then dispatches by
 * geometry type. Points get one family of sheets with coordinates and attributes side by side.
 * Lines and regions get separate coordinate sheets, with one row per vertex, and attribute sheets,
 * with one row per feature. Lines that have a SQLite node table are read from that table instead.
 * Each writer takes its sheet and row counter by reference so a sheet rolls over into a new one
 * after 65355 rows, and WriteToFile saves the workbook at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using JalvoVik.Objects;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;



namespace MilaVo
{
    /// <summary>
    /// All instances share the static workbook, and each ToExcel call replaces it. One export must
    /// therefore finish writing before another starts.
    /// </summary>
    public class CLayerToExcel
    {
        /// <summary>
        /// Replaced at the start of every ToExcel call, filled with sheets by the writer methods
        /// and saved by WriteToFile.
        /// </summary>
        private static HSSFWorkbook hssfworkbook;
        //用于设置、存储屏幕石英语言信息
        private ResourceSettings _resource = new ResourceSettings(typeof(CLayerToExcel));
        //判断坐标是否转换为度分秒格式
        private bool IsTransDMS = false;
        /// <summary>
        /// 资源化初始化
        /// </summary>
        private void InitizlateHssWorkBook()
        {
            // A new workbook discards whatever sheets an earlier export left behind. Only the
            // summary subject is set here, and the document summary is attached without
            // properties.
            hssfworkbook = new HSSFWorkbook();
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            hssfworkbook.DocumentSummaryInformation = dsi;
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Subject = "LayerExport";
            hssfworkbook.SummaryInformation = si;   
        }

        /// <summary>
        /// 将图层中的元素导出到excel
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        public bool ToExcel(Layer layer)
        {
            // The workbook is reset before the argument checks, so a rejected layer still clears
            // the previous export's sheets.
            InitizlateHssWorkBook();
            if (layer == null) return false;
            if (layer.Type != LayerType.Vector) return false;
            VectorLayer vLayer = layer as VectorLayer;
            //判断是否需要进行经纬度的转换
            if (layer.CoordSys.Type == CoordSysType.CST_EARTH_LONGITUDE_LATITUDE)
            {
                // The question appears only for longitude/latitude layers. Yes makes every writer
                // pass X and Y through TTUnit.DecimalToDms with format 0.000.
                if (System.Windows.Forms.MessageBox.Show(_resource.GetLangString("1C01"), _resource.GetLangString("1C02"), System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    IsTransDMS = true;
                }
            }
            // Points, lines and regions each cover their 2D, 3D and 6D variants. Any other
            // geometry type returns false without writing a file.
            switch (vLayer.GeometryType)
            {
                case GeometryType.GeoPoint:
                case GeometryType.GeoPoint3D:
                case GeometryType.GeoPoint6D:
                    {
                        return this.PointToExcel(vLayer);
                    }
                case GeometryType.GeoLine:
                case GeometryType.GeoLine3D:
                case GeometryType.GeoLine6D:
                    {
                        // A line layer takes the node-table path only when LineNodeRecordTime.db
                        // exists beside it and holds a table named after the layer. Regions never
                        // consult that table.
                        if (IsHaveTable(vLayer))
                            return this.LineTablePointsToExcel(vLayer);
                        return this.LineOrRegionToExcel(vLayer);
                    }
                case GeometryType.GeoRegion:
                case GeometryType.GeoRegion3D:
                case GeometryType.GeoRegion6D:
                    {

                        return this.LineOrRegionToExcel(vLayer);

                    }
                default:
                    return false;
            }
}

        /// <summary>
        /// 将点元素写入到excel中i
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private bool PointToExcel(VectorLayer vLayer)
        {
            try
            {
                string strPath = vLayer.Path;
                // The output path replaces everything from the last dot onward. For example,
                // D:/data/wells.shp becomes D:/data/wells.xls. With no dot, LastIndexOf gives -1,
                // Remove throws, and the catch turns that into false.
                int n = strPath.LastIndexOf(".");
                strPath = strPath.Remove(n) + ".xls";
                string name = vLayer.Name;
                //通过Query查询对图层元素进行
                QueryDef queryDef = new QueryDef();
                DataCursor dataCursor = vLayer.Query(queryDef);
                //计数，判断是否需要创建新的工作表
                int excelRowNum = 0;
                // With a null cursor no sheet is created, yet WriteToFile still saves the
                // workbook.
                if (dataCursor != null)
                {
                    ISheet sheet = null;
                    dataCursor.MoveFirst();
                    while (!(dataCursor.IsEOF))
                    {
                        // sheet and excelRowNum live across iterations so that
                        // WritePointFeatureInfo can tell when the current sheet is full and start
                        // the next one.
                        WritePointFeatureInfo(ref sheet, dataCursor, ref excelRowNum);
                        dataCursor.MoveNext();
                    }
                }
                WriteToFile(strPath);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed file write, is reported only as false, and the
                // exception itself is dropped.
                return false;
            }

        }

        /// <summary>
        /// 向excel中填入数据
        /// </summary>
        /// <param name="dataCursor"></param>
        private void WritePointFeatureInfo(ref ISheet sheet, DataCursor dataCursor, ref int n)
        {
            //判断是否需要创建新的工作表
           if( n%65355 == 0)
            {
                // n counts rows over all point sheets, headers included, and a new sheet starts
                // whenever n is a multiple of 65355. At n = 0 the sheet is named after the layer
                // with suffix 0, and at n = 65355 with suffix 1. The header takes row 0 and n is
                // bumped, so data starts at row 1.
                VectorLayer layer = dataCursor.Layer as VectorLayer;
                string name = layer.Name;
                name += n / 65355;
                sheet = hssfworkbook.CreateSheet(name);
                int count = layer.FieldCount;
                string[] fieldName = layer.FieldNames;

                // Column 0 holds the ID and columns 1 to 3 hold X, Y and Z under headings 1C03 to
                // 1C05. Attribute field names follow from column 4.
                IRow rowTitle = sheet.CreateRow(0);
                rowTitle.CreateCell(0).SetCellValue("ID");
                rowTitle.CreateCell(1).SetCellValue(_resource.GetLangString("1C03"));
                rowTitle.CreateCell(2).SetCellValue(_resource.GetLangString("1C04"));
                rowTitle.CreateCell(3).SetCellValue(_resource.GetLangString("1C05"));

                for (int i = 0; i < count; i++)
                {
                    rowTitle.CreateCell(i + 4).SetCellValue(fieldName[i]);
                }
                n++;
            }
            // A null feature writes no row and leaves n unchanged, so the next feature takes that
            // row.
            Feature feature = dataCursor.GetFeature();
            if (feature != null)
            {
                Geometry geo = feature.GetGeometry();
                Point3D point = new Point3D(0, 0, 0);
                // Every point is normalised to a Point3D so one row layout serves all three
                // dimensions. 6D and 2D points are converted through CTypeConver.
                if (geo.Is6D)
                {
                    GeoPoint6D p = geo as GeoPoint6D;
                    point = CTypeConver.P6DToP3D(p.Point);
                }
                else if (geo.Is3D)
                {
                    GeoPoint3D p = geo as GeoPoint3D;
                    point = p.Point;
                }
                else
                {
                    GeoPoint p = geo as GeoPoint;
                    point = CTypeConver.P2DToP3D(p.Point);
                }
                // The row index is n modulo 65355. For example, n = 65356, just after the second
                // sheet's header, maps to row 1. n is incremented after use.
                IRow row = sheet.CreateRow(n++ % 65355);
                // Every value, coordinates included, is written as a text cell.
                row.CreateCell(0).SetCellValue(dataCursor.GetID().ToString());
                if (!IsTransDMS)
                {
                    row.CreateCell(1).SetCellValue(point.X.ToString());
                    row.CreateCell(2).SetCellValue(point.Y.ToString());
                }
                else
                {
                    row.CreateCell(1).SetCellValue(TTUnit.DecimalToDms(point.X, "0.000"));
                    row.CreateCell(2).SetCellValue(TTUnit.DecimalToDms(point.Y, "0.000"));
                }
                row.CreateCell(3).SetCellValue(point.Z.ToString());
                int fieldCount = dataCursor.FieldCount;
                // Attribute values are read by position, so column i + 4 lines up with
                // fieldName[i] in the header.
                for (int i = 0; i < fieldCount; i++)
                {
                    string value = feature.GetFieldStringValueAt(i);
                    row.CreateCell(i + 4).SetCellValue(value);
                }
            }
        }

        /// <summary>
        /// 线、区面导出excel
        /// </summary>
        /// <param name="vLayer"></param>
        /// <returns></returns>
        private bool LineOrRegionToExcel(VectorLayer vLayer)
        {
            try
            {
                string strPath = vLayer.Path;
                int n = strPath.LastIndexOf(".");
                strPath = strPath.Remove(n) + ".xls";
                VectorLayer layer = vLayer;
                //通过query获取图层元素
                QueryDef queryDef = new QueryDef();
                DataCursor dataCursor = layer.Query(queryDef);
                // There are two counters: excelRowNum for vertex rows and num for attribute rows.
                // This lets coordinate sheets and attribute sheets roll over independently.
                int excelRowNum = 0;
                int num = 0;
                if (dataCursor != null)
                {
                    ISheet sheet = null;
                    ISheet attSheet = null;
                    dataCursor.MoveFirst();
                    while (!(dataCursor.IsEOF))
                    {
                        // Features with no geometry are skipped; the layer itself is left as it is.
                        if (dataCursor.GetFeature() == null || dataCursor.GetFeature().GetGeometry() == null)
                        {
                            dataCursor.MoveNext();
                            continue;
                        }
                        // Each feature writes all of its vertex rows first and then exactly one
                        // attribute row. Both sheet references persist across the loop.
                        WriteCoordInfo(ref sheet, dataCursor, ref excelRowNum);
                        WriteAttricubtInfo(ref attSheet, dataCursor, ref num);
                        dataCursor.MoveNext();

                    }
                }
                WriteToFile(strPath);       
                GC.Collect();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 线、区（有线节点表导出）
        /// </summary>
        private bool LineTablePointsToExcel(VectorLayer vLayer)
        {
            try
            {
                string strPath = vLayer.Path;
                int n = strPath.LastIndexOf(".");
                strPath = strPath.Remove(n) + ".xls";
                //通过query获取图层元素
                QueryDef queryDef = new QueryDef();
                // The path rule is the same as in PointToExcel. No geometry check is made in this
                // loop, because coordinates come from the node table keyed by feature ID.
                DataCursor dataCursor = vLayer.Query(queryDef);
                int excelRowNum = 0;
                int num = 0;
                if (dataCursor != null)
                {
                    ISheet sheet = null;
                    ISheet attSheet =null ;
                    dataCursor.MoveFirst();
                    while (!(dataCursor.IsEOF))
                    {
                        // The node-table rows and the attribute row for a feature share the same
                        // feature ID in column 0, which links the two sheet families.
                        WriteCoordFromTables(ref sheet, dataCursor, ref excelRowNum);
                        WriteAttricubtInfo(ref attSheet, dataCursor, ref num);
                        dataCursor.MoveNext();
                    }
                }
                WriteToFile(strPath);
                GC.Collect();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
         }
        /// <summary>
        /// 执行查询获取节点表中的坐标
        /// </summary>
        /// <param name="dataCursor"></param>
        private void WriteCoordFromTables(ref ISheet sheet, DataCursor dataCursor, ref int n)
        {
            //根据ID 查询节点
            int Id = dataCursor.GetID();
            CSqliteData sqliteData = new CSqliteData();
            VectorLayer layer = dataCursor.Layer as VectorLayer;
            string targetPath = layer.Path;
            // The database path is the layer's directory up to and including the last '/' plus
            // LineNodeRecordTime.db. For example, D:/data/roads.shp gives
            // D:/data/LineNodeRecordTime.db. IsHaveTable builds the same path, so the two must
            // stay in step.
            int spath = targetPath.LastIndexOf("/");
            if (spath != -1)
            {
                targetPath = targetPath.Substring(0, spath + 1);
            }
            targetPath += "LineNodeRecordTime.db";
            string tableName = layer.Name;
            // The table is named after the layer. A null result writes nothing for this feature
            // and leaves n unchanged.
            ArrayList alist = sqliteData.GetLineCoords(Id, tableName, targetPath);
            if (alist == null) return;
            for (int i = 0; i < alist.Count; i++)
            {
                //判断是否需要创建新的工作表
                if (n%65355 == 0)
                {
                    // The rollover check runs before an entry is validated, so a sheet and its
                    // header are created even if that entry is then skipped.
                    if (sheet == null)
                    {
                        // Coordinate sheets are named layer name plus resource 1C07; each further
                        // sheet, begun when one is full, adds its number.
                        sheet = hssfworkbook.CreateSheet(tableName + _resource.GetLangString("1C07"));
                    }
                    else
                    {
                        // n is exactly 65355 when the first sheet fills, giving suffix 1, and
                        // 130710 gives suffix 2.
                        sheet = hssfworkbook.CreateSheet(tableName + _resource.GetLangString("1C07") + n / 65355);
                    }
                    // There are six columns: ID, then headings 1C08, 1C03, 1C04, 1C05 and 1C09.
                    IRow rowTitle = sheet.CreateRow(0);
                    rowTitle.CreateCell(0).SetCellValue("ID");
                    rowTitle.CreateCell(1).SetCellValue(_resource.GetLangString("1C08"));
                    rowTitle.CreateCell(2).SetCellValue(_resource.GetLangString("1C03"));
                    rowTitle.CreateCell(3).SetCellValue(_resource.GetLangString("1C04"));
                    rowTitle.CreateCell(4).SetCellValue(_resource.GetLangString("1C05"));
                    rowTitle.CreateCell(5).SetCellValue(_resource.GetLangString("1C09"));
                    n++;
                }

                
                ArrayList paramList = alist[i] as ArrayList;
                // Entries that are not lists or hold fewer than six values are skipped without
                // consuming a row.
                if (paramList == null || paramList.Count < 6)
                {
                    continue;
                }
                IRow row = sheet.CreateRow(n++ % 65355);
                // Values 0 and 1 go to columns 0 and 1, values 3 and 4 to columns 2 and 3, and
                // value 5 to column 4. Value 2 moves to the last column, 5.
                row.CreateCell(0).SetCellValue(paramList[0].ToString());
                row.CreateCell(1).SetCellValue(paramList[1].ToString());
                if (!IsTransDMS)
                {
                    row.CreateCell(2).SetCellValue(paramList[3].ToString());
                    row.CreateCell(3).SetCellValue(paramList[4].ToString());
                }
                else
                {
                    double x = System.Convert.ToDouble(paramList[3]);
                    double y = System.Convert.ToDouble(paramList[4]);
                    row.CreateCell(2).SetCellValue(TTUnit.DecimalToDms(x, "0.000"));
                    row.CreateCell(3).SetCellValue(TTUnit.DecimalToDms(y, "0.000"));
                }
                row.CreateCell(4).SetCellValue(paramList[5].ToString());
                row.CreateCell(5).SetCellValue(paramList[2].ToString());
                }
        }

        /// <summary>
        /// 坐标写入excel
        /// </summary>
        /// <param name="dataCursor"></param>
        private void WriteCoordInfo(ref ISheet sheet, DataCursor dataCursor,ref int n)
        {
            Feature feature = dataCursor.GetFeature();
            if (feature == null) return;
            Geometry geo = feature.GetGeometry();
            if (geo != null)
            {
                // The array is sized from PointCount. The 6D and 2D branches fill it after
                // conversion, while the 3D branch replaces it with the geometry's own Points3D
                // array.
                Point3D[] points = new Point3D[geo.PointCount];
                // Dimension is tested first, and the exact geometry type then picks the line or
                // the region accessor.
                if (geo.Is6D)
                {
                    Point6D[] points6D = null;
                    if (geo.Type == GeometryType.GeoLine6D)
                    {
                        GeoLine6D line = geo as GeoLine6D;
                        points6D = line.Points6D;
                    }
                    else if (geo.Type == GeometryType.GeoRegion6D)
                    {
                        GeoRegion6D region = geo as GeoRegion6D;

                        points6D = region.Points6D;
                    }
                    for (int i = 0; i < points6D.Length; i++)
                    {
                        points[i] = CTypeConver.P6DToP3D(points6D[i]);
                    }
                }
                else if (geo.Is3D)
                {
                    if (geo.Type == GeometryType.GeoLine3D)
                    {
                        GeoLine3D line = geo as GeoLine3D;
                        points = line.Points3D;
                    }
                    else if (geo.Type == GeometryType.GeoRegion3D)
                    {
                        GeoRegion3D region = geo as GeoRegion3D;
                        points = region.Points3D;
                    }
                }
                else
                {
                    Point2D[] point2Ds = null;
                    if (geo.Type == GeometryType.GeoLine)
                    {
                        GeoLine line = geo as GeoLine;
                        point2Ds = line.Points;
                    }
                    else if (geo.Type == GeometryType.GeoRegion)
                    {
                        GeoRegion region = geo as GeoRegion;
                        point2Ds = region.Points;
                    }
                    for (int i = 0; i < point2Ds.Length; i++)
                    {
                        points[i] = CTypeConver.P2DToP3D(point2Ds[i]);
                    }
                }
                // Each vertex gets one row. Column 0 repeats the feature ID and column 1 holds the
                // vertex index, starting at 0, so a three-vertex line fills three rows indexed 0,
                // 1 and 2.
                for (int i = 0; i < points.Length; i++)
                {
                    // n is shared by all coordinate sheets. At each multiple of 65355 a new sheet
                    // with a five-column header starts, and that header row counts toward n.
                    if (n % 65355 == 0)
                    {
                        String name = dataCursor.Layer.Name;
                        if (sheet == null)
                        {
                            sheet = hssfworkbook.CreateSheet(name + _resource.GetLangString("1C07"));
                        }
                        else
                        {
                            // A full sheet is followed by a new one, numbered so that its name stays distinct.
                            sheet = hssfworkbook.CreateSheet(name + _resource.GetLangString("1C07") + n / 65355);
                        }
                        IRow rowTitle = sheet.CreateRow(0);
                        rowTitle.CreateCell(0).SetCellValue("ID");
                        rowTitle.CreateCell(1).SetCellValue(_resource.GetLangString("1C08"));
                        rowTitle.CreateCell(2).SetCellValue(_resource.GetLangString("1C03"));
                        rowTitle.CreateCell(3).SetCellValue(_resource.GetLangString("1C04"));
                        rowTitle.CreateCell(4).SetCellValue(_resource.GetLangString("1C05"));
                        n++;
                    }
                    // As in the other writers, n modulo 65355 gives the row, so data rows on every
                    // sheet start at 1.
                    IRow row = sheet.CreateRow(n++ % 65355);
                    row.CreateCell(0).SetCellValue(dataCursor.GetID().ToString());
                    row.CreateCell(1).SetCellValue(i.ToString());
                    if (!IsTransDMS)
                    {
                        row.CreateCell(2).SetCellValue(points[i].X.ToString());
                        row.CreateCell(3).SetCellValue(points[i].Y.ToString());
                    }
                    else
                    {
                        row.CreateCell(2).SetCellValue(TTUnit.DecimalToDms(points[i].X, "0.000"));
                        row.CreateCell(3).SetCellValue(TTUnit.DecimalToDms(points[i].Y, "0.000"));
                    }
                    row.CreateCell(4).SetCellValue(points[i].Z.ToString());
                }
                }
        }

        /// <summary>
        /// 属性信息写入excel
        /// </summary>
        /// <param name="dataCursor"></param>
        private void WriteAttricubtInfo(ref ISheet sheet, DataCursor dataCursor, ref int m)
        {
            // m counts attribute rows over all attribute sheets. Sheets are named after the layer
            // plus 1C06, and the suffix m / 65355 is added from the second sheet on.
            if (m % 65355 == 0)
            {
                string name = dataCursor.Layer.Name;
                if (sheet == null)
                {
                    sheet = hssfworkbook.CreateSheet(name + _resource.GetLangString("1C06"));
                }
                else
                {
                    sheet = hssfworkbook.CreateSheet(name + _resource.GetLangString("1C06") + m / 65355);
                }
                // Column 0 is ID, and the layer's field names follow from column 1.
                IRow rowTitle = sheet.CreateRow(0);
                rowTitle.CreateCell(0).SetCellValue("ID");
                int fCount = dataCursor.FieldCount;
                VectorLayer vLayer = dataCursor.Layer as VectorLayer;
                String[] fieldInfo = vLayer.FieldNames;
                for (int i = 0; i < fCount; i++)
                {
                    rowTitle.CreateCell(i + 1).SetCellValue(fieldInfo[i]);
                }
                m++;
            }

            // Each call writes one row for the current feature, holding only the ID when the
            // cursor has no fields.
            IRow row = sheet.CreateRow(m++ % 65355);
            Feature feature = dataCursor.GetFeature();
            row.CreateCell(0).SetCellValue(dataCursor.GetID().ToString());
            int fieldCount = dataCursor.FieldCount;
            for (int i = 0; i < fieldCount; i++)
            {
                string value = feature.GetFieldStringValueAt(i);
                row.CreateCell(i + 1).SetCellValue(value);
            }
        }

        /// <summary>
        /// 是否有节点表
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private bool IsHaveTable(Layer layer)
        {
            CSqliteData sqliteData = new CSqliteData();
            string targetPath = layer.Path;
            int spath = targetPath.LastIndexOf("/");
            if (spath != -1)
            {
                targetPath = targetPath.Substring(0, spath + 1);
            }
            targetPath += "LineNodeRecordTime.db";
            string tableName = layer.Name;
            // A missing database file answers false without opening SQLite. Otherwise CSqliteData
            // decides whether a table named after the layer exists.
            if (!File.Exists(targetPath)) return false;
            return sqliteData.IsHaveTable(tableName, targetPath);
        }

        /// <summary>
        /// 写到指定的文件
        /// </summary>
        /// <param name="strPath"></param>
        private void WriteToFile(string strPath)
        {
            // FileMode.Create overwrites any existing file of the same name, so re-exporting a
            // layer replaces its earlier .xls.
            FileStream fileStream = new FileStream(strPath, FileMode.Create);
            hssfworkbook.Write(fileStream);
            fileStream.Close();

        }

    }
}
