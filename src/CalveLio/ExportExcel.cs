/*
 * Exports a DataTable to a new Excel workbook through Office Interop in a visible Excel window.
 * Column names go in row 1, and every row's values are written as strings from row 2 down. The
 * workbook is then closed and Excel quits.
 */
using System;
using System.Data;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;


namespace CalveLio
{
    class ExportExcel
    {
        //Export DataTable into an excel file with field names in the header line
        public static void ExportDTToExcel(System.Data.DataTable dt)
        {
            Microsoft.Office.Interop.Excel.Application MyApp = new Microsoft.Office.Interop.Excel.Application();
            MyApp.Visible = true;

            //Adding new WorkBook
            Microsoft.Office.Interop.Excel.Workbook MyBook = MyApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

            Microsoft.Office.Interop.Excel.Worksheet MySheet = (Microsoft.Office.Interop.Excel.Worksheet)MyBook.ActiveSheet;

            int ColumnIndex = 0;
            foreach (DataColumn col in dt.Columns)
            {
                // The counter is raised before use, so the first column name lands in column 1,
                // since Excel cells are 1-based.
                ColumnIndex = ColumnIndex + 1;
                MySheet.Cells[1, ColumnIndex] = col.ColumnName;
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Row 1 holds the header, so DataTable row i, column j goes to cell (i + 2, j
                    // + 1); for example, row 0, column 0 goes to A2.
                    MySheet.Cells[i + 2, j + 1] = dt.Rows[i][j].ToString();
                }
            }

            ((_Workbook)MyBook).Close(Type.Missing, Type.Missing, Type.Missing);
            MyApp.Quit();
        }
    }
}
