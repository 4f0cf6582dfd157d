/*
 * A top-most, resizable tool window titled "Data Preview" shows data in a virtual-mode grid above
 * a bottom panel holding Close and clipboard buttons. The constructor builds the controls and then
 * sets bRunning, and closing the form clears it, so the flag tells whether the window is still
 * open. SetGridWidth fits the window width to the grid's columns while keeping it within the
 * primary screen. GetNumberOfRowsColumnsFromStringData measures tab-separated text whose rows are
 * split by newlines.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObreVel
{
    public partial class ClassGridForm : Form
    {
        /// <summary>
        /// Set true at the end of construction; the Close button and the FormClosing handler both
        /// set it false.
        /// </summary>
        public bool bRunning;
        private Panel panel1;
        private Button BTClose;
        internal DataGridView dataGridView1;
        private Button BTCopyCB;
        private Button BTPasteFromCB;
        private Container components;

        public ClassGridForm()
        {
            // If InitializeComponent throws, initialized stays false and the finally block
            // disposes the partly built form before the exception propagates.
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                this.bRunning = true;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                    base.Dispose(true);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit dispose touches components, and the finally makes the base disposal
            // run even if disposing components throws.
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                        this.components.Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }


        /// <summary>
        /// Counts the rows of str, the first one included, and the most tabs a row holds. Both
        /// counts are zeroed first, so empty or one-character input leaves them at 0. Both
        /// pointers must be writable.
        /// </summary>
        private unsafe void GetNumberOfRowsColumnsFromStringData(string str, int* lCols, int* lRows)
        {
            int k;
            string temp = null;
            int lCol;
            string temp2 = null;
            lCol = 0;

            *lCols = 0;
            *lRows = 0;

            k = str.IndexOf("\n");
            // Leading newlines are stripped one at a time, so "\n\nx\ty" starts counting at x.
            while (k == 0) // first elements may be Cr/LF or Lf/Cr 
            {
                str = str.Substring(k + 1);
                k = str.IndexOf("\n");
            }

            // Text with no newline is taken whole only when it is longer than one character;
            // otherwise temp stays null and both counts stay 0.
            if (k > 0)
            {
                temp = str.Substring(0, k);
                str = str.Substring(k + 1);
            }
            else if (str.Length > 1)
            {
                temp = str;
                str = string.Empty;
            }

            // temp holds the row being counted.
            while (temp != null)
            {
                lCol = 1;

                while (temp != null && temp.Length > 0)
                {
                    k = temp.IndexOf("\t");
                    if (k >= 0)
                    {
                        temp2 = temp.Substring(0, k);

                        temp = temp.Substring(k + 1);
                        // lCol numbers the tab just found, starting at 1, and *lCols grows only
                        // when a row passes the widest seen so far: a row with one tab and then a
                        // row with two take lCols from 1 to 2.
                        if (lCol > *lCols)
                            *lCols += 1;
                        lCol += 1;
                    }
                    else
                    {
                        break;
                    }
                }

                *lRows += 1;
                temp = null;
                // A remainder of one character or less ends the loop without being counted, so
                // "a\tb\nc" gives 1 row and 1 column.
                if (str.Length > 1)
                {
                    k = str.IndexOf("\n");
                    if (k >= 0)
                    {
                        temp = str.Substring(0, k);
                        str = str.Substring(k + 1);
                    }
                    else
                    {
                        // the last row, with no newline after it
                        temp = str;
                        str = string.Empty;
                    }
                }
            }


        }

        private void SetGridWidth()
        {
            int width = 0;
            // Example: columns of 100 and 150 sum to 250, above the 80 floor set by a 60-wide
            // Close button, then 40 plus the scroll bar width is added.
            for (int col = 0; col < this.dataGridView1.ColumnCount; col++)
                width += this.dataGridView1.Columns[col].Width;

            if (width < this.BTClose.Width + 20)
                width = this.BTClose.Width + 20;

            width += 40 + SystemInformation.VerticalScrollBarWidth;

            // Clamped to the primary monitor's width less 20, so the form fits on that screen.
            if (width > SystemInformation.PrimaryMonitorSize.Width)
                width = SystemInformation.PrimaryMonitorSize.Width - 20;

            this.Width = width;
        }

        /// <summary>
        /// Layout is suspended and the grid sits in BeginInit until all properties are set. In
        /// virtual mode the grid stores no cell values and asks the CellValueNeeded handler for
        /// each cell it shows. The paste button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.BTPasteFromCB = new Button();
            this.BTCopyCB = new Button();
            this.BTClose = new Button();
            this.dataGridView1 = new DataGridView();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.BTPasteFromCB);
            this.panel1.Controls.Add(this.BTCopyCB);
            this.panel1.Controls.Add(this.BTClose);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 456);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(513, 37);
            this.panel1.TabIndex = 0;
            // 
            // BTPasteFromCB
            // 
            this.BTPasteFromCB.FlatAppearance.BorderColor = Color.Red;
            this.BTPasteFromCB.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 0);
            this.BTPasteFromCB.Location = new Point(357, 7);
            this.BTPasteFromCB.Name = "BTPasteFromCB";
            this.BTPasteFromCB.Size = new Size(112, 23);
            this.BTPasteFromCB.TabIndex = 2;
            this.BTPasteFromCB.Text = "Copy from Clipboard";
            this.BTPasteFromCB.UseVisualStyleBackColor = true;
            this.BTPasteFromCB.Visible = false;
            this.BTPasteFromCB.Click += new EventHandler(this.BTPasteFromCB_Click);
            // 
            // BTCopyCB
            // 
            this.BTCopyCB.BackColor = SystemColors.Control;
            this.BTCopyCB.FlatAppearance.BorderColor = Color.Red;
            this.BTCopyCB.FlatAppearance.MouseOverBackColor = Color.FromArgb(192, 255, 255);
            this.BTCopyCB.Location = new Point(104, 7);
            this.BTCopyCB.Name = "BTCopyCB";
            this.BTCopyCB.Size = new Size(172, 23);
            this.BTCopyCB.TabIndex = 1;
            this.BTCopyCB.Text = "Copy selected text to Clipboard";
            this.BTCopyCB.UseVisualStyleBackColor = false;
            this.BTCopyCB.Click += new EventHandler(this.BTCopyCB_Click);
            // 
            // BTClose
            // 
            this.BTClose.BackColor = SystemColors.Control;
            this.BTClose.FlatAppearance.BorderColor = Color.Red;
            this.BTClose.FlatAppearance.MouseOverBackColor = Color.LemonChiffon;
            this.BTClose.Location = new Point(25, 7);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new Size(60, 23);
            this.BTClose.TabIndex = 0;
            this.BTClose.Text = "Close";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new EventHandler(this.BTClose_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.ActiveCaption;
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ImeMode = ImeMode.On;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.Size = new Size(513, 456);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            // 
            // ClassGridForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(513, 493);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "ClassGridForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Preview";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.ClassGridForm_FormClosing);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// bRunning is cleared before Close, and the FormClosing handler clears it again.
        /// </summary>
        private void BTClose_Click(object sender, EventArgs e)
        {
            this.bRunning = false;
            this.Close();
        }

        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Sets Cancel back to false, so a cancel asked by an earlier handler is undone, and marks
        /// the form as no longer running.
        /// </summary>
        private void ClassGridForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            this.bRunning = false;
        }
    }
}
