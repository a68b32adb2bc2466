// Stand-in for Excel's automation types (Excel is a host program these machines lack): an Application
// whose workbooks keep the cells that are set, and on Close save them as a tab-separated text file
// named like Excel's new workbooks (Book1.txt for the first of an Application) in the current folder.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly WorkbookList workbooks = new WorkbookList();

        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return this.workbooks; }
        }

        // No Excel process runs behind the stand-in: nothing is left to end.
        public void Quit()
        {
        }

        private class WorkbookList : Workbooks
        {
            private readonly List<Workbook> books = new List<Workbook>();

            public Workbook Add(object Template)
            {
                Workbook book = new Workbook("Book" + (this.books.Count + 1));
                this.books.Add(book);
                return book;
            }

            public IEnumerator GetEnumerator()
            {
                return this.books.GetEnumerator();
            }
        }
    }

    public class Workbook : _Workbook
    {
        private readonly Worksheet sheet = new Worksheet();
        private readonly string name;

        public Workbook(string name)
        {
            this.name = name;
        }

        public object ActiveSheet
        {
            get { return this.sheet; }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            File.WriteAllLines(this.name + ".txt", this.sheet.Cells.Rows());
        }
    }

    public class Worksheet
    {
        public Worksheet()
        {
            this.Cells = new Range();
        }

        public Range Cells { get; private set; }
    }

    public class Range
    {
        private readonly Dictionary<int, Dictionary<int, object>> cells = new Dictionary<int, Dictionary<int, object>>();

        public object this[int row, int column]
        {
            get
            {
                Dictionary<int, object> line;
                object value;
                return this.cells.TryGetValue(row, out line) && line.TryGetValue(column, out value) ? value : null;
            }
            set
            {
                if (!this.cells.ContainsKey(row))
                {
                    this.cells[row] = new Dictionary<int, object>();
                }
                this.cells[row][column] = value;
            }
        }

        // Rows 1 to the last one set, columns 1 to the last one set in each row, tab-separated.
        internal IEnumerable<string> Rows()
        {
            int lastRow = this.cells.Count == 0 ? 0 : this.cells.Keys.Max();
            for (int row = 1; row <= lastRow; row++)
            {
                int lastColumn = this.cells.ContainsKey(row) ? this.cells[row].Keys.Max() : 0;
                yield return string.Join("\t", Enumerable.Range(1, lastColumn).Select(column => this[row, column]));
            }
        }
    }
}
