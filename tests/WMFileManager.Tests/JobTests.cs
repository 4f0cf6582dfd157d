/*
 * Drives the import library's windows end to end under xunit. Each test runs inside Ui.Run and
 * sets up Ui.When handlers for the forms that a later call will show. It then calls
 * CWMFileManager's host entry points, or the window's private handlers by name. Last, it checks
 * lists, selections, the static chart state on GLines and WMPlotTPR, the clipboard and saved
 * settings. Fields such as the module filter, the units folder and the open package are static and
 * outlive a window, so several tests reset them before they finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using ObreVel;
using Xunit;

namespace WMFileManager.Tests
{
    /// <summary>
    /// One test for each thing a user does with the library, run through the calls the host makes
    /// and the window's own handlers.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Calls the host entry point with fresh buffers: room for 256 labels and a single
        /// selection row, which the call fills. szDepthUnit is a value parameter, so the call's
        /// write-back through ref stays inside this helper.
        /// </summary>
        private static int ShowWMPlotTPR(ref string File, string szDepthUnit, out string szWell, out string szRun, out string[] StrList, out int[][] iSelected)
        {
            szWell = string.Empty;
            szRun = string.Empty;
            StrList = new string[256];
            iSelected = new int[1][];
            return new CWMFileManager().ShowWMPlotTPR(ref File, ref szWell, ref szRun, ref StrList, ref iSelected, ref szDepthUnit);
        }

        /// <summary>
        /// The import window on File, as ShowWMPlotTPR opens it.
        /// </summary>
        internal static WMPlotTPR Open(string File)
        {
            // This reset is needed because the module filter index is static. A nonzero value left
            // by an earlier window would make LoadCurveList drop every curve from another module.
            // InitDPK must run before the constructor: it sets the file type and opens a package
            // for the new window to list.
            WMPlotTPR.iListFilter2Type = 0;
            WMPlotTPR.InitDPK(ref File);
            return new WMPlotTPR(ref File);
        }

        /// <summary>
        /// Target is a window or dialog instance, or a Type when the field is static, as the plot
        /// test passes it.
        /// </summary>
        internal static T Get<T>(object Target, string szName)
        {
            return (T)Ui.Field(Target, szName);
        }

        /// <summary>
        /// Returns the list box labels in display order, so that a list compares with Assert.Equal
        /// against a string array.
        /// </summary>
        internal static string[] Items(ListBox List)
        {
            List<string> Names = new List<string>();
            foreach (object Item in List.Items)
                Names.Add(Item.ToString());
            return Names.ToArray();
        }

        [Fact]
        public void ImportLasFileReturnsTheLabelsAndTheirSelection()
        {
            Ui.Run(delegate ()
            {
                string File = TestData.Station("import.las");
                string szWell, szRun;
                string[] StrList;
                int[][] iSelected;

                // Set up before the call that shows the window. The handler then presses Import
                // with whatever curves the default filter has selected.
                Ui.When<WMPlotTPR>(w => Ui.Click(w, "BTImport_Click"));
                int iCount = ShowWMPlotTPR(ref File, "ft", out szWell, out szRun, out StrList, out iSelected);

                Assert.Equal(4, iCount);
                Assert.Equal("A-1", szWell);
                // For a LAS file the run handed back is the file path itself, not a run name.
                Assert.Equal(File, szRun);
                // Pressure and temperature come first, then volume and rate; Single TPR selected and
                // plotted all four.
                Assert.Equal(new string[] { "Quartzdyne Pressure", "Quartzdyne Temperature", "Pretest Volume", "Pump Flow Rate" }, new ArraySegment<string>(StrList, 0, 4));
                Assert.Equal(new int[] { 1, 1, 1, 1 }, iSelected[0]);
                // The import raised no message box.
                Assert.Empty(Ui.Messages);

                // A unit of a kind the five do not name is listed once, in the first pass.
                WMPlotTPR.PanUnitsFolder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Ui.Folder, "units")).FullName;
                // The folder is set before the window opens, so this units file is the one the
                // window reads. Its first entry has a kind of 6, which EDataImportType does not
                // name.
                System.IO.File.WriteAllText(System.IO.Path.Combine(WMPlotTPR.PanUnitsFolder, "UserUnits.txt"), "KPA:KPAA,6\nDEGC:CELCIUS,3\nCC:CC,4\nBBL/D:BBL/DAY,5\n");
                try
                {
                    Ui.When<WMPlotTPR>(w => Ui.Click(w, "BTImport_Click"));
                    iCount = ShowWMPlotTPR(ref File, "ft", out szWell, out szRun, out StrList, out iSelected);
                }
                finally
                {
                    // Cleared in finally, so a failed import still leaves later tests on the
                    // default units.
                    WMPlotTPR.PanUnitsFolder = string.Empty;
                }
                // The count is used as the segment length, so this also checks that exactly four
                // labels came back.
                Assert.Equal(new string[] { "Quartzdyne Pressure", "Quartzdyne Temperature", "Pretest Volume", "Pump Flow Rate" }, new ArraySegment<string>(StrList, 0, iCount));
            });
        }

        [Fact]
        public void ImportDataPackageListsWellsRunsDepthsAndModuleCurves()
        {
            Ui.Run(delegate ()
            {
                string File = TestData.Package("import.dpk");
                string szWell, szRun, szDepth = null;
                string[] StrList, szWells = null;
                int[][] iSelected;

                Ui.When<WMPlotTPR>(delegate (WMPlotTPR w)
                {
                    // The well list is captured before any choice is made.
                    szWells = Items(w.LBWellNames);
                    w.LBWellNames.SelectedIndex = 0;
                    // The second run is chosen. Choosing a run sets its depths, so the depth box
                    // is read only after this.
                    w.LBRunNames.SelectedIndex = 1;
                    szDepth = Get<TextBox>(w, "TBDepth").Text;
                    Ui.Click(w, "BTImport_Click");
                });
                // The "m" depth unit is what makes the window show the run's depth in metres.
                int iCount = ShowWMPlotTPR(ref File, "m", out szWell, out szRun, out StrList, out iSelected);

                Assert.Equal(new string[] { "A-1", "B-2" }, szWells);
                Assert.Equal("A-1", szWell);
                Assert.Equal("Station 2", szRun);
                // MD 1100 ft shown in metres.
                Assert.Equal((1100 / 3.2808333333).ToString(), szDepth);
                Assert.Equal(3, iCount);
                // Package curves keep the "MODULE - NAME" label that LoadCurveList builds, and
                // that label is what comes back to the host.
                Assert.Equal(new string[] { "RMP - Quartzdyne Pressure", "RMP - Quartzdyne Temperature", "RHP - Pretest Volume" }, new ArraySegment<string>(StrList, 0, 3));
                Assert.Equal(new int[] { 1, 1, 1 }, iSelected[0]);
                // Closes the package so that the static DPKPackage does not carry over into other
                // tests.
                new CWMFileManager().CloseLogData();
            });
        }

        [Fact]
        public void FiltersListTheirCurvesAndAllIsPlotOnly()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("filter.las"));
                ComboBox Filter = Get<ComboBox>(Window, "CBFilter");

                // Setting the index rebuilds the curve list straight away, so each assert sees
                // only that filter's curves.
                Filter.SelectedIndex = 2;
                Assert.Equal(new string[] { "Quartzdyne Pressure" }, Items(Window.LBCurveNames));
                Filter.SelectedIndex = 3;
                Assert.Equal(new string[] { "Quartzdyne Temperature" }, Items(Window.LBCurveNames));
                Filter.SelectedIndex = 4;
                Assert.Equal(new string[] { "Pretest Volume", "Pump Flow Rate" }, Items(Window.LBCurveNames));
                Filter.SelectedIndex = 1;
                Assert.Equal(4, Window.LBCurveNames.Items.Count);
                // Filter 5 lists six curves, two more than filter 1. While it is chosen, Import is
                // disabled, so its curves can be plotted but not handed back.
                Filter.SelectedIndex = 5;
                Assert.Equal(6, Window.LBCurveNames.Items.Count);
                Assert.False(Get<Button>(Window, "BTImport").Enabled);
                Window.Dispose();

                // A package's curves also pass the module filter.
                Window = Open(TestData.Package("filter.dpk"));
                Window.LBWellNames.SelectedIndex = 0;
                Window.LBRunNames.SelectedIndex = 0;
                // Module filter 2 keeps a curve only when its module equals that combo item's
                // text. Here only the RHP curve is left.
                Get<ComboBox>(Window, "CBFilter2").SelectedIndex = 2;
                Assert.Equal(new string[] { "RHP - Pretest Volume" }, Items(Window.LBCurveNames));
                // Reset straight away: the index is static, and Open resets it only when the next
                // window opens.
                WMPlotTPR.iListFilter2Type = 0;
                Window.Dispose();
            });
        }

        [Fact]
        public void PlotDrawsTheChosenCurvesInPlottingUnitsAndBands()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("plot.las"));

                Get<ComboBox>(Window, "CBFilter").SelectedIndex = 1;
                // Temperature is selected first. PlotCurves walks the list from top to bottom, so
                // the plot order follows the list, not the order of selection.
                Window.LBCurveNames.SetSelected(Window.LBCurveNames.Items.IndexOf("Quartzdyne Temperature"), true);
                Window.LBCurveNames.SetSelected(Window.LBCurveNames.Items.IndexOf("Quartzdyne Pressure"), true);
                Ui.Click(Window, "BTPlot_Click");

                Assert.Equal(2, GLines.Polylist.Count);
                XLPoly Pressure = (XLPoly)GLines.Polylist[0];
                XLPoly Temperature = (XLPoly)GLines.Polylist[1];
                // kPa plots in psia, deg C in deg F; pressure is the top band.
                Assert.Equal(20000 * 0.145037738, Pressure.dy[0], 6);
                Assert.Equal(212.0, Temperature.dy[0], 6);
                // PlotCurves numbers the bands only for the kinds present. Pressure is kind 0 and
                // becomes band 1, temperature is kind 1 and becomes band 2. There is no volume,
                // rate or other curve, so there are two groups.
                Assert.Equal(1, Pressure.iGroup);
                Assert.Equal(2, Temperature.iGroup);
                Assert.Equal(2, Get<int>(typeof(WMPlotTPR), "iNumberOfPlotGroups"));
                Assert.True(GLines.bIsChart());
                Window.Dispose();
            });
        }

        [Fact]
        public void ChartReadsOutZoomsAndMovesTheMarker()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("explore.las"));
                // The band rectangles come from the chart drawn when the window opened. Index 0 is
                // the pressure band and index 2 the third band.
                Rectangle Pressure = (Rectangle)GLines.Rectlist[0];
                Rectangle Volume = (Rectangle)GLines.Rectlist[2];
                GLines Chart = Get<GLines>(Window, "GLGraph");
                int x = Pressure.Left + Pressure.Width / 3;

                // A move right after a repaint updates no readout, so the mouse moves twice.
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x, Pressure.Top + 20, 0));
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x, Pressure.Top + 20, 0));
                string szTime = Chart.getX(x).ToString();
                // The time readout shows at most eight characters of the chart's x value at that
                // pixel, so the expected text is cut the same way.
                Assert.Equal(szTime.Substring(0, Math.Min(8, szTime.Length)), Get<ToolStripTextBox>(Window, "TBTime").Text);
                Assert.NotEqual(string.Empty, Get<ToolStripTextBox>(Window, "TBValue").Text);

                // A repaint draws the marker again where it was, and the next move erases it there.
                Point Shown = new Point(GLines.iLastRevX, GLines.iLastRevY);
                // The screen colour at the marker's last spot, taken while the marker is drawn
                // there.
                Color Inverted = Ui.ScreenAt(Shown);
                using (Bitmap Image = new Bitmap(800, 600))
                using (Graphics g = Graphics.FromImage(Image))
                    Ui.Call(Window, "panel4_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 800, 600)));
                Assert.Equal(Inverted, Ui.ScreenAt(Shown));
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x + 60, Pressure.Top + 20, 0));
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x + 60, Pressure.Top + 20, 0));
                // After two moves 60 pixels to the right, the old spot no longer shows the marker
                // colour.
                Assert.NotEqual(Inverted, Ui.ScreenAt(Shown));

                // Escape moves the marker to the band's other curve.
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, x, Volume.Top + 20, 0));
                // Records which curve the readout follows in the third band before Escape is
                // pressed.
                int iCurve = Chart.iCurrentLineView;
                Ui.Call(Window, "WMPlotTPR_KeyUp", null, new KeyEventArgs(Keys.Escape));
                Assert.NotEqual(iCurve, Chart.iCurrentLineView);
                Assert.Equal(3, ((XLPoly)GLines.Polylist[Chart.iCurrentLineView]).iGroup);

                // A right-drag zooms into the pressure band with no menu; a right click, even with a
                // slight move, opens the chart's menu, and its UnZoom restores the chart.
                Ui.Call(Window, "panel4_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, Pressure.Left + 10, Pressure.Top + 10, 0));
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.Right, 0, Pressure.Left + 200, Pressure.Bottom - 10, 0));
                Ui.Call(Window, "panel4_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, Pressure.Left + 200, Pressure.Bottom - 10, 0));
                Assert.True(GLines.bZoomed);
                Assert.True(Get<ToolStripButton>(Window, "TBZoomOut").Enabled);
                // The curve has ten points, so a LastPoint below 10 shows that the zoom trimmed
                // the points drawn. After UnZoom it is back at 10.
                Assert.True(((XLPoly)GLines.Polylist[0]).LastPoint < 10);
                ContextMenuStrip Menu = Get<ContextMenuStrip>(Window, "contextMenuStrip1");
                Assert.False(Menu.Visible);
                Ui.Call(Window, "panel4_MouseDown", null, new MouseEventArgs(MouseButtons.Right, 1, Pressure.Left + 10, Pressure.Top + 10, 0));
                // Moves of 2 and 1 pixels are the slight move that still counts as a click and not
                // as a zoom drag.
                Ui.Call(Window, "panel4_MouseMove", null, new MouseEventArgs(MouseButtons.Right, 0, Pressure.Left + 12, Pressure.Top + 11, 0));
                Ui.Call(Window, "panel4_MouseUp", null, new MouseEventArgs(MouseButtons.Right, 1, Pressure.Left + 12, Pressure.Top + 11, 0));
                Assert.True(Menu.Visible);
                // The third item of the chart's menu is UnZoom.
                Menu.Items[2].PerformClick();
                Assert.False(GLines.bZoomed);
                Assert.Equal(10, ((XLPoly)GLines.Polylist[0]).LastPoint);
                Window.Dispose();
            });
        }

        [Fact]
        public void ChartPropertiesOkAppliesAndSavesTheChoices()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("properties.las"));

                Ui.When<ChartProp>(delegate (ChartProp Dialog)
                {
                    Get<Button>(Dialog, "BTPressure1").BackColor = Color.Red;
                    // Line-type index 2 becomes DashStyle.Dash, as the assert below checks.
                    Get<ComboBox>(Dialog, "CBUnknownLType1").SelectedIndex = 2;
                    Get<CheckBox>(Dialog, "CBXVertGrid").Checked = false;
                    Get<NumericUpDown>(Dialog, "UDTemperatureWidth2").Value = 3;
                    Ui.Click(Dialog, "BTOK_Click");
                });
                // The handler above answers the dialog this click opens, so the asserts can read
                // the result as soon as the click returns.
                Ui.Click(Window, "TSPProperty_Click");

                // The new chart reads back what the dialog saved, the dash of other curves too.
                Assert.Equal(Color.Red.ToArgb(), GLines.Plot.PressureColor1.ToArgb());
                Assert.Equal(DashStyle.Dash, GLines.Plot.UnKnownLType1);
                Assert.False(GLines.Plot.bDrawVertGrid);
                Assert.Equal(3, GLines.Plot.TemperatureWidth2);
                // The scale colour, which the dialog did not touch, reads as black.
                Assert.Equal(Color.Black.ToArgb(), GLines.Plot.ScaleColor.ToArgb());
                Assert.True(GLines.bIsChart());
                Window.Dispose();
            });
        }

        [Fact]
        public void PrintedPageCarriesTheChart()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("print.las"));
                Bitmap Page = new Bitmap(850, 1100);
                Graphics g = Graphics.FromImage(Page);

                g.Clear(Color.White);
                // PrintAPage is called directly. It gets a 650 by 900 margin box starting at (100,
                // 100) on an 850 by 1100 page, and no page settings.
                Ui.Call(Get<GLines>(Window, "GLGraph"), "PrintAPage", null, new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                g.Dispose();
                // (5, 5) lies outside the margin box yet shows the chart background, so the whole
                // page is painted and not only the margin box.
                Assert.Equal(GLines.Plot.BackgroundColor.ToArgb(), Page.GetPixel(5, 5).ToArgb());
                // The margin box ends at y = 1000. A point on that edge is no longer white, so the
                // chart reaches the bottom of the box.
                Assert.NotEqual(Color.White.ToArgb(), Page.GetPixel(700, 1000).ToArgb());
                Window.Dispose();
            });
        }

        [Fact]
        public void GridTableListsTheShownPointsAndCopiesASelection()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("grid.las"));

                Ui.Click(Window, "TBGrid_Click");
                ClassGridForm Grid = null;
                // The grid opens as a separate form. It is found among the open forms because the
                // click does not return it.
                foreach (Form Open in Application.OpenForms)
                {
                    if (Open is ClassGridForm)
                        Grid = (ClassGridForm)Open;
                }
                Assert.True(GLines.bGridView);
                Assert.Equal(5, Grid.dataGridView1.ColumnCount);
                Assert.Equal("Time (hours)", Grid.dataGridView1.Columns[0].HeaderText);
                // Ten rows, one for each point of the curves shown, with time given in hours.
                Assert.Equal(10, Grid.dataGridView1.RowCount);
                Grid.dataGridView1.ClearSelection();
                Grid.dataGridView1.Rows[1].Cells[0].Selected = true;
                Grid.dataGridView1.Rows[1].Cells[1].Selected = true;
                Ui.Click(Grid, "BTCopyCB_Click");
                // Only the two selected cells of row 1 are copied: its time of 60 s written in
                // hours (60 / 3600), a tab, then the first curve's second value, ending in CRLF.
                Assert.Equal((60 / 3600.0).ToString() + "\t" + ((XLPoly)GLines.Polylist[0]).dy[1].ToString() + "\r\n", Clipboard.GetText());
                Grid.Close();
                // Closing the grid form clears the flag that says the grid is shown.
                Assert.False(GLines.bGridView);
                Window.Dispose();
            });
        }

        [Fact]
        public void UnitsAssignedAtLoadLetTheCurveImport()
        {
            Ui.Run(delegate ()
            {
                // A LAS file written for this test. PRES has an empty unit field and TEMP has API,
                // and each of the two data rows gives time, pressure and temperature.
                string File = TestData.Las("units.las", new string[] {
                    "ETIM.S     : Elapsed Time",
                    "PRES.      : Quartzdyne Pressure",
                    "TEMP.API   : Quartzdyne Temperature" }, new string[] { "0 3500 200", "1 3501 201" });
                string[] szOffered = null;

                Ui.When<UserSetUnits>(delegate (UserSetUnits Dialog)
                {
                    szOffered = Items(Dialog.LBOtherCurves);
                    // Only the curve with no unit is offered. The handler picks it and presses OK,
                    // and Cancel then leaves the dialog.
                    Dialog.LBOtherCurves.SelectedIndex = 0;
                    Ui.Click(Dialog, "BTOK_Click");
                    Ui.Click(Dialog, "BTCancel_Click");
                });
                WMPlotTPR Window = Open(File);

                Assert.Equal(new string[] { "Quartzdyne Pressure" }, szOffered);
                // The unit chosen in the dialog is stored beside the curve name, and this lookup
                // reads it back.
                Assert.Equal("psia", WMPlotTPR.CurveUnitNames[WMPlotTPR.CurveNames.IndexOf("Quartzdyne Pressure")]);
                // The API curve is refused; without it the import goes through.
                Ui.Click(Window, "BTImport_Click");
                Assert.Equal(new string[] { "Unable to import data...Unknown unit type for Curve." }, Ui.Messages.ToArray());
                Window.LBCurveNames.SetSelected(Window.LBCurveNames.Items.IndexOf("Quartzdyne Temperature"), false);
                Ui.Click(Window, "BTImport_Click");
                // Once every selected curve can be imported, the import runs to the end and clears
                // the running flag.
                Assert.False(WMPlotTPR.bRunningDPKImport);
                Window.Dispose();
            });
        }

        [Fact]
        public void NewFileOpensTheFileChosenInTheDialog()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("first.las"));
                string szSecond = TestData.Package("second.dpk");

                Ui.When<Form>(delegate (Form Dialog)
                {
                    foreach (Control Child in AllControls(Dialog))
                    {
                        // The path goes into the dialog's editable plain ComboBox. Subclasses are
                        // excluded by the exact type check.
                        if (Child is ComboBox && ((ComboBox)Child).DropDownStyle == ComboBoxStyle.DropDown && Child.GetType() == typeof(ComboBox))
                            Child.Text = szSecond;
                    }
                    foreach (Control Child in AllControls(Dialog))
                    {
                        // The "&" mnemonic marker is stripped so that the button's caption
                        // compares as plain "Open".
                        if (Child is Button && Child.Text.Replace("&", "") == "Open")
                            ((Button)Child).PerformClick();
                    }
                }, "DialogForm");
                Ui.Click(Window, "BTNewFile_Click");

                // The new file is a package, so the type switches from LAS, its wells are listed
                // and the title ends with its path.
                Assert.Equal(ImportFileType.DPK, WMPlotTPR._ImportFileType);
                Assert.Equal(new string[] { "A-1", "B-2" }, Items(Window.LBWellNames));
                Assert.EndsWith(szSecond, Window.Text);
                Window.Dispose();
                // Closes the package that opening the new file left open.
                WMPlotTPR.CloseDPK();
            });
        }

        /// <summary>
        /// Every descendant control, depth first, with each parent before its own children.
        /// </summary>
        private static List<Control> AllControls(Control Parent)
        {
            List<Control> Children = new List<Control>();
            foreach (Control Child in Parent.Controls)
            {
                Children.Add(Child);
                Children.AddRange(AllControls(Child));
            }
            return Children;
        }

        [Fact]
        public void ClipboardPreviewShowsTheTextUnderItsHeaders()
        {
            Ui.Run(delegate ()
            {
                string[] szHeaders = new string[3];
                string szCell = null;
                int iRows = 0;

                // Tab-separated clipboard text. Its first line becomes the column headers and each
                // later line becomes a row.
                Clipboard.SetText("Time\tPressure\tTemperature\n0\t3500\t210\n1\t3501\t211\n2\t3502\t212\n");
                Ui.When<ClassGridForm>(delegate (ClassGridForm Grid)
                {
                    for (int i = 0; i < 3; i++)
                        szHeaders[i] = Grid.dataGridView1.Columns[i].HeaderText;
                    iRows = Grid.dataGridView1.RowCount;
                    // Row 2, column 1 holds 3502, the pressure of the third data line. Cells hold
                    // strings.
                    szCell = (string)Grid.dataGridView1.Rows[2].Cells[1].Value;
                    Ui.Click(Grid, "BTClose_Click");
                });
                new CWMFileManager().ShowWMCBData();

                Assert.Equal(new string[] { "Time", "Pressure", "Temperature" }, szHeaders);
                Assert.Equal(3, iRows);
                Assert.Equal("3502", szCell);

                // A wider last row with no newline after it keeps every cell; one line is a header.
                string[][] Cases = { new string[] { "Time\tPressure\tTemperature\n0\t3500\t210\n1\t3501\t211\t9", "2", "9" }, new string[] { "Pressure\t3500", "0", "3500" } };
                // In the first case the second data row has a fourth cell, 9, which lands in
                // column index 3 of row 1. In the second case the single line gives headers only
                // and no rows, and the second header is 3500.
                foreach (string[] Case in Cases)
                {
                    Clipboard.SetText(Case[0]);
                    Ui.When<ClassGridForm>(delegate (ClassGridForm Grid)
                    {
                        iRows = Grid.dataGridView1.RowCount;
                        // With no rows, the value to check comes from the second header instead.
                        szCell = iRows > 0 ? (string)Grid.dataGridView1.Rows[1].Cells[3].Value : Grid.dataGridView1.Columns[1].HeaderText;
                        Ui.Click(Grid, "BTClose_Click");
                    });
                    new CWMFileManager().ShowWMCBData();
                    Assert.Equal(Case[1], iRows.ToString());
                    Assert.Equal(Case[2], szCell);
                }
            });
        }

        [Fact]
        public void AboutBoxShowsBothVersions()
        {
            Ui.Run(delegate ()
            {
                string szSecLib = "1.2", szVersion = "3.4", szShown = null;

                Ui.When<PSAbout>(delegate (PSAbout About)
                {
                    // Both labels are read while the dialog is open and joined with a space.
                    szShown = Get<Label>(About, "LBSecLibVersion").Text + " " + Get<Label>(About, "LBPSVersion").Text;
                    Get<Button>(About, "BTOK").PerformClick();
                });
                // The versions are passed by reference, as the host passes them.
                new CWMFileManager().ShowPSAbout(ref szSecLib, ref szVersion);

                Assert.Equal("1.2 3.4", szShown);
            });
        }

        [Fact]
        public void HelpOpensTheHelpWindowOnThePage()
        {
            Ui.Run(delegate ()
            {
                // A page written to a file for the help window to open.
                string szPage = Ui.WriteFile("help.htm", "<html><body>Help</body></html>");
                bool bShown = false;

                Ui.When<WMHelpForm>(delegate (WMHelpForm Help)
                {
                    bShown = true;
                    Help.Close();
                });
                new CWMFileManager().ShowHTMLHelp(ref szPage, 1);

                // bShown is set only if a help window appeared during the call.
                Assert.True(bShown);
            });
        }

        [Fact]
        public void ClosingThePackageLeavesNoWellsToList()
        {
            Ui.Run(delegate ()
            {
                string File = TestData.Package("close.dpk");
                WMPlotTPR Window = Open(File);
                Assert.Equal(2, Window.LBWellNames.Items.Count);
                Window.Dispose();

                // After CloseLogData no package is open. The constructor does not open one (only
                // InitDPK, called in Open, does), so a new window on the same file lists no wells.
                new CWMFileManager().CloseLogData();
                Window = new WMPlotTPR(ref File);
                Assert.Empty(Window.LBWellNames.Items);
                Window.Dispose();
            });
        }

        [Fact]
        public void ClosingTheWindowSavesTheLastFileAndTheBandSplit()
        {
            Ui.Run(delegate ()
            {
                WMPlotTPR Window = Open(TestData.Station("remember.las"));
                WMPlotTPR.sLastUserFolder = "/data/last.las";
                // Set just before Cancel, so that the values closing saves are known in advance.
                // The band split of 30 comes back as the text "30".
                GLines.CGD.Grp3.G1.dPercent = 30;
                Ui.Click(Window, "BTCancel_Click");
                Window.Dispose();

                // A new settings object reads from storage, so the asserts see what closing the
                // window wrote.
                WMFileManagerSettings Settings = new WMFileManagerSettings();
                Settings.ReadUserData();
                Assert.Equal("/data/last.las", Settings.get_UserSetting("DefaultUserFolder"));
                Assert.Equal("30", Settings.get_UserSetting("CGroup3G1"));
            });
        }
    }
}
