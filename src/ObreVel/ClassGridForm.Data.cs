using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ObreVel
{
    public partial class ClassGridForm
    {
        // dataGridView1 is in VirtualMode: its cells show these values through CellValueNeeded.
        private string[][] szGridRows = new string[0][];

        /// <summary>
        /// Shows the rows under the headers, one column a header.
        /// </summary>
        internal void SetGridData(string[] szHeaders, string[][] szRows)
        {
            this.szGridRows = szRows;
            this.dataGridView1.Columns.Clear();
            for (int iCol = 0; iCol < szHeaders.Length; iCol++)
                this.dataGridView1.Columns.Add("Column" + iCol, szHeaders[iCol]);
            if (szHeaders.Length > 0)
                this.dataGridView1.RowCount = szRows.Length;
            this.SetGridWidth();
        }

        /// <summary>
        /// Fills the grid from the clipboard's text: columns split at tabs, rows at newlines, the
        /// first row as the column headers. Empty text leaves an empty grid.
        /// </summary>
        public unsafe void PasteToGridViewFromClipboard()
        {
            string szText = Clipboard.GetText();
            string[] szLines;
            string[][] szRows;
            int lCols, lRows;

            if (szText.Trim().Length == 0)
            {
                this.SetGridData(new string[0], new string[0][]);
                return;
            }
            // lCols counts the most tabs of a row, lRows the rows with the first one.
            this.GetNumberOfRowsColumnsFromStringData(szText, &lCols, &lRows);
            szLines = szText.Replace("\r", "").TrimStart('\n').Split('\n');
            szRows = new string[Math.Max(lRows - 1, 0)][];
            for (int iRow = 0; iRow < szRows.Length; iRow++)
                szRows[iRow] = SplitRow(szLines[iRow + 1], lCols + 1);
            this.SetGridData(SplitRow(szLines[0], lCols + 1), szRows);
        }

        /// <summary>
        /// The tab-separated fields of a line, padded or cut to iColumns.
        /// </summary>
        private static string[] SplitRow(string szLine, int iColumns)
        {
            string[] szFields = szLine.Split('\t');
            string[] szRow = new string[iColumns];

            for (int iCol = 0; iCol < iColumns; iCol++)
                szRow[iCol] = iCol < szFields.Length ? szFields[iCol] : string.Empty;
            return szRow;
        }

        private void dataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < this.szGridRows.Length && e.ColumnIndex < this.szGridRows[e.RowIndex].Length)
                e.Value = this.szGridRows[e.RowIndex][e.ColumnIndex];
        }

        /// <summary>
        /// Copies the selected cells to the clipboard, a line a row and a tab between cells.
        /// </summary>
        private void BTCopyCB_Click(object sender, EventArgs e)
        {
            SortedDictionary<int, SortedDictionary<int, string>> Rows = new SortedDictionary<int, SortedDictionary<int, string>>();
            StringBuilder szText = new StringBuilder();

            foreach (DataGridViewCell Cell in this.dataGridView1.SelectedCells)
            {
                if (!Rows.ContainsKey(Cell.RowIndex))
                    Rows[Cell.RowIndex] = new SortedDictionary<int, string>();
                Rows[Cell.RowIndex][Cell.ColumnIndex] = this.szGridRows[Cell.RowIndex][Cell.ColumnIndex];
            }
            if (Rows.Count == 0)
                return;
            foreach (SortedDictionary<int, string> Row in Rows.Values)
                szText.Append(string.Join("\t", new List<string>(Row.Values).ToArray()) + "\r\n");
            Clipboard.SetText(szText.ToString());
        }

        private void BTPasteFromCB_Click(object sender, EventArgs e)
        {
            this.PasteToGridViewFromClipboard();
        }
    }
}
