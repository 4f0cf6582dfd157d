using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ObreVel
{
    /// <summary>
    /// The kind of file the import window reads: a data package or a LAS file.
    /// </summary>
    public enum ImportFileType
    {
        DPK,
        LAS
    }

    /// <summary>
    /// The state of a zoom, pan or divider drag with the mouse over the chart. XDown, YDown,
    /// oldXDown, oldYDown, iStartX and iStartY are screen coordinates; ieX and ieY are panel ones.
    /// </summary>
    public struct ZoomData
    {
        public bool bZoomed;
        public bool bPanning;
        public bool mouseDown;
        public bool mouseMoving;
        public bool haveRect;
        public int XDown;
        public int YDown;
        public int oldXDown;
        public int oldYDown;
        public int iStartX;
        public int iStartY;
        public int ieX;
        public int ieY;
    }

    public partial class WMPlotTPR
    {
        // The data package that InitDPK opened; it stays open until CloseDPK.
        private static WM.T1Package DPKPackage = null;

        /// <summary>
        /// Opens the file for the import window. With an empty File the user is asked for one, and
        /// Cancel leaves it empty. A data package is opened through the data-package interface; a
        /// package that cannot be read is reported and leaves none open.
        /// </summary>
        public static void InitDPK(ref string File)
        {
            string szPath = string.Empty;

            if (string.IsNullOrEmpty(File))
                GetWMFilePath(ref File, ref szPath, ref szPath);
            if (string.IsNullOrEmpty(File))
                return;
            if (File.IndexOf(".LAS") > 0 || File.IndexOf(".las") > 0)
                _ImportFileType = ImportFileType.LAS;
            if (File.IndexOf(".DPK") > 0 || File.IndexOf(".dpk") > 0)
                _ImportFileType = ImportFileType.DPK;
            if (_ImportFileType != ImportFileType.DPK)
                return;
            if (Module1.api == null)
                Module1.InitializeApi();
            try
            {
                DPKPackage = Module1.api.OpenPackage(File);
            }
            catch (WM.Exception e)
            {
                DPKPackage = null;
                MessageBox.Show(e.Message, "Wireline Formation Tester");
            }
        }

        public static void CloseDPK()
        {
            DPKPackage = null;
        }

        private int GetWellList(ref string File, ref string[] Wells)
        {
            int iWells = 0;

            if (DPKPackage == null)
                return 0;
            foreach (WM.T1Well Well in DPKPackage.Wells)
                Wells[iWells++] = Well.Name;
            return iWells;
        }

        private int GetWellDataRuns(ref string File, ref string Well, ref string[] RunList)
        {
            int iRuns = 0;
            WM.T1Well PackageWell = FindWell(Well);

            if (PackageWell == null)
                return 0;
            foreach (WM.T1DataRun Run in PackageWell.DataRuns)
                RunList[iRuns++] = Run.Name;
            return iRuns;
        }

        private static WM.T1Well FindWell(string Well)
        {
            if (DPKPackage != null)
            {
                foreach (WM.T1Well PackageWell in DPKPackage.Wells)
                {
                    if (PackageWell.Name == Well)
                        return PackageWell;
                }
            }
            return null;
        }

        /// <summary>
        /// The data run selected in the well and run lists, or null.
        /// </summary>
        private WM.T1DataRun GetSelectedDataRun()
        {
            WM.T1Well Well;

            if (LBWellNames.SelectedIndex < 0 || LBRunNames.SelectedIndex < 0)
                return null;
            Well = FindWell(LBWellNames.SelectedItem.ToString());
            if (Well == null)
                return null;
            foreach (WM.T1DataRun Run in Well.DataRuns)
            {
                if (Run.Name == LBRunNames.SelectedItem.ToString())
                    return Run;
            }
            return null;
        }

        /// <summary>
        /// Lists the curves of the selected run as "MODULE - NAME" under both filters and sets the
        /// run's depths; CurveNames and CurveUnitNames hold every curve of the run. With filter 0
        /// every listed curve is selected and plotted.
        /// </summary>
        private void LoadCurveList()
        {
            string szDepth;
            WM.T1DataRun Run = GetSelectedDataRun();

            LBCurveNames.Items.Clear();
            CurveNames.Clear();
            CurveUnitNames.Clear();
            if (Run == null)
                return;
            szDepth = Run.MD.ToString();
            SetMDDepth(ref szDepth);
            szDepth = Run.TVD.ToString();
            SetTVDDepth(ref szDepth);
            foreach (WM.T1Curve Curve in Run.Curves)
            {
                CurveNames.Add(Curve.Name);
                CurveUnitNames.Add(Curve.Unit);
                if (!IsCurveInFilter(Curve.Name, iListFilterType))
                    continue;
                if (iListFilter2Type != 0 && Curve.Module != CBFilter2.Items[iListFilter2Type].ToString())
                    continue;
                LBCurveNames.Items.Add(Curve.Module + " - " + Curve.Name);
            }
            SelectFilteredCurves();
        }

        /// <summary>
        /// A copy of a package curve's values, with the run's times, from the selected run.
        /// </summary>
        private bool ReadDPKCurve(string Module, string Curve, ref double[] Points, ref double[] dTime)
        {
            WM.T1DataRun Run = GetSelectedDataRun();

            if (Run == null)
                return false;
            foreach (WM.T1Curve RunCurve in Run.Curves)
            {
                if (RunCurve.Module == Module && RunCurve.Name == Curve)
                {
                    Points = (double[])RunCurve.Data.Values.Clone();
                    dTime = Run.Time.Values;
                    return true;
                }
            }
            return false;
        }

        private void BTPlot_Click(object sender, EventArgs e)
        {
            PlotCurves();
        }

        /// <summary>
        /// Reads the selected curves, converts them to plotting units and draws them in bands, top
        /// to bottom: pressure, temperature, volume and rate, other. A curve that cannot be read is
        /// left out; its reader has said why.
        /// </summary>
        public void PlotCurves()
        {
            int i, iKind, iCurveType = 0;
            int[] iBandOfKind = new int[4];
            string Name, Module, Unit, File, szXUnits;
            double[] Points, dTime;
            bool bDepth = false;
            ArrayList Curves = new ArrayList();
            XLPoly Poly;
            Graphics g;

            if (GLGraph == null || LBCurveNames.SelectedIndices.Count == 0)
                return;
            Cursor = Cursors.WaitCursor;
            for (i = 0; i < LBCurveNames.Items.Count; i++)
            {
                if (!LBCurveNames.GetSelected(i))
                    continue;
                // The label is "MODULE - NAME" for a package curve and the name for a LAS one.
                Name = LBCurveNames.Items[i].ToString();
                Module = string.Empty;
                if (Name.IndexOf("- ") > 0)
                {
                    Module = Name.Substring(0, Name.IndexOf("- ") - 1);
                    Name = Name.Substring(Name.IndexOf("- ") + 2);
                }
                Unit = CurveUnitNames[CurveNames.IndexOf(Name)].ToString();
                Points = null;
                dTime = null;
                if (_ImportFileType == ImportFileType.LAS)
                {
                    File = FileName;
                    if (!ReadLASData(ref File, ref Name, ref Points, ref dTime, ref iCurveType, ref bDepth))
                        continue;
                }
                else if (!ReadDPKCurve(Module, Name, ref Points, ref dTime))
                    continue;
                Module1.ConvertToPSUnits(ref Points, ref Unit, Points.Length);
                nLASPoints = Points.Length;

                Poly = new XLPoly();
                Poly.dx = dTime;
                Poly.dy = Points;
                Poly.FirstPoint = 0;
                Poly.LastPoint = Points.Length;
                Poly.szName = Name;
                Poly.iType = GetCurveTypeUnit(Unit);
                switch ((EDataImportType)Poly.iType)
                {
                    case EDataImportType.Pressure:
                        Poly.szUnit = "psia";
                        break;
                    case EDataImportType.Temperature:
                        Poly.szUnit = "deg F";
                        break;
                    case EDataImportType.Volume:
                        Poly.szUnit = "cc";
                        break;
                    case EDataImportType.LASRateC3S:
                        Poly.szUnit = "cc/sec";
                        break;
                    default:
                        Poly.szUnit = Unit.Trim();
                        break;
                }
                iBandOfKind[GetBandKind(Poly.iType)] = 1;
                Curves.Add(Poly);
            }

            // One band for each kind present, numbered from the top.
            iNumberOfPlotGroups = 0;
            for (iKind = 0; iKind < 4; iKind++)
            {
                if (iBandOfKind[iKind] != 0)
                    iBandOfKind[iKind] = ++iNumberOfPlotGroups;
            }
            iNumberOfPlots = Curves.Count;
            szXUnits = bDepth ? "DEPTH" : "Time sec";
            SetXUnits(ref szXUnits);

            GLines.Polylist.Clear();
            foreach (XLPoly Curve in Curves)
            {
                Poly = Curve;
                Poly.XUnits = XUnits;
                Poly.iGroup = iBandOfKind[GetBandKind(Poly.iType)];
                GLines.Polylist.Add(Poly);
            }
            GLines.SetChartDrawn(false);
            g = panel4.CreateGraphics();
            GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, 0, GPlotType.Monitor);
            g.Dispose();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The band of a curve kind: 0 pressure, 1 temperature, 2 volume and rate, 3 other.
        /// </summary>
        private static int GetBandKind(int iCurveType)
        {
            switch ((EDataImportType)iCurveType)
            {
                case EDataImportType.Pressure:
                    return 0;
                case EDataImportType.Temperature:
                    return 1;
                case EDataImportType.Volume:
                case EDataImportType.LASRateC3S:
                    return 2;
            }
            return 3;
        }
    }
}
