/*
 * Reads and writes legacy .xls workbooks through NPOI's HSSF model, and can end running Excel
 * processes. GetRowData loads a whole file read-only and appends one row of the first sheet, as
 * strings, to the caller's list. The two WriteExcel overloads each build a new one-sheet workbook
 * and write it over the target path. One takes a list of row lists; the other takes a DataTable
 * and adds a header row of column names. Each method takes its path as a parameter.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MilaVo
{
    /// <summary>
    ///  操作excel 类
    /// </summary>
    class CsExcel
    {
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Declares the Win32 call that returns the id of the thread owning a window handle and
        /// writes the owning process id into ID.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        //查看excel进程

        /// <summary>
        ///  读取excel第一个工作表中指定行的数据
        /// </summary>
        /// <param name="fileName">excel文件路径</param>
        /// <param name="line">行号（从1开始）</param>
        /// <param name="row">行数据</param>
        public void GetRowData(string fileName, int line, ref ArrayList row)
        {
            HSSFWorkbook workbook = null;
            // HSSFWorkbook reads the stream while it is constructed, so the file can be closed
            // right away and the workbook is still usable after the using block.
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                workbook = new HSSFWorkbook(file);
            }

            ISheet sheet = workbook.GetSheetAt(0);
            // The line number is 1-based. A row that does not exist gives null here, and the result
            // is then left empty.
            IRow sheetRow = sheet.GetRow(line - 1);
            if (sheetRow == null)
                return;

            // LastCellNum is one past the last used 0-based column, and missing cells become "".
            // Example: cells in A ("x") and C ("y") give LastCellNum 3 and append "x", "", "y".
            // Values are appended, so whatever the list already held stays in front.
            for (int i = 0; i < sheetRow.LastCellNum; i++)
            {
                ICell cell = sheetRow.GetCell(i);
                if (cell == null)
                    row.Add("");
                else
                    row.Add(cell.ToString());
            }
        }

        /// <summary>
        ///  将行集合写入excel
        /// </summary>
        /// <param name="dataSet">行集合，每项为一行的ArrayList</param>
        /// <param name="fileName">保存路径</param>
        /// <returns>true OR false</returns>
        public bool WriteExcel(System.Collections.ArrayList dataSet, string fileName)
        {
            HSSFWorkbook workbook = null;
            workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");

            // Entry i of dataSet becomes sheet row i (0-based, no header). Each entry must be an
            // ArrayList, or the cast throws InvalidCastException.
            for (int i = 0; i < dataSet.Count; i++)
            {
                ArrayList rowData = (ArrayList)dataSet[i];
                IRow sheetRow = sheet.CreateRow(i);
                for (int j = 0; j < rowData.Count; j++)
                {
                    // Every value is stored as a text cell through ToString, so numbers and dates
                    // arrive in the sheet as strings.
                    sheetRow.CreateCell(j).SetCellValue(rowData[j].ToString());
                }
            }

            // FileMode.Create replaces an existing file. I/O errors propagate as exceptions, so
            // the method returns true whenever it gets this far.
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(file);
            }
            return true;
        }


        /// <summary>
        /// Writes column names to row 0 and DataTable row i to sheet row i + 1. Example: 2 columns
        /// and 3 rows give 4 sheet rows. DBNull values turn into empty text cells.
        /// </summary>
        public bool WriteExcel(System.Data.DataTable dt, string fileName)
        {
            HSSFWorkbook workbook = null;
            workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");

            IRow headerRow = sheet.CreateRow(0);//列名
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName);
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                IRow sheetRow = sheet.CreateRow(i + 1);
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    sheetRow.CreateCell(j).SetCellValue(dr[j].ToString());
                }
            }

            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(file);
            }
            return true;
        }


        /// <summary>
        /// Ends every process whose name, lower-cased, is "excel".
        /// </summary>
        public void PreExitExcel()
        {
            //退出excel进程，如果有进程的话
            System.Diagnostics.Process[] myPros = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process myProcess in myPros)
            {
                string pName = myProcess.ProcessName;
                if (pName.ToLower() == "excel")
                {
                    try
                    {
                        // On the first failed Kill, the error is shown and the loop stops, so any
                        // later Excel processes keep running.
                        myProcess.Kill();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }
        }
    }
}
