/*
 * Checks the rules behind LAS import and charting through static state the program shares between
 * calls. The LAS tests pass ref arguments to ClassLAS.initLAS, which fills the well name, curve
 * list and counts, and then to GetLASCurve or WMPlotTPR.ReadLASData, which fill the value and time
 * arrays; messages for the user are read back from Ui.Messages. The units tests load the table
 * with Module1.LoadUserUnits before classifying or converting. The chart tests build a
 * GLinesProbe, whose Draw fills the static GLines.Polylist and draws it, then drive zoom, pan,
 * divider and marker calls and read their results from GLines static fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObreVel;
using Xunit;

namespace WMFileManager.Tests
{
    /// <summary>
    /// The rules the imports and the chart rest on: LAS parsing and its errors, units and conversions, axis
    /// rounding, the settings file and the chart's zoom, pan, divider and marker state.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Reads one station file's header and two of its curves, then three built files that
        /// differ in time format, spacing and wrapping, and expects no message from any of them.
        /// </summary>
        [Fact]
        public void LasHeaderCurvesAndValuesAreRead()
        {
            Ui.Run(delegate ()
            {
                string File = TestData.Station("read.las");
                string szWell = null;
                // CurveList and CurveUnitNames are checked at the same index, so the two lists
                // line up by curve position.
                string[] CurveList = new string[200];
                int iCurves = 0, iPoints = 0, iType = 0;
                double[] Points = null, dTime = null;
                ClassLAS Las = new ClassLAS();

                // CurveUnitNames is static and initLAS fills it, so it is cleared first; otherwise
                // index 1 could hold a unit left by an earlier read.
                WMPlotTPR.CurveUnitNames.Clear();
                Assert.True(Las.initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));
                Assert.Equal("A-1", szWell);
                Assert.Equal(6, iCurves);
                Assert.Equal(10, iPoints);
                Assert.Equal("Quartzdyne Pressure", CurveList[1]);
                Assert.Equal("KPA", WMPlotTPR.CurveUnitNames[1]);

                // The reader that counted the header reads one curve, then another.
                string szCurve = "Quartzdyne Pressure";
                // The curve is found by the name in szCurve, and Points and dTime come back as
                // parallel arrays, so index 3 of each is the same row.
                Assert.True(Las.GetLASCurve(ref File, ref szCurve, ref Points, ref dTime, ref iType));
                Assert.Equal(20300, Points[3]);
                Assert.Equal(180, dTime[3]);
                szCurve = "Quartzdyne Temperature";
                Assert.True(Las.GetLASCurve(ref File, ref szCurve, ref Points, ref dTime, ref iType));
                Assert.Equal(103, Points[3]);
                // The calls that follow look the pressure curve up by this name.
                szCurve = "Quartzdyne Pressure";

                // A clock time in the time column is read as seconds, in a comma-decimal culture too.
                File = TestData.Las("clock.las", new string[] { "TIME.HMS      : Time", "PRES.PSI      : Quartzdyne Pressure" }, new string[] { "01:30:15.5 3500", "01:30:16.5 3501" });
                // The thread's culture is saved so the finally block can restore it; otherwise
                // later tests would parse under de-DE.
                System.Globalization.CultureInfo Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE writes decimals with a comma, so ".5" in the data would fail or misparse
                // if the reader followed the thread culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Assert.True(new ClassLAS().initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));
                    Assert.True(new ClassLAS().GetLASCurve(ref File, ref szCurve, ref Points, ref dTime, ref iType));
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
                }
                Assert.Equal(new double[] { 5415.5, 5416.5 }, dTime);
                Assert.Equal(new double[] { 3500, 3501 }, Points);

                // Compact curve lines, and a wrapped file with nothing after its "~A" marker.
                File = TestData.Las("compact.las", new string[] { "TIME.S : Time", "PRES.PSI : Quartzdyne Pressure" }, new string[] { "0 3500", "1 3501" });
                Assert.True(new ClassLAS().initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));
                Assert.True(new ClassLAS().GetLASCurve(ref File, ref szCurve, ref Points, ref dTime, ref iType));
                Assert.Equal(new double[] { 3500, 3501 }, Points);
                // The header's NO flag becomes YES, and each value then sits on its own line, so
                // 0, 3500, 1, 3501, 2, 3502 are read as three rows of time and pressure.
                File = Ui.WriteFile("wrapped.las", TestData.Header.Replace("  NO :", " YES :") + " TIME.S        : Time\n PRES.PSI      : Quartzdyne Pressure\n~A\n0\n3500\n1\n3501\n2\n3502\n");
                Assert.True(new ClassLAS().initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));
                Assert.True(new ClassLAS().GetLASCurve(ref File, ref szCurve, ref Points, ref dTime, ref iType));
                // The last row of the wrapped data gives time 2 and pressure 3502.
                Assert.Equal(2, dTime[dTime.Length - 1]);
                Assert.Equal(3502, Points[Points.Length - 1]);
                Assert.Empty(Ui.Messages);
            });
        }

        /// <summary>
        /// A missing file fails initLAS. A file with only a pressure curve passes the header read,
        /// but ReadLASData refuses it. A depth-indexed file is plotted but refused by the import
        /// button.
        /// </summary>
        [Fact]
        public void LasFilesWithoutTimeAreRefused()
        {
            Ui.Run(delegate ()
            {
                string szWell = null, szCurve = "Quartzdyne Pressure";
                string[] CurveList = new string[200];
                int iCurves = 0, iPoints = 0, iType = 0;
                double[] Points = null, dTime = null;
                bool bDepth = false;

                string File = System.IO.Path.Combine(Ui.Folder, "missing.las");
                Assert.False(new ClassLAS().initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));

                File = TestData.Las("notime.las", new string[] { "PRES.PSI      : Quartzdyne Pressure" }, new string[] { "3500", "3501" });
                Assert.True(new ClassLAS().initLAS(ref File, ref szWell, ref CurveList, ref iCurves, ref iPoints));
                // bDepth is an out flag from ReadLASData; it is not checked here.
                Assert.False(WMPlotTPR.ReadLASData(ref File, ref szCurve, ref Points, ref dTime, ref iType, ref bDepth));
                Assert.Equal("Selected LAS file has no time data... invalid", Ui.Messages[Ui.Messages.Count - 1]);

                // A depth-indexed file plots against depth but does not import.
                File = TestData.Las("depth.las", new string[] { "DEPT.FT       : Depth", "PRES.PSI      : Quartzdyne Pressure" }, new string[] { "8000 3500", "8001 3501" });
                // The depth column becomes the x values of the first curve, and getX one pixel
                // inside the band's left edge gives 8000, the first depth, so the x axis starts at
                // the data.
                WMPlotTPR Window = JobTests.Open(File);
                Assert.Equal(new double[] { 8000, 8001 }, ((XLPoly)GLines.Polylist[0]).dx);
                Assert.Equal(8000, JobTests.Get<GLines>(Window, "GLGraph").getX(((Rectangle)GLines.Rectlist[0]).Left + 1));
                Ui.Click(Window, "BTImport_Click");
                Assert.Equal("Unable to import data...Selected LAS file has no time values.", Ui.Messages[Ui.Messages.Count - 1]);
                // The flag still reads true after the refused import.
                Assert.True(WMPlotTPR.bRunningDPKImport);
            });
        }

        /// <summary>
        /// Loading the units twice must not duplicate them, and each loaded unit has exactly one
        /// class entry beside it.
        /// </summary>
        [Fact]
        public void UnitsFileClassesTheDialogsUnitsOnce()
        {
            Ui.Run(delegate ()
            {
                // With PanUnitsFolder empty a units table loads; the dialog checks below need it
                // to be non-empty.
                WMPlotTPR.PanUnitsFolder = string.Empty;
                Module1.LoadUserUnits();
                int iUnits = WMPlotTPR.UserUnits.Count;
                Module1.LoadUserUnits();
                Assert.Equal(iUnits, WMPlotTPR.UserUnits.Count);
                Assert.Equal(iUnits, WMPlotTPR.UserUnitClass.Count);

                // Each unit name maps to its import type, and a name with no class, such as API,
                // falls back to Other.
                Assert.Equal((int)EDataImportType.Pressure, WMPlotTPR.GetCurveTypeUnit("kPag"));
                Assert.Equal((int)EDataImportType.Temperature, WMPlotTPR.GetCurveTypeUnit("Degrees R"));
                Assert.Equal((int)EDataImportType.Volume, WMPlotTPR.GetCurveTypeUnit("Gallons"));
                Assert.Equal((int)EDataImportType.LASRateC3S, WMPlotTPR.GetCurveTypeUnit("MMscf / day"));
                Assert.Equal((int)EDataImportType.Other, WMPlotTPR.GetCurveTypeUnit("API"));
                // Every unit the Assign Units dialog offers is known.
                UserSetUnits Dialog = new UserSetUnits();
                foreach (string szBox in new string[] { "CBPressure", "CBTemperature", "CBVolume", "CBLiqRate" })
                {
                    foreach (object Unit in ((ComboBox)Ui.Field(Dialog, szBox)).Items)
                    {
                        // Blank combo entries are skipped because they name no unit.
                        if (Unit.ToString().Length > 0)
                            Assert.NotEqual((int)EDataImportType.Other, WMPlotTPR.GetCurveTypeUnit(Unit.ToString()));
                    }
                }
                Dialog.Dispose();

                // With no units file every curve counts as Other.
                WMPlotTPR.PanUnitsFolder = Ui.Folder;
                Module1.LoadUserUnits();
                Assert.Empty(WMPlotTPR.UserUnits);
                Assert.Equal((int)EDataImportType.Other, WMPlotTPR.GetCurveTypeUnit("psia"));
                // The units table is static, so it is reloaded from the default folder for the
                // tests that follow.
                WMPlotTPR.PanUnitsFolder = string.Empty;
                Module1.LoadUserUnits();
            });
        }

        /// <summary>
        /// Worked cases: 1000 kPa × 0.145037738 gives 145.037738 psi, and 100 deg C gives 212 and
        /// 273.15 K gives 32 in Fahrenheit. psig 0 adds 14.7 to give absolute pressure. One barrel
        /// is 158987.294928 cm3, so 1 bbl/day is that value over 86400 s, or 1.840130728. 1 m3/day
        /// is 1,000,000 / 86,400 = 11.574074074, and 1 m3/h is 1,000,000 / 3,600 = 277.777777778.
        /// psia and API pass through unchanged.
        /// </summary>
        [Theory]
        [InlineData("kPa", 1000, 145.037738)]
        [InlineData("deg C", 100, 212)]
        [InlineData("Kelvin", 273.15, 32)]
        [InlineData("bar", 1, 14.503773801)]
        [InlineData("psig", 0, 14.7)]
        [InlineData("bbl / day", 1, 1.840130728)]
        [InlineData("m3 / day", 1, 11.574074074)]
        [InlineData("M3/DIA", 1, 11.574074074)]
        [InlineData("m3 / h", 1, 277.777777778)]
        [InlineData("M3[VN]/H", 1, 277.777777778)]
        [InlineData("M3/DIA(20C)", 1, 11.574074074)]
        [InlineData("Barrels", 1, 158987.294928)]
        [InlineData("psia", 3500, 3500)]
        [InlineData("API", 50, 50)]
        public void UnitsConvertToPlottingUnits(string szUnit, double dValue, double dPlotted)
        {
            Ui.Run(delegate ()
            {
                double[] dPoints = new double[] { dValue };

                // The conversion runs against the loaded units table, so each case loads it first.
                Module1.LoadUserUnits();
                Module1.ConvertToPSUnits(ref dPoints, ref szUnit, 1);
                // Matches to six decimal places, enough for the rounded factors above.
                Assert.Equal(dPlotted, dPoints[0], 6);
            });
        }

        [Fact]
        public void AxisValuesRoundToReadableSteps()
        {
            // 123 within a 1000 range rounds down to 100.
            Assert.Equal(100, Module1.RoundAxisMinimum(123, 1000));
            // The third argument picks the direction: 0 takes 123 down to the tick at 120, and 1
            // takes it up to 130.
            Assert.Equal(120, Module1.RoundToTick(123, 10, 0, 0));
            Assert.Equal(130, Module1.RoundToTick(123, 10, 1, 0));
            Assert.Equal(0.5, Module1.RoundBlockSize(0.37, 1), 9);
            Assert.Equal(35, Module1.RoundBlockSize(33, 100));
            // fmod keeps the sign of the dividend: 37 leaves 7 and rounds up to 40.
            Assert.Equal(40, Module1.RoundBlockSize(37, 100));
            // With a larger range the steps coarsen: 90 becomes 100 within a 500 range, and 450
            // becomes 500 within a 3000 range.
            Assert.Equal(100, Module1.RoundBlockSize(90, 500));
            Assert.Equal(500, Module1.RoundBlockSize(450, 3000));
        }

        [Fact]
        public void SettingsSurviveASaveAndARead()
        {
            Ui.Run(delegate ()
            {
                WMFileManagerSettings Settings = new WMFileManagerSettings();
                // The settings file is removed first, so the first read starts with no saved value
                // and FontName reads null.
                System.IO.File.Delete(System.IO.Path.Combine(Ui.Folder, "ChartProp.dat"));
                Settings.ReadUserData();
                Assert.Null(Settings.get_UserSetting("FontName"));

                Settings.set_UserSetting("FontName", "Arial");
                Settings.SaveUserData();
                // A fresh instance reads the value back, showing that it came from the saved file
                // and not from memory.
                Settings = new WMFileManagerSettings();
                Settings.ReadUserData();
                Assert.Equal("Arial", Settings.get_UserSetting("FontName"));
            });
        }

        /// <summary>
        /// A chart of two bands drawn on a bitmap: pressure curves A (with nulls) and B on top,
        /// temperature C below, ten points a minute apart.
        /// </summary>
        private class GLinesProbe
        {
            /// <summary>
            /// The chart under test; its bands, bounds and curve list are GLines statics, which the
            /// tests read directly.
            /// </summary>
            internal readonly GLines Chart;
            /// <summary>
            /// Drawing surface on Image, passed to every GLines call that draws.
            /// </summary>
            internal readonly Graphics g;
            // Held, or the GC frees the bitmap under the Graphics that draws on it.
            internal readonly Bitmap Image = new Bitmap(600, 400);

            internal GLinesProbe()
            {
                Chart = new GLines();
                g = Graphics.FromImage(Image);
            }

            /// <summary>
            /// Time runs 0 to 540 seconds. A holds 100 + i, B 200 + i and C 50 + i, and A's points
            /// 0, 1 and 5 hold -999.25, the LAS null value. Groups 1 and 2 put A and B in the top
            /// band and C in the lower one.
            /// </summary>
            internal GLinesProbe Draw()
            {
                double[] dx = new double[10], a = new double[10], b = new double[10], c = new double[10];
                for (int i = 0; i < 10; i++)
                {
                    dx[i] = i * 60;
                    a[i] = 100 + i;
                    b[i] = 200 + i;
                    c[i] = 50 + i;
                }
                a[0] = a[1] = a[5] = -999.25;
                Add("A", a, dx, 1, EDataImportType.Pressure);
                Add("B", b, dx, 1, EDataImportType.Pressure);
                Add("C", c, dx, 2, EDataImportType.Temperature);
                // The drawn flag is static, so it is cleared before this probe's draw rather than
                // left set by an earlier chart.
                GLines.SetChartDrawn(false);
                // A fourth argument of 0 draws with no compress; a later test passes 10.
                Chart.ReDrawObjects(g, 600, 400, 0, GPlotType.Monitor);
                return this;
            }

            private static void Add(string szName, double[] dy, double[] dx, int iGroup, EDataImportType Type)
            {
                XLPoly Poly = new XLPoly();
                Poly.szName = szName;
                Poly.szUnit = "psia";
                Poly.dx = dx;
                Poly.dy = dy;
                // LastPoint is one past the last shown point, so the array's length shows every
                // point.
                Poly.LastPoint = dy.Length;
                Poly.iGroup = iGroup;
                Poly.iType = (int)Type;
                Poly.XUnits = "Time sec";
                GLines.Polylist.Add(Poly);
            }

            /// <summary>
            /// Band 0 is the top band and band 1 the lower one, in the order the groups are drawn.
            /// </summary>
            internal Rectangle Band(int i)
            {
                return (Rectangle)GLines.Rectlist[i];
            }
        }

        /// <summary>
        /// A 3 × 3 pixel rectangle and one that reaches into the lower band are both refused and
        /// leave the bounds alone. A valid drag zooms every curve to the same points, a pan clamps
        /// at the data's end and keeps the width, and unzoom restores all points.
        /// </summary>
        [Fact]
        public void ZoomNeedsARectangleOnOneBandAndPanStaysInTheData()
        {
            Ui.Run(delegate ()
            {
                GLinesProbe Probe = new GLinesProbe().Draw();
                Rectangle Top = Probe.Band(0);
                double dHigh = GLines.dG1High;

                Assert.False(Probe.Chart.ZoomWindow(Probe.g, 600, 400, Top.Left + 10, Top.Top + 10, Top.Left + 13, Top.Top + 13));
                Assert.False(Probe.Chart.ZoomWindow(Probe.g, 600, 400, Top.Left + 10, Top.Top + 10, Top.Left + 200, Probe.Band(1).Top + 20));
                Assert.False(GLines.bZoomed);
                Assert.Equal(dHigh, GLines.dG1High);

                // The band is chosen from the y pixel, and getMarkerY reads that pixel's value,
                // which the zoom's top must then match.
                Probe.Chart.SetGroupNumber(Probe.g, Top.Top + 10, 600, 400);
                double dTopValue = Probe.Chart.getMarkerY(Top.Top + 10);
                // The zoom shows the points drawn nearest its edges; with a Left of -2 the marker's X
                // is where its point is drawn.
                Probe.Chart.ShowRevPoint(3, 3, -2, 0, 600, 400);
                // Three pixels right of point 3, so the drag edge is nearest point 3; X2 does the
                // same for point 6.
                int X1 = GLines.iLastRevX + 3;
                Probe.Chart.ShowRevPoint(6, 6, -2, 0, 600, 400);
                int X2 = GLines.iLastRevX + 3;
                // An index of -1 takes the marker off before zooming.
                Probe.Chart.ShowRevPoint(-1, -1, -2, 0, 600, 400);
                Assert.True(Probe.Chart.ZoomWindow(Probe.g, 600, 400, X1, Top.Top + 10, X2, Top.Bottom - 10));
                // C in the lower band is narrowed too, because the bands share the x range.
                XLPoly Poly = (XLPoly)GLines.Polylist[2];
                Assert.Equal(3, Poly.FirstPoint);
                // Points 3 to 6 are shown, so LastPoint is 7, one past the last, and the width is
                // 4 points.
                Assert.Equal(7, Poly.LastPoint);
                Assert.True(GLines.dG1High < dHigh);
                Assert.Equal(dTopValue, GLines.dG1High, 6);
                int iPoints = Poly.LastPoint - Poly.FirstPoint;

                // An x shift of 10000 overshoots the data, so the window stops with LastPoint at
                // 10 and still spans 4 points.
                Probe.Chart.Pan(Probe.g, 600, 400, 10000, 0);
                Poly = (XLPoly)GLines.Polylist[0];
                Assert.Equal(10, Poly.LastPoint);
                Assert.Equal(iPoints, Poly.LastPoint - Poly.FirstPoint);
                double dLow = GLines.dG1Low;
                // A y shift of -40 raises the top band's low bound.
                Probe.Chart.Pan(Probe.g, 600, 400, 0, -40);
                Assert.True(GLines.dG1Low > dLow);

                Probe.Chart.UnZoomWindow(Probe.g, 600, 400);
                Poly = (XLPoly)GLines.Polylist[1];
                Assert.Equal(0, Poly.FirstPoint);
                Assert.Equal(10, Poly.LastPoint);
                Assert.False(GLines.bZoomed);
            });
        }

        [Fact]
        public void DividerDragMovesShareBetweenNeighbours()
        {
            Ui.Run(delegate ()
            {
                // MoveBarlist[0] is the divider's pixel y. G2 holds the top band's percent and G1
                // the lower band's percent.
                GLinesProbe Probe = new GLinesProbe().Draw();
                double dTop = GLines.CGD.Grp2.G2.dPercent, dBottom = GLines.CGD.Grp2.G1.dPercent;
                int iDivider = (int)GLines.MoveBarlist[0];

                // A press 20 pixels above the divider misses it, so nothing moves.
                Assert.False(Probe.Chart.CheckBarMove(Probe.g, iDivider - 20, iDivider, 600, 400));
                // Dragging 40 pixels down moves 10 percent from the lower band to the top band,
                // and the divider is redrawn within one pixel of the drag's end.
                Assert.True(Probe.Chart.CheckBarMove(Probe.g, iDivider, iDivider + 40, 600, 400));
                Assert.Equal(dTop + 10, GLines.CGD.Grp2.G2.dPercent, 6);
                Assert.Equal(dBottom - 10, GLines.CGD.Grp2.G1.dPercent, 6);
                Assert.InRange((int)GLines.MoveBarlist[0], iDivider + 39, iDivider + 41);

                // The lower band keeps its minimum share.
                iDivider = (int)GLines.MoveBarlist[0];
                // Dragging to the last pixel row leaves the lower band its 5 percent minimum, and
                // the top band takes the rest, so the sum is kept.
                Assert.True(Probe.Chart.CheckBarMove(Probe.g, iDivider, 399, 600, 400));
                Assert.Equal(5, GLines.CGD.Grp2.G1.dPercent, 6);
                Assert.Equal(dTop + dBottom - 5, GLines.CGD.Grp2.G2.dPercent, 6);
                // Percentages are static, so they are put back for later tests.
                GLines.CGD.Grp2.G2.dPercent = dTop;
                GLines.CGD.Grp2.G1.dPercent = dBottom;
            });
        }

        [Fact]
        public void StepsMarkerAndNullsOfTheChart()
        {
            Ui.Run(delegate ()
            {
                GLinesProbe Probe = new GLinesProbe().Draw();
                Rectangle Top = Probe.Band(0);

                // Leading nulls take the first value; a later null stays out of the range.
                XLPoly A = (XLPoly)GLines.Polylist[0];
                // Leading nulls at indexes 0 and 1 take the first real value, 100 + 2 = 102, and
                // the array is changed in place.
                Assert.Equal(102, A.dy[0]);
                // The null at index 5 stays out of the range, so the low bound does not drop to
                // -999.25.
                Assert.True(GLines.dG1Low > 0);

                // Compress widens each band by 10 percent, and a redraw keeps it.
                double dRange = GLines.dG1High - GLines.dG1Low;
                Probe.Chart.ReDrawObjects(Probe.g, 600, 400, 10, GPlotType.Monitor);
                Probe.Chart.ReDrawObjects(Probe.g, 600, 400, 0, GPlotType.Monitor);
                Assert.Equal(dRange * 1.1, GLines.dG1High - GLines.dG1Low, 6);

                // A click picks the nearest curve of its band; Escape's next curve wraps in the band.
                Probe.Chart.MouseDown(Probe.g, Top.Left + 200, Top.Top + 5, 0, 0, 600, 400);
                Assert.Equal(1, Probe.Chart.iCurrentLineView);
                Probe.Chart.MouseDown(Probe.g, Top.Left + 200, Top.Bottom - 5, 0, 0, 600, 400);
                Assert.Equal(0, Probe.Chart.iCurrentLineView);
                Probe.Chart.SetNextLineMarker();
                Assert.Equal(1, Probe.Chart.iCurrentLineView);
                Probe.Chart.SetNextLineMarker();
                Assert.Equal(0, Probe.Chart.iCurrentLineView);
            });
        }

        [Fact]
        public void MarkerSitsOnItsPointAndGoesBeforeItsCurveOrBandChanges()
        {
            Ui.Run(delegate ()
            {
                GLinesProbe Probe = new GLinesProbe();
                // Set before Draw so the temperature curve C is drawn red and its pixels stand out
                // from the background.
                GLines.Plot.TemperatureColor1 = Color.Red;
                Probe.Draw();
                Rectangle Top = Probe.Band(0), Bottom = Probe.Band(1);
                bool bOnCurve = false;

                // A Left of -2 and a Top of -4 put the marker's centre on its point's pixel, which
                // the drawn curve passes through.
                Probe.Chart.SetGroupNumber(Probe.g, Bottom.Top + 20, 600, 400);
                // ShowRevPoint returns the index it shows, here 4.
                Assert.Equal(4, Probe.Chart.ShowRevPoint(4, 4, -2, -4, 600, 400));
                // A 3 × 3 neighbourhood allows one pixel of rounding between the marker's centre
                // and the drawn line.
                for (int x = -1; x <= 1; x++)
                    for (int y = -1; y <= 1; y++)
                        bOnCurve |= Probe.Image.GetPixel(GLines.iLastRevX + x, GLines.iLastRevY + y).ToArgb() == Color.Red.ToArgb();
                Assert.True(bOnCurve);

                // The shown marker is XORed away where it was drawn when Escape takes the next
                // curve and when the mouse enters another band.
                Probe.Chart.SetGroupNumber(Probe.g, Top.Top + 20, 600, 400);
                Probe.Chart.ShowRevPoint(6, 6, 100, 100, 600, 400);
                Point Shown = new Point(GLines.iLastRevX, GLines.iLastRevY);
                // The colour at the shown marker, compared after each change to see that it was
                // XORed away.
                Color Inverted = Ui.ScreenAt(Shown);
                Probe.Chart.SetNextLineMarker();
                Probe.Chart.ShowRevPoint(6, 6, 100, 100, 600, 400);
                Assert.NotEqual(Inverted, Ui.ScreenAt(Shown));
                Shown = new Point(GLines.iLastRevX, GLines.iLastRevY);
                Inverted = Ui.ScreenAt(Shown);
                Probe.Chart.SetGroupNumber(Probe.g, Bottom.Top + 20, 600, 400);
                // Entering the other band drops the marker, and a -1 index returns -1 with none
                // shown.
                Assert.Equal(-1, Probe.Chart.ShowRevPoint(-1, -1, 100, 100, 600, 400));
                Assert.NotEqual(Inverted, Ui.ScreenAt(Shown));
            });
        }
    }
}
