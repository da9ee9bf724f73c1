/*
 * Exports DataTables to legacy .xls workbooks through NPOI's HSSF model, one sheet per table. Both
 * public methods build the whole workbook in memory, fill each sheet with WriteTableToSheet, then
 * write it to the path in one go, overwriting any existing file. Any exception is swallowed and
 * reported only as a false result.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MilaVo
{
    public class ExcelNavTrack
    {
        //写入文件
        public bool WriteNavTrackExcel(System.Data.DataTable dt, string fileName)
        {
            bool isWrite = false;
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet(dt.TableName);

                WriteTableToSheet(dt, ref sheet);

                using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    workbook.Write(file);
                workbook = null;
                isWrite = true;
            }
            catch (Exception)
            {
                isWrite = false;
            }
            return isWrite;

        }
       //将dataset输入到excel中
        public bool WriteAllNavTrackExcel(System.Data.DataSet ds, string fileName)
        {
            bool isWrite = false;
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();

                foreach (DataTable dt in ds.Tables)
                {
                    string newTableName = dt.TableName;
                    //解决导出空轨迹点excel的时候,sheet页的名称是一样的导致的写入的时候报错的问题
                    ISheet sheetinfo = null;
                    // Sheet names must be unique within a workbook, so a taken name gets a suffix
                    // and is checked again. The suffix is added to the previous attempt, not to
                    // the base name: three tables named A become sheets A, A_1 and A_1_2.
                    int count = 0;
                    do
                    {
                        if (count != 0)
                        {
                            newTableName = newTableName +"_"+ count.ToString();
                        }

                        sheetinfo = workbook.GetSheet(newTableName);
                        count = count + 1;
                    } while (sheetinfo != null);

                    ISheet sheet = workbook.CreateSheet(newTableName);
                    WriteTableToSheet(dt, ref sheet);
                }

                using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    workbook.Write(file);
                workbook = null;
                isWrite = true;
            }
            catch (Exception)
            {
                isWrite = false;
            }
            return isWrite;

        }
        /// <summary>
        /// 给每一个表格写入内容，表名(第一行)+列名(第二行)+内容(剩余）
        /// </summary>
        private static void WriteTableToSheet(DataTable dt, ref ISheet sheet)
        {
            // Row 0 holds the table name in its first cell and row 1 the column names. Data starts
            // at row 2, so table row i lands on sheet row i + 2. An .xls sheet holds 65,536 rows,
            // which leaves room for 65,534 data rows.
            IRow dataRow = sheet.CreateRow(0);
            dataRow.CreateCell(0).SetCellValue(dt.TableName);
            IRow headerRow = sheet.CreateRow(1);
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                headerRow.CreateCell(j).SetCellValue(dt.Columns[j].ColumnName);
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                IRow row = sheet.CreateRow(i + 2);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Every value is written as text via ToString, so numbers are not stored as
                    // numeric cells and DBNull becomes an empty string.
                    row.CreateCell(j).SetCellValue(dr[j].ToString());
                }
            }
        }
    }
}
