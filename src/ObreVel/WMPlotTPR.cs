/*
 * Lets the user pick a well, a data run and curves from a DPK or LAS file, previews the chosen
 * curves as a chart on panel4, and checks the selected curves' units before the Import button
 * hides the form. ShowFileList fills the three lists. For LAS it uses the LAS reader directly; for
 * DPK it goes through the well, run and curve loaders. The filter combo then decides which curve
 * names are listed and whether they are plotted at once. Mouse, toolbar and key handlers drive
 * zoom, pan, marker and readouts by calling GLGraph with panel4's size less the toolbar height and
 * the panel's screen offset. Much of the state is static and shared: import type, filter indices,
 * parallel curve name and unit lists, selection flags and last marker indices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObreVel
{
    public partial class WMPlotTPR: Form
    {
        /// <summary>
        /// Fixes the length of iSelected at 256. LBCurveNames_SelectedIndexChanged writes one flag
        /// per listed curve, so the curve list must stay within 256 entries.
        /// </summary>
        static int STRINGSIZE = 256;
        /// <summary>
        /// Holds the CBFilter index, 0 to 5, as read by IsCurveInFilter. A value of 0 makes the
        /// listed curves be selected and plotted at once; 5 turns the Import button off.
        /// </summary>
        public static int iListFilterType;
        /// <summary>
        /// The expand and compress buttons act on an unzoomed chart only when both of these counts
        /// equal 1.
        /// </summary>
        static int iNumberOfPlotGroups = 0,
        iNumberOfPlots = 0;
        public static int TSBHeight;
        /// <summary>
        /// Holds the CBFilter2 index. For DPK files a nonzero value replots after the curve list
        /// reloads.
        /// </summary>
        public static int iListFilter2Type;
        private int FormHeight;
        private int LB1Height;
        /// <summary>
        /// Starts as DPK. GetWMFilePath sets it from the chosen file's extension, and ShowFileList
        /// and the list handlers branch on it.
        /// </summary>
        public static ImportFileType _ImportFileType = ImportFileType.DPK;
        public static int nLASPoints = 0;
        /// <summary>
        /// Set to this form in ChangeProperties before ChartProp opens, so GetParent returns null
        /// until the properties dialog has been opened once.
        /// </summary>
        private static WMPlotTPR WMParent;
        /// <summary>
        /// Chart object for panel4. It is created in ShowFileList and ChangeProperties and disposed
        /// on close, cancel, import and new file; the size and paint handlers return early while it
        /// is null.
        /// </summary>
        private GLines GLGraph;
        private RubberBandRects Rubberband;
        public ClassGridForm XLGrid;
        /// <summary>
        /// Drag state shared by the mouse handlers. XDown and YDown hold the press point in screen
        /// coordinates, oldXDown and oldYDown the last band corner, and ieY the panel Y used for
        /// bar dragging, which is -1 when no drag is under way.
        /// </summary>
        private ZoomData ZoomedWin;
        /// <summary>
        /// Last marker position, with -1 for none. The paint and resize handlers redraw the marker
        /// from these two values.
        /// </summary>
        public static int lLastMarkerXIndex = -1;
        public static int lLastMarkerYIndex = -1;
        /// <summary>
        /// Set true at the end of ShowFileList and cleared when the form closes, is cancelled or
        /// imports.
        /// </summary>
        public static bool bRunningDPKImport = false;
        public static bool btryset = false;
        /// <summary>
        /// Set by panel4_Paint and TBGrid_Click. The next no-button mouse move clears it and skips
        /// one marker and readout update.
        /// </summary>
        public static bool bOne = false;
        /// <summary>
        /// Chooses which side of "- " in a listed curve name BTImport_Click keeps as the curve
        /// name.
        /// </summary>
        public static bool bRESTool = false;
        public static string WellName = string.Empty;
        public static string DataRunName = string.Empty;
        public static string FileName = string.Empty;
        public static string UserDepthUnits = string.Empty;
        /// <summary>
        /// One flag per position in LBCurveNames, with 1 meaning selected. The list is sorted, so
        /// these indices follow list order, not CurveNames order.
        /// </summary>
        public static sbyte[] iSelected = new sbyte[STRINGSIZE];
        /// <summary>
        /// CurveNames and CurveUnitNames are matched by index: entry i of one belongs to entry i of
        /// the other.
        /// </summary>
        public static ArrayList CurveNames = new ArrayList();
        public static ArrayList CurveUnitNames = new ArrayList();
        /// <summary>
        /// ShowFileList resets this and XUnits to a single space before loading a file.
        /// </summary>
        static string Units = "PSI";
        /// <summary>
        /// Depth strings kept to at most two decimals by their setters; a single space stands for
        /// no depth.
        /// </summary>
        static string sTVDDepth = string.Empty;
        static string sMDDepth = string.Empty;
        /// <summary>
        /// BTImport_Click refuses to import when this contains the upper-case text DEPTH.
        /// </summary>
        static string XUnits = "Time msec";
        /// <summary>
        /// Read from the "DefaultUserFolder" setting when empty, replaced by the full path of each
        /// chosen file, and written back by SaveFileSettings.
        /// </summary>
        public static string sLastUserFolder = string.Empty;
        /// <summary>
        /// Entries have the form TOKEN:unit and are matched by index to UserUnitClass, which gives
        /// each entry's curve type as an integer.
        /// </summary>
        public static ArrayList UserUnits = new ArrayList();
        public static ArrayList UserUnitClass = new ArrayList();
        /// <summary>
        /// Set from the path arguments of GetWMFilePath when they are non-empty; F1 help builds its
        /// file path from PanRunTimeFolder.
        /// </summary>
        public static string PanUnitsFolder = string.Empty,
        PanRunTimeFolder = string.Empty;

                     
        #region Windows generated stuff
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        /// <summary>
        /// Holds the well, run and curve lists, their labels, the filters, the depth controls and
        /// the New File button; ChangeWidthView and ChangeHeightView place all of them.
        /// </summary>
        private Panel PNLData;
        private Button BTPlot;
        private Button BTCancel;
        private Button BTImport;
        private Button BTNewFile;
        private Splitter splitter1;
        /// <summary>
        /// Multi-select and sorted, so a list position does not match a CurveNames index.
        /// </summary>
        internal ListBox LBCurveNames;
        internal ListBox LBRunNames;
        internal ListBox LBWellNames;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label LBDepth;
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem printHardcopyToolStripMenuItem;
        private ToolStripMenuItem changePropertiesStripMenuItem;
        private BindingSource bindingSource1;
        private ToolStripMenuItem unZoomWindowToolStripMenuItem;
        private TextBox TBDepth;
        private ToolStrip toolStrip1;

        private ToolStripButton TSBPlot;
        private ToolStripButton TSPProperty;
        private ToolStripButton TBZoomOut;
        private ToolStripButton TBPanLeft;
        private ToolStripButton TBPanRight;
        private ToolStripButton TBPanUp;
        private ToolStripButton TBPanDown;
        private ToolStripButton TBCompressChart;
        private ToolStripButton TBExpandChart;
        private ToolStripLabel LBTime;
        private ToolStripLabel LBValue;
        private ToolStripLabel LBCross;
        private ToolStripTextBox TBTime;
        private ToolStripTextBox TBValue;
        private ToolStripTextBox TBCross;
        private ToolStripButton TBGrid;
        /// <summary>
        /// Both depth radio buttons share RBMD_CheckedChanged.
        /// </summary>
        RadioButton RBMD;
        RadioButton RBTVD;
        private Button BTUnits;
        /// <summary>
        /// Hidden in the constructor and again after New File.
        /// </summary>
        protected internal ComboBox CBFilter2;
        protected internal ComboBox CBFilter;
        #endregion

        /// <summary>
        /// Runs the setup in order: build the controls, reset the zoom flags, choose filter 0, load
        /// user units, fill the lists from File, plot if filter 0 listed curves, then size the
        /// lists. bFailed becomes true only after every step completes. If any step throws, the
        /// finally block disposes the form and the exception goes on to the caller.
        /// </summary>
        public WMPlotTPR(ref string File)
        {
            bool bFailed = false;
            try
            {
                InitializeComponent();
                WMPlotTPR.bRESTool = false;
                CBFilter2.Hide();
                ZoomedWin.bZoomed = false;
                ZoomedWin.mouseDown = false;
                ZoomedWin.mouseMoving = false;
                ZoomedWin.haveRect = false;
                ZoomedWin.bPanning = false;
                // Setting the index raises CBFilter_SelectedIndexChanged, so that handler runs
                // here too, before ShowFileList.
                CBFilter.SelectedIndex = 0;
                WMPlotTPR.iListFilterType = 0;
                Module1.LoadUserUnits();
                ShowFileList(ref File);
                // ShowFileList may have switched a LAS file to filter 1 when filter 0 listed
                // nothing; in that case no plot happens here.
                if (WMPlotTPR.iListFilterType == 0 && this.LBCurveNames.Items.Count > 0)
                    PlotCurves();
                ChangeHeightView();
                bFailed = true;
            }
            finally
            {
                if (!bFailed)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Builds no controls, because InitializeComponent is not called, so every control field
        /// stays null.
        /// </summary>
        public WMPlotTPR()
        {
        }

        /// <summary>
        /// Opens the help page at szLocation. A nonzero iModal shows it as a blocking dialog; zero
        /// shows it modeless and returns at once.
        /// </summary>
        public static void ShowWMPlotTPRHelp(ref string szLocation, int iModal)
        {
            WMHelpForm wmHelpForm = null;
            wmHelpForm = new WMHelpForm();
            wmHelpForm.webBrowser1.Navigate(szLocation);
            if (iModal != 0)
                wmHelpForm.ShowDialog();
            else
                wmHelpForm.Show();
        }

        /// <summary>
        /// Stores szUnit on both branches. LBWellNames_SelectedIndexChanged compares it
        /// case-sensitively with "ft" and "m", and any other value leaves the depth label empty.
        /// </summary>
        public static void SetDepthUnits(ref string szUnit)
        {
            if (UserDepthUnits == string.Empty)
                UserDepthUnits = szUnit;
            else
                UserDepthUnits = szUnit;
        }
        
        public static double GetTVDDepth()
        {
            double iDepth;
            if (sTVDDepth.Length == 0 || sTVDDepth == " ")
                iDepth = 0;
            else
                iDepth = Convert.ToDouble(sTVDDepth);
            return iDepth;
        }

        public static WMPlotTPR GetParent()
        {
            return WMParent;
        }

        /// <summary>
        /// Fills the units dialog with every curve whose unit is not in the fixed list below.
        /// Curves whose unit maps to Other go to the "other" list, the rest to the TPR list.
        /// CurveNames and CurveUnitNames must be parallel lists of equal length.
        /// </summary>
        public void SetUpUserUnits()
        {
            string[] Curve = null;
            int i, index;
            UserSetUnits Unit = null;
            string Name = null;
            bool bFound;
            string CurveUnit = null;
            int iUserDataType;
            string Test = null;

            // Curves whose trimmed, upper-cased unit equals one of these nine names are left out
            // of both lists.
            Curve = new string[9];
            Curve[0] = "VOLT";
            Curve[1] = "MV";
            Curve[2] = "MA";
            Curve[3] = "API";
            Curve[4] = "LBS";
            Curve[5] = "MSEC";
            Curve[6] = "CPS";
            Curve[7] = "MILLIAMPS";
            Curve[8] = "MILLIMETRES";
            Unit = new UserSetUnits();
            for (index = 0; index < CurveNames.Count; index++)
            {
                Name = CurveNames[index].ToString();
                // Trimming and upper-casing let " mv " match "MV".
                CurveUnit = CurveUnitNames[index].ToString().Trim().ToUpper();
                bFound = false;
                for (i = 0; i < Curve.Length; i++)
                {
                    Test = Curve[i];
                    if (CurveUnit == Test)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                    continue;
                // The same test in BTImport_Click blocks the import.
                iUserDataType = GetCurveTypeUnit(CurveUnit);
                if (iUserDataType == (int)EDataImportType.Other)
                    Unit.LBOtherCurves.Items.Add(Name);
                else
                    Unit.LBTPRCurves.Items.Add(Name);
            }
            // The dialog blocks. The pointer is then moved to the form's Top plus panel4's height,
            // keeping its X, and the chart panel is invalidated.
            Unit.ShowDialog();
            Cursor.Position = new Point(Cursor.Position.X, panel4.Height + Top);
            panel4.Invalidate();
        }

        /// <summary>
        /// Makes a new RubberBandRects for each call. With XOR drawing, drawing the same rectangle
        /// a second time restores the pixels, which is how panel4_MouseMove takes down the previous
        /// band before drawing the next.
        /// </summary>
        public static void RubberRectangle(int x1, int y1, int x2, int y2)
        {
            RubberBandRects rubberband = null;
            rubberband = new RubberBandRects();
            rubberband.DrawXORRectangle(x1, y1, x2, y2);
        }

        /// <summary>
        /// Shows the open dialog and returns the chosen path in File; on Cancel, File and the
        /// import type are left as they were. The initial folder comes from user settings only
        /// while sLastUserFolder is empty. After a choice it becomes the full file path just
        /// picked.
        /// </summary>
        public static void GetWMFilePath(ref string File, ref string Path, ref string PanRunTimePath)
        {
            OpenFileDialog fileDlg = null;
            WMFileManagerSettings fileSettings = null;
            string szLastUserFolder = null;
            int iFileTypeIndex = 0;

            fileDlg = new OpenFileDialog();
            // A null or empty Path leaves both folder fields unchanged, as BTNewFile_Click relies
            // on.
            if (!string.IsNullOrEmpty(Path))
            {
                WMPlotTPR.PanUnitsFolder = Path;
                WMPlotTPR.PanRunTimeFolder = PanRunTimePath;
            }
            fileDlg.Title = "Wireline Formation Tester";
            if (sLastUserFolder == string.Empty)
            {
                fileSettings = new WMFileManagerSettings();
                if (fileSettings != null)
                {
                    fileSettings.ReadUserData(); // Read the user configuration file
                    sLastUserFolder = (string)fileSettings.get_UserSetting("DefaultUserFolder");
                    fileSettings.Dispose();
                }
            }
            fileDlg.InitialDirectory = sLastUserFolder;
            fileDlg.FileName = "DataPackages.dpk";
            fileDlg.Filter = "Import files (*.dpk;*.las)|*.dpk;*.las|DPK files (*.dpk)|*.dpk|LAS files (*.las)|*.las|All files (*.*)|*.*";
            fileDlg.FilterIndex = 1;
            fileDlg.RestoreDirectory = true;
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                File = fileDlg.FileName;
                szLastUserFolder = File;
                sLastUserFolder = szLastUserFolder;
                // The extension tests are case-sensitive on the two spellings. "Data.Las" matches
                // neither and keeps the previous type. For "a.las.dpk" both tests match, and the
                // later DPK test wins.
                if (fileDlg.FileName.IndexOf(".LAS") > 0 || fileDlg.FileName.IndexOf(".las") > 0)
                    _ImportFileType = ImportFileType.LAS;
                if (fileDlg.FileName.IndexOf(".DPK") > 0 || fileDlg.FileName.IndexOf(".dpk") > 0)
                    _ImportFileType = ImportFileType.DPK;
            }
        }

        /// <summary>
        /// Matches one TOKEN:unit entry. All spaces are removed from the upper-cased curve unit, so
        /// " m v " becomes "MV", which against "MV:millivolt" returns "millivolt". A colon at index
        /// 0 or a different token gives an empty string, and so does an entry with nothing after
        /// its colon.
        /// </summary>
        public static string FindPanUnit(string UnitBase, string CurveUnit)
        {
            string CheckUnit = null;
            int i;
            string Unit;
            int pos;
            string Token = null;
            CheckUnit = CurveUnit.Trim().ToUpper();
            i = CheckUnit.IndexOf(" ");
            while (i >= 0)
            {
                CheckUnit = CheckUnit.Remove(i, 1);
                i = CheckUnit.IndexOf(" ");
            }
            pos = UnitBase.IndexOf(":");
            if (UnitBase.IndexOf(":") > 0)
            {
                Token = UnitBase.Substring(0, pos).ToUpper();
                Unit = UnitBase.Substring(pos + 1);
                if (string.Compare(CheckUnit, Token) == 0)
                    return Unit;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the UserUnitClass value of the first UserUnits entry that matches the unit. A
        /// break leaves i below Count, so i equals Count only when nothing matched, including an
        /// empty list, and then Other is returned. For UserUnits {"PSI:psi","DEGF:F"}, the unit
        /// "degf" stops at i = 1 and returns UserUnitClass[1].
        /// </summary>
        public static int GetCurveTypeUnit(string CurveUnit)
        {
            int i, iCurveType = 0;
            string Unit = null;
            for (i = 0; i < UserUnits.Count; i++)
            {
                Unit = FindPanUnit(UserUnits[i].ToString(), CurveUnit);
                if (Unit != string.Empty)
                {
                    iCurveType = Convert.ToInt32(UserUnitClass[i]);
                    break;
                }
            }
            if (i == UserUnits.Count)
                iCurveType = Convert.ToInt32(EDataImportType.Other);
            return iCurveType;
        }

        /// <summary>
        /// Loads File into the three lists, lays out and shows the form, and for LAS files asks the
        /// user to group curves that have no units. A new GLGraph is made on every call, so callers
        /// dispose the old one first. The LAS branch reads the header before layout; the list
        /// filling happens after Show.
        /// </summary>
        public void ShowFileList(ref string File)
        {
            int iCurves = 0;
            int index;
            string Test = null;
            UserSetUnits pUSU;
            string szUOM = null;
            string[] CurveList = null;
            bool InitLAS;
            string Well = null;
            string szDummy;

            // The LAS reader fills up to these 200 names and reports the count in iCurves.
            CurveList = new string[200];
            this.Cursor = Cursors.WaitCursor;
            GLGraph = new GLines();
            szDummy = " ";
            SetUnits(ref szDummy);
            SetXUnits(ref szDummy);
            CurveUnitNames.Clear();
            if (_ImportFileType == ImportFileType.LAS)
            {
                LBWellNames.Items.Clear();
                LBRunNames.Items.Clear();
                LBCurveNames.Items.Clear();
                InitLAS = InitLASData(ref File, ref Well, ref CurveList, ref iCurves);
                // When the LAS header cannot be read, the form's Top is set to the curve list's
                // Top and the method carries on.
                if (!InitLAS)
                    Top = LBCurveNames.Top;
            }
            FormHeight = Height;
            LB1Height = LBWellNames.Height;
            ChangeWidthView(panel2.Width);
            ChangeHeightView();
            SetButtonLocations();
            Show();
            // LoadRunList reads the file name stored here.
            SetFile(ref File);
            LBRunNames.Items.Clear();
            LBCurveNames.Items.Clear();
            if (_ImportFileType == ImportFileType.LAS)
            {
                LBRunNames.Items.Add(File);
                LBWellNames.Items.Add(Well);
                CurveNames.Clear();
                // CurveNames is rebuilt from the reader's names. The blank-unit count below reads
                // CurveUnitNames for each of these iCurves entries, so by then the loading steps
                // must have added one unit per curve.
                for (index = 0; index < iCurves; index++)
                    CurveNames.Add(CurveList[index]);
                SetLASCurves(iListFilterType);
                // When Single TPR lists no LAS curve, both filters move to index 1 and the list is
                // rebuilt. The combo assignments also raise their change handlers.
                if (iListFilterType == 0 && this.LBCurveNames.Items.Count == 0)
                {
                    CBFilter.SelectedIndex = 1;
                    iListFilterType = 1;
                    CBFilter2.SelectedIndex = 1;
                    WMPlotTPR.iListFilter2Type = 1;
                    SetLASCurves(iListFilterType);
                }
                // Selecting the only well or run raises its SelectedIndexChanged handler, which
                // updates the depth controls and, for DPK, loads lists.
                if (LBWellNames.Items.Count == 1)
                    LBWellNames.SelectedIndex = 0;
                if (LBRunNames.Items.Count == 1)
                    LBRunNames.SelectedIndex = 0;
            }
            else
            {
                // For DPK, runs and curves load only when there is exactly one well and one run.
                // iCurves is 0 on this path, so the blank-unit check below counts nothing.
                loadWellList(ref File);
                iCurves = 0;
                if (LBWellNames.Items.Count == 1)
                {
                    LBWellNames.SelectedIndex = 0;
                    LoadRunList();
                    if (LBRunNames.Items.Count == 1)
                    {
                        LBRunNames.SelectedIndex = 0;
                        LoadCurveList();
                    }
                }
            }
            this.Cursor = Cursors.Arrow;
            int iCount = 0;
            // Counts LAS curves whose unit is blank or only spaces. One such curve is enough to
            // open the grouping dialog, which then lists every blank-unit curve.
            for (index = 0; index < iCurves; index++)
            {
                Test = CurveUnitNames[index].ToString();
                if (Test.Trim().Length == 0)
                    iCount++;
            }
            if (iCount > 0)
            {
         
                //Units form for grouping curves that had no units...
                pUSU = new UserSetUnits();
                for (index = 0; index < CurveNames.Count; index++)
                {
                    szUOM = CurveUnitNames[index].ToString();
                    if (szUOM.Trim().Length == 0)
                        pUSU.LBOtherCurves.Items.Add(CurveNames[index].ToString());
                }
                pUSU.ShowDialog();
                Cursor.Position = new Point(Cursor.Position.X, Height + Top);
            }
            bRunningDPKImport = true;
        }

        public static void SetFile(ref string File)
        {
            FileName = File;
            return;
        }

        public static void SetUnits(ref string Units)
        {
            WMPlotTPR.Units = Units;
            return;
        }


        public static void SetXUnits(ref string Units)
        {
            XUnits = Units;
            return;
        }

        /// <summary>
        /// Cuts the string two places after its first dot, without rounding: "1234.5678" has its
        /// dot at 4 and length 9 &gt; 7, so it becomes "1234.56". "12.3", ".12345" and the " "
        /// placeholder are kept whole.
        /// </summary>
        public static void SetTVDDepth(ref string sDepth)
        {
            sTVDDepth = sDepth;
            int pos = sTVDDepth.IndexOf(".");
            if (pos > 0 && sTVDDepth.Length > pos + 3)
                sTVDDepth = sTVDDepth.Substring(0, pos + 3);
            return;
        }

        /// <summary>
        /// Same trimming as SetTVDDepth, applied to the MD depth.
        /// </summary>
        public static void SetMDDepth(ref string szDepth)
        {
            sMDDepth = szDepth;
            int pos = sMDDepth.IndexOf(".");
            if (pos > 0 && sMDDepth.Length > pos + 3)
                sMDDepth = sMDDepth.Substring(0, pos + 3);
            return;
        }

        /// <summary>
        /// Reads the LAS header into WellName, CurveList and iCurves under a wait cursor, then
        /// disposes the reader and returns its success flag. The trace value it sets is not passed
        /// back.
        /// </summary>
        public bool InitLASData(ref string File, ref string WellName, ref string[] CurveList, ref int iCurves)
        {
            ClassLAS pLAS = null;
            iCurves = 0;
            pLAS = new ClassLAS();
            Cursor.Current = Cursors.WaitCursor;
            int trace = 0;
            bool RetBol = pLAS.initLAS(ref File, ref WellName, ref CurveList, ref iCurves, ref trace);
            Cursor.Current = Cursors.Arrow;
            pLAS.Dispose();
            return RetBol;
        }

        /// <summary>
        /// Reads one curve's points and times. bDepth is set true only when the reader has no time
        /// column but has a depth column; it is never cleared here, so callers must set it first.
        /// </summary>
        public static bool ReadLASData(ref string File, ref string Curve, ref double[] Points, ref double[] dTime, ref int iCurveType, ref bool bDepth)
        {
            ClassLAS pLAS = null;
            pLAS = new ClassLAS();
            bool RetBol = pLAS.GetLASCurve(ref File, ref Curve, ref Points, ref dTime, ref iCurveType);
            if (pLAS.iTimePosition < 0 && pLAS.iDepthPosition >= 0)
                bDepth = true;
            pLAS.Dispose();
            return RetBol;
        }


        /// <summary>
        /// Rebuilds the curve list from CurveNames with the name tests of IsCurveInFilter. With
        /// filter 0, every listed curve is selected and plotted.
        /// </summary>
        private void SetLASCurves(int iListFilterType)
        {
            int index;
            string Name = null;

            LBCurveNames.Items.Clear();
            for (index = 0; index < CurveNames.Count; index++)
            {
                Name = CurveNames[index].ToString();
                if (IsCurveInFilter(Name, iListFilterType))
                    LBCurveNames.Items.Add(Name);
            }
            // Selection and plotting follow the static iListFilterType, not the parameter; every
            // caller shown passes that same static value.
            SelectFilteredCurves();
        }

        /// <summary>
        /// Tests a curve name with upper-cased substring tests. "Single TPR" takes volume or
        /// flow-rate curves plus the two exact Quartzdyne names.
        /// </summary>
        private static bool IsCurveInFilter(string Name, int iListFilterType)
        {
            string szAttention = null;
            bool bPresFound, bTempFound, bVolumeFound;

            // Upper-casing makes the case-sensitive Contains tests ignore case. "Strain Pressure"
            // passes filters 1 and 2 but not 0. "Quartzdyne Pressure" passes 0 only through the
            // exact-name test. Values outside 0 to 5 list nothing.
            szAttention = Name.ToUpper();

            bPresFound = szAttention.Contains("PRES");
            bTempFound = szAttention.Contains("TEMP");
            bVolumeFound = (szAttention.Contains("VOLUME") || szAttention.Contains("FLOW RATE"));

            switch (iListFilterType)
            {
                case 0: //Single TPR
                    return (bVolumeFound || String.Compare(szAttention, "QUARTZDYNE PRESSURE") == 0 || String.Compare(szAttention, "QUARTZDYNE TEMPERATURE") == 0);
                case 1: //All TPR
                    return (bPresFound || bTempFound || bVolumeFound);
                case 2: //Pressure filter
                    return bPresFound;
                case 3: //Temperature filter
                    return bTempFound;
                case 4: //Volume filter
                    return bVolumeFound;
                case 5: //No filter
                    return true;
            }
            return false;
        }

        /// <summary>
        /// With filter 0, selects every listed curve and plots them.
        /// </summary>
        private void SelectFilteredCurves()
        {
            int index;

            // Each SetSelected call raises LBCurveNames_SelectedIndexChanged, so iSelected is
            // refreshed before PlotCurves runs.
            for (index = 0; index < this.LBCurveNames.Items.Count; index++)
            {
                if (WMPlotTPR.iListFilterType == 0)
                    this.LBCurveNames.SetSelected(index, true);
            }
            if (WMPlotTPR.iListFilterType == 0)
            {
                // Pending messages are processed first so the list shows its selection before the
                // plot is drawn.
                Application.DoEvents();
                PlotCurves();
            }
        }

        /// <summary>
        /// Loads up to 200 well names from GetWellList into the well list, replacing what it held,
        /// and processes pending messages before and after.
        /// </summary>
        private void loadWellList(ref string File)
        {
            int i;
            string[] Wells = null;
            Wells = new string[200];
            Application.DoEvents();
            int iRecords = GetWellList(ref File, ref Wells);
            LBWellNames.Items.Clear();
            for (i = 0; i < iRecords; i++)
                LBWellNames.Items.Add(Wells[i]);
            LBWellNames.Invalidate();
            Application.DoEvents();
        }


        /// <summary>
        /// Returns without touching the run list when no well is selected; otherwise it replaces
        /// the runs with those GetWellDataRuns finds for the selected well in FileName.
        /// </summary>
        private void LoadRunList()
        {
            int index;
            string Well = null;
            string[] RunList = null;
            int iDataRuns;
            string File = null;
            RunList = new string[200];
            index = LBWellNames.SelectedIndex;
            if (index < 0)
                return;
            LBRunNames.Items.Clear();
            Well = LBWellNames.Items[index].ToString();
            File = FileName;
            iDataRuns = GetWellDataRuns(ref File, ref Well, ref RunList);
            for (index = 0; index < iDataRuns; index++)
                LBRunNames.Items.Add(RunList[index]);
        }

        /// <summary>
        /// Centres the four buttons on the fifths of the form width. At Width 888, ch is 177, so
        /// the 75-wide buttons start at 140, 317, 494 and 671. BTUnits is offset by BTImport's
        /// width; both are 75.
        /// </summary>
        private void SetButtonLocations()
        {
            int ch = Width / 5;
            BTPlot.Left = ch - BTPlot.Width / 2;
            BTImport.Left = ch * 2 - BTImport.Width / 2;
            BTUnits.Left = ch * 3 - BTImport.Width / 2;
            BTCancel.Left = ch * 4 - BTCancel.Width / 2;
        }

        /// <summary>
        /// Prints the chart at panel4's size less the toolbar, then redraws it on screen with 0 as
        /// the fourth argument and moves the pointer as after the units dialog.
        /// </summary>
        private void PrintHardCopy()
        {
            var A = panel4.CreateGraphics();
            GLGraph.PrintHardCopy(A, panel4.Width, panel4.Height - toolStrip1.Height);
            GLGraph.ReDrawObjects(A, panel4.Width, panel4.Height - toolStrip1.Height, 0, GPlotType.Monitor);
            Cursor.Position = new Point(Cursor.Position.X, panel4.Height + Top);
        }

        /// <summary>
        /// Sends a no-button move at X = -1 and Y = 0, which makes panel4_MouseMove refresh the
        /// readouts at the last real X.
        /// </summary>
        private void MouseClear()
        {
            panel4_MouseMove(null, new MouseEventArgs(MouseButtons.None, 0, -1, 0, 0));
        }

        /// <summary>
        /// Keeps PNLData inset by 8% of panel2's width on each side and stretches the lists, labels
        /// and controls to fit. With panel2 at 303 and width 303, the margin is 24, PNLData is 255
        /// wide and each list is 251 wide at x = 2.
        /// </summary>
        private void ChangeWidthView(int width)
        {
            int newWidth;
            int tmpWidth;
            newWidth = (int)(panel2.Width * 0.08);
            PNLData.Left = newWidth;
            tmpWidth = width - newWidth * 2;
            PNLData.Width = tmpWidth;
            LBWellNames.Left = 2;
            LBWellNames.Width = tmpWidth - 4;

            LBRunNames.Left = 2;
            LBRunNames.Width = tmpWidth - 4;

            LBCurveNames.Left = 2;
            LBCurveNames.Width = tmpWidth - 4;

            label1.Width = tmpWidth;
            label2.Width = tmpWidth;
            label3.Width = tmpWidth;

            TBDepth.Left = LBRunNames.Left + LBRunNames.Width - TBDepth.Width - 5;

            CBFilter.Left = LBCurveNames.Left + LBCurveNames.Width - CBFilter.Width;
            CBFilter2.Left = CBFilter.Left - CBFilter2.Width - 5;
            BTNewFile.Left = LBWellNames.Left + LBWellNames.Width - BTNewFile.Width;

            LBDepth.Left = PNLData.Width - LBDepth.Width;

            RBTVD.Left = LBDepth.Left + LBDepth.Width - RBTVD.Width - 3;
            RBMD.Left = RBTVD.Left - RBMD.Width;
        }

        /// <summary>
        /// Splits the height above panel1 into three list sections. With panel1.Top 497,
        /// PNLData.Top 21 and 23-pixel labels, sectionSize is 455 and PNLData gets 485. Then 455 -
        /// 89 = 366, and 366 / 3 - 20 gives 102 for the well and curve lists and 122 for the run
        /// list. Labels and controls are then stacked from these heights.
        /// </summary>
        private void ChangeHeightView()
        {
            int sectionSize;
            int tmpSectionSize;
            sectionSize = panel1.Top - PNLData.Top * 2;
            PNLData.Height = sectionSize + 30;
            tmpSectionSize = sectionSize - (label1.Height * 3 + 20);
            sectionSize = tmpSectionSize / 3 - 20;
            LBWellNames.Height = sectionSize;

            LBRunNames.Height = sectionSize + 20;

            LBCurveNames.Height = sectionSize;

            label2.Top = LBWellNames.Top + LBWellNames.Height + label2.Height / 2 + 20;
            LBRunNames.Top = label2.Top + label2.Height;

            label3.Top = LBRunNames.Top + LBRunNames.Height + label2.Height / 2 + 20 + CBFilter.Height;
            LBCurveNames.Top = label3.Top + label3.Height;

            CBFilter.Top = LBCurveNames.Top - CBFilter.Height;
            CBFilter2.Top = CBFilter.Top;
            BTNewFile.Top = LBWellNames.Top - BTNewFile.Height;

            TBDepth.Top = LBRunNames.Top - TBDepth.Height;
            LBDepth.Top = TBDepth.Top - LBDepth.Height - 3;
            RBTVD.Top = LBDepth.Top - RBTVD.Height - 3;
            RBMD.Top = RBTVD.Top;
        }

        /// <summary>
        /// WMParent is set before ChartProp opens. OK rebuilds GLGraph and replots; any other
        /// result only moves the pointer and redraws the current chart.
        /// </summary>
        private void ChangeProperties()
        {
            ChartProp Attr = null;
            WMParent = this;
            Attr = new ChartProp(this);
            Attr.ShowDialog();
            if (Attr.DialogResult == DialogResult.OK)
            {
                if (GLGraph != null)
                    GLGraph.Dispose();
                GLGraph = new GLines();
                PlotCurves();
            }
            else
            {
                Cursor.Position = new Point(Cursor.Position.X, panel4.Height + Top);
                GLGraph.ReDrawObjects(panel4.CreateGraphics(), panel4.Width, panel4.Height - toolStrip1.Height, 0, GPlotType.Monitor);
            }
        }

        /// <summary>
        /// Reads the stored settings first so other keys are kept, then writes the last folder and
        /// the nine group percentages (2 + 3 + 4) from GLines.CGD before saving.
        /// </summary>
        private void SaveFileSettings()
        {
            WMFileManagerSettings Settings = null;
            Settings = new WMFileManagerSettings();
            if (Settings != null)
            {
                Settings.ReadUserData(); // Get the previously saved curve percentages
                Settings.set_UserSetting("DefaultUserFolder", sLastUserFolder);
                Settings.set_UserSetting("CGroup2G1", GLines.CGD.Grp2.G1.dPercent.ToString());
                Settings.set_UserSetting("CGroup2G2", GLines.CGD.Grp2.G2.dPercent.ToString());
                Settings.set_UserSetting("CGroup3G1", GLines.CGD.Grp3.G1.dPercent.ToString());
                Settings.set_UserSetting("CGroup3G2", GLines.CGD.Grp3.G2.dPercent.ToString());
                Settings.set_UserSetting("CGroup3G3", GLines.CGD.Grp3.G3.dPercent.ToString());
                Settings.set_UserSetting("CGroup4G1", GLines.CGD.Grp4.G1.dPercent.ToString());
                Settings.set_UserSetting("CGroup4G2", GLines.CGD.Grp4.G2.dPercent.ToString());
                Settings.set_UserSetting("CGroup4G3", GLines.CGD.Grp4.G3.dPercent.ToString());
                Settings.set_UserSetting("CGroup4G4", GLines.CGD.Grp4.G4.dPercent.ToString());
                Settings.SaveUserData();
                Settings.Dispose();
            }
        }

        /// <summary>
        /// Zoom Out and the four pan buttons are turned off; Compress and Expand stay enabled.
        /// </summary>
        private void RestoreImage()
        {
            var g = panel4.CreateGraphics();
            // The chart is unzoomed and redrawn at panel4's size less the toolbar; afterwards both
            // this form's zoom flag and its panning flag are cleared.
            GLGraph.UnZoomWindow(g, panel4.Width, panel4.Height - toolStrip1.Height);
            GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, 0, GPlotType.Monitor);
            g.Dispose();
            TBZoomOut.Enabled = false;
            TBPanLeft.Enabled = false;
            TBPanRight.Enabled = false;
            TBPanUp.Enabled = false;
            TBPanDown.Enabled = false;
            ZoomedWin.bPanning = false;
            ZoomedWin.bZoomed = false;
        }

        /// <summary>
        /// Releases the designer container, which owns the context menu and binding source.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        /// <summary>
        /// Builds every control, places it at designer positions that ChangeWidthView,
        /// ChangeHeightView and SetButtonLocations later adjust, and wires all the handlers in this
        /// form. Layout is suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WMPlotTPR));
            panel1 = new Panel();
            BTUnits = new Button();
            BTImport = new Button();
            BTPlot = new Button();
            BTCancel = new Button();
            panel2 = new Panel();
            panel3 = new Panel();
            PNLData = new Panel();
            CBFilter2 = new ComboBox();
            RBMD = new RadioButton();
            RBTVD = new RadioButton();
            TBDepth = new TextBox();
            LBDepth = new Label();
            BTNewFile = new Button();
            CBFilter = new ComboBox();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            LBCurveNames = new ListBox();
            LBRunNames = new ListBox();
            LBWellNames = new ListBox();
            splitter1 = new Splitter();
            panel4 = new Panel();
            toolStrip1 = new ToolStrip();
            TSBPlot = new ToolStripButton();
            TSPProperty = new ToolStripButton();
            TBZoomOut = new ToolStripButton();
            TBPanLeft = new ToolStripButton();
            TBPanRight = new ToolStripButton();
            TBPanUp = new ToolStripButton();
            TBPanDown = new ToolStripButton();
            TBCompressChart = new ToolStripButton();
            TBExpandChart = new ToolStripButton();
            TBGrid = new ToolStripButton();
            LBTime = new ToolStripLabel();
            TBTime = new ToolStripTextBox();
            LBValue = new ToolStripLabel();
            TBValue = new ToolStripTextBox();
            LBCross = new ToolStripLabel();
            TBCross = new ToolStripTextBox();
            contextMenuStrip1 = new ContextMenuStrip(components);
            printHardcopyToolStripMenuItem = new ToolStripMenuItem();
            changePropertiesStripMenuItem = new ToolStripMenuItem();
            unZoomWindowToolStripMenuItem = new ToolStripMenuItem();
            bindingSource1 = new BindingSource(components);
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            PNLData.SuspendLayout();
            panel4.SuspendLayout();
            toolStrip1.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Controls.Add(BTUnits);
            panel1.Controls.Add(BTImport);
            panel1.Controls.Add(BTPlot);
            panel1.Controls.Add(BTCancel);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 497);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(888, 45);
            panel1.TabIndex = 0;
            panel1.SizeChanged += panel1_SizeChanged;
            // 
            // BTUnits
            // 
            BTUnits.BackColor = System.Drawing.SystemColors.Control;
            BTUnits.Location = new System.Drawing.Point(369, 10);
            BTUnits.Name = "BTUnits";
            BTUnits.Size = new System.Drawing.Size(75, 23);
            BTUnits.TabIndex = 3;
            BTUnits.Text = "Units";
            BTUnits.UseVisualStyleBackColor = true;
            BTUnits.Click += BTUnits_Click;
            // 
            // BTImport
            // 
            BTImport.BackColor = System.Drawing.SystemColors.Control;
            BTImport.Location = new System.Drawing.Point(479, 10);
            BTImport.Name = "BTImport";
            BTImport.Size = new System.Drawing.Size(75, 23);
            BTImport.TabIndex = 2;
            BTImport.Text = "Import";
            BTImport.UseVisualStyleBackColor = true;
            BTImport.Click += BTImport_Click;
            // 
            // BTPlot
            // 
            BTPlot.BackColor = System.Drawing.SystemColors.Control;
            BTPlot.Location = new System.Drawing.Point(240, 10);
            BTPlot.Name = "BTPlot";
            BTPlot.Size = new System.Drawing.Size(75, 23);
            BTPlot.TabIndex = 1;
            BTPlot.Text = "Plot";
            BTPlot.UseVisualStyleBackColor = true;
            BTPlot.Click += BTPlot_Click;
            // 
            // BTCancel
            // 
            BTCancel.BackColor = System.Drawing.SystemColors.Control;
            BTCancel.Location = new System.Drawing.Point(617, 10);
            BTCancel.Name = "BTCancel";
            BTCancel.Size = new System.Drawing.Size(75, 23);
            BTCancel.TabIndex = 0;
            BTCancel.Text = "Cancel";
            BTCancel.UseVisualStyleBackColor = true;
            BTCancel.Click += BTCancel_Click;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.SystemColors.Control;
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(PNLData);
            panel2.Dock = DockStyle.Left;
            panel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(303, 497);
            panel2.TabIndex = 1;
            panel2.Paint += panel2_Paint;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            panel3.Location = new System.Drawing.Point(524, 195);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(200, 100);
            panel3.TabIndex = 12;
            // 
            // PNLData
            // 
            PNLData.BackColor = System.Drawing.SystemColors.Control;
            PNLData.Controls.Add(CBFilter2);
            PNLData.Controls.Add(RBMD);
            PNLData.Controls.Add(RBTVD);
            PNLData.Controls.Add(TBDepth);
            PNLData.Controls.Add(LBDepth);
            PNLData.Controls.Add(BTNewFile);
            PNLData.Controls.Add(CBFilter);
            PNLData.Controls.Add(label3);
            PNLData.Controls.Add(label2);
            PNLData.Controls.Add(label1);
            PNLData.Controls.Add(LBCurveNames);
            PNLData.Controls.Add(LBRunNames);
            PNLData.Controls.Add(LBWellNames);
            PNLData.Location = new System.Drawing.Point(31, 21);
            PNLData.Name = "PNLData";
            PNLData.Size = new System.Drawing.Size(234, 470);
            PNLData.TabIndex = 10;
            // 
            // CBFilter2
            // 
            CBFilter2.DropDownStyle = ComboBoxStyle.DropDownList;
            CBFilter2.FormattingEnabled = true;
            CBFilter2.Items.AddRange(new object[] {
            "All",
            "RMP",
            "RHP",
            "REP",
            "RPS",
            "RFM"});
            CBFilter2.Location = new System.Drawing.Point(52, 274);
            CBFilter2.Name = "CBFilter2";
            CBFilter2.Size = new System.Drawing.Size(70, 22);
            CBFilter2.TabIndex = 13;
            CBFilter2.SelectedIndexChanged += CBFilter2_SelectedIndexChanged;
            // 
            // RBMD
            // 
            RBMD.AutoSize = true;
            RBMD.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            RBMD.Checked = true;
            RBMD.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            RBMD.Location = new System.Drawing.Point(106, 124);
            RBMD.Name = "RBMD";
            RBMD.Size = new System.Drawing.Size(37, 15);
            RBMD.TabIndex = 12;
            RBMD.TabStop = true;
            RBMD.Text = "MD";
            RBMD.UseVisualStyleBackColor = true;
            RBMD.CheckedChanged += RBMD_CheckedChanged;
            // 
            // RBTVD
            // 
            RBTVD.AutoSize = true;
            RBTVD.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            RBTVD.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            RBTVD.Location = new System.Drawing.Point(102, 142);
            RBTVD.Name = "RBTVD";
            RBTVD.Size = new System.Drawing.Size(41, 15);
            RBTVD.TabIndex = 11;
            RBTVD.Text = "TVD";
            RBTVD.UseVisualStyleBackColor = true;
            RBTVD.CheckedChanged += RBMD_CheckedChanged;
            // 
            // TBDepth
            // 
            TBDepth.BackColor = System.Drawing.SystemColors.Control;
            TBDepth.BorderStyle = BorderStyle.None;
            TBDepth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TBDepth.ForeColor = System.Drawing.SystemColors.ControlText;
            TBDepth.Location = new System.Drawing.Point(150, 144);
            TBDepth.Name = "TBDepth";
            TBDepth.ReadOnly = true;
            TBDepth.RightToLeft = RightToLeft.No;
            TBDepth.Size = new System.Drawing.Size(73, 13);
            TBDepth.TabIndex = 10;
            TBDepth.TextAlign = HorizontalAlignment.Right;
            // 
            // LBDepth
            // 
            LBDepth.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            LBDepth.Location = new System.Drawing.Point(150, 125);
            LBDepth.Name = "LBDepth";
            LBDepth.Size = new System.Drawing.Size(76, 16);
            LBDepth.TabIndex = 9;
            LBDepth.Text = "Depth Meters";
            LBDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            LBDepth.Visible = false;
            // 
            // BTNewFile
            // 
            BTNewFile.BackColor = System.Drawing.SystemColors.Control;
            BTNewFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BTNewFile.ForeColor = System.Drawing.SystemColors.ControlText;
            BTNewFile.Location = new System.Drawing.Point(170, 6);
            BTNewFile.Name = "BTNewFile";
            BTNewFile.Size = new System.Drawing.Size(58, 23);
            BTNewFile.TabIndex = 8;
            BTNewFile.Text = "New File";
            BTNewFile.UseVisualStyleBackColor = true;
            BTNewFile.Click += BTNewFile_Click;
            // 
            // CBFilter
            // 
            CBFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            CBFilter.FormattingEnabled = true;
            CBFilter.Items.AddRange(new object[] {
            "Single TPR",
            "All TPR",
            "Pressure",
            "Temperature",
            "Volume",
            "All (plot only)"});
            CBFilter.Location = new System.Drawing.Point(128, 274);
            CBFilter.Name = "CBFilter";
            CBFilter.Size = new System.Drawing.Size(100, 22);
            CBFilter.TabIndex = 7;
            CBFilter.SelectedIndexChanged += CBFilter_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(6, 273);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(222, 23);
            label3.TabIndex = 5;
            label3.Text = "Curves";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Location = new System.Drawing.Point(6, 138);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(222, 23);
            label2.TabIndex = 4;
            label2.Text = "Well Runs";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label1.Location = new System.Drawing.Point(6, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(222, 23);
            label1.TabIndex = 3;
            label1.Text = "Available Wells";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LBCurveNames
            // 
            LBCurveNames.FormattingEnabled = true;
            LBCurveNames.ItemHeight = 14;
            LBCurveNames.Location = new System.Drawing.Point(6, 298);
            LBCurveNames.Name = "LBCurveNames";
            LBCurveNames.SelectionMode = SelectionMode.MultiSimple;
            LBCurveNames.Size = new System.Drawing.Size(222, 88);
            LBCurveNames.Sorted = true;
            LBCurveNames.TabIndex = 2;
            LBCurveNames.SelectedIndexChanged += LBCurveNames_SelectedIndexChanged;
            // 
            // LBRunNames
            // 
            LBRunNames.FormattingEnabled = true;
            LBRunNames.ItemHeight = 14;
            LBRunNames.Location = new System.Drawing.Point(6, 163);
            LBRunNames.Name = "LBRunNames";
            LBRunNames.Size = new System.Drawing.Size(222, 88);
            LBRunNames.Sorted = true;
            LBRunNames.TabIndex = 1;
            LBRunNames.SelectedIndexChanged += LBRunNames_SelectedIndexChanged;
            LBRunNames.Click += LBRunNames_Click;
            // 
            // LBWellNames
            // 
            LBWellNames.FormattingEnabled = true;
            LBWellNames.ItemHeight = 14;
            LBWellNames.Location = new System.Drawing.Point(6, 30);
            LBWellNames.Name = "LBWellNames";
            LBWellNames.Size = new System.Drawing.Size(222, 88);
            LBWellNames.Sorted = true;
            LBWellNames.TabIndex = 0;
            LBWellNames.SelectedIndexChanged += LBWellNames_SelectedIndexChanged;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(303, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 497);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            splitter1.SplitterMoved += splitter1_SplitterMoved;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.SystemColors.Window;
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.Controls.Add(toolStrip1);
            panel4.Dock = DockStyle.Fill;
            panel4.ForeColor = System.Drawing.SystemColors.WindowText;
            panel4.Location = new System.Drawing.Point(306, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(582, 497);
            panel4.TabIndex = 3;
            panel4.DoubleClick += panel4_DoubleClick;
            panel4.MouseLeave += panel4_MouseLeave;
            panel4.Paint += panel4_Paint;
            panel4.MouseMove += panel4_MouseMove;
            panel4.MouseDown += panel4_MouseDown;
            panel4.Resize += panel4_Resize;
            panel4.MouseUp += panel4_MouseUp;
            panel4.SizeChanged += panel4_SizeChanged;
            panel4.MouseEnter += panel4_MouseEnter;
            // 
            // toolStrip1
            // 
            toolStrip1.AutoSize = false;
            toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            toolStrip1.Dock = DockStyle.Bottom;
            toolStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            TSBPlot,
            TSPProperty,
            TBZoomOut,
            TBPanLeft,
            TBPanRight,
            TBPanUp,
            TBPanDown,
            TBCompressChart,
            TBExpandChart,
            TBGrid,
            LBTime,
            TBTime,
            LBValue,
            TBValue,
            LBCross,
            TBCross});
            toolStrip1.Location = new System.Drawing.Point(0, 456);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(578, 37);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // TSBPlot
            // 
            TSBPlot.AutoSize = false;
            TSBPlot.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TSBPlot.Image = ((System.Drawing.Image)(resources.GetObject("TSBPlot.Image")));
            TSBPlot.ImageTransparentColor = System.Drawing.Color.Magenta;
            TSBPlot.Name = "TSBPlot";
            TSBPlot.Size = new System.Drawing.Size(28, 28);
            TSBPlot.Text = "Hard Copy";
            TSBPlot.ToolTipText = "Print Hard Copy";
            TSBPlot.Click += TSBPlot_Click;
            // 
            // TSPProperty
            // 
            TSPProperty.AutoSize = false;
            TSPProperty.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TSPProperty.Image = ((System.Drawing.Image)(resources.GetObject("TSPProperty.Image")));
            TSPProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            TSPProperty.Name = "TSPProperty";
            TSPProperty.Size = new System.Drawing.Size(28, 28);
            TSPProperty.Text = "TSBProperties";
            TSPProperty.ToolTipText = "Set Image Properties";
            TSPProperty.Click += TSPProperty_Click;
            // 
            // TBZoomOut
            // 
            TBZoomOut.AutoSize = false;
            TBZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBZoomOut.Enabled = false;
            TBZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("TBZoomOut.Image")));
            TBZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBZoomOut.Name = "TBZoomOut";
            TBZoomOut.Size = new System.Drawing.Size(28, 28);
            TBZoomOut.Text = "Zoom Out";
            TBZoomOut.ToolTipText = "Restore Image";
            TBZoomOut.Click += TBZoomOut_Click;
            // 
            // TBPanLeft
            // 
            TBPanLeft.AutoSize = false;
            TBPanLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBPanLeft.Enabled = false;
            TBPanLeft.Image = ((System.Drawing.Image)(resources.GetObject("TBPanLeft.Image")));
            TBPanLeft.ImageScaling = ToolStripItemImageScaling.None;
            TBPanLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBPanLeft.Name = "TBPanLeft";
            TBPanLeft.Size = new System.Drawing.Size(28, 28);
            TBPanLeft.Text = "Pan Left";
            TBPanLeft.ToolTipText = "Pan Left";
            TBPanLeft.Click += TBPanLeft_Click;
            // 
            // TBPanRight
            // 
            TBPanRight.AutoSize = false;
            TBPanRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBPanRight.Enabled = false;
            TBPanRight.Image = ((System.Drawing.Image)(resources.GetObject("TBPanRight.Image")));
            TBPanRight.ImageScaling = ToolStripItemImageScaling.None;
            TBPanRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBPanRight.Name = "TBPanRight";
            TBPanRight.Size = new System.Drawing.Size(28, 28);
            TBPanRight.Text = "Pan Right";
            TBPanRight.ToolTipText = "Pan Right";
            TBPanRight.Click += TBPanRight_Click;
            // 
            // TBPanUp
            // 
            TBPanUp.AutoSize = false;
            TBPanUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBPanUp.Enabled = false;
            TBPanUp.Image = ((System.Drawing.Image)(resources.GetObject("TBPanUp.Image")));
            TBPanUp.ImageScaling = ToolStripItemImageScaling.None;
            TBPanUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBPanUp.Name = "TBPanUp";
            TBPanUp.Size = new System.Drawing.Size(28, 28);
            TBPanUp.Text = "Pan Up";
            TBPanUp.ToolTipText = "Pan Up";
            TBPanUp.Click += TBPanUp_Click;
            // 
            // TBPanDown
            // 
            TBPanDown.AutoSize = false;
            TBPanDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBPanDown.Enabled = false;
            TBPanDown.Image = ((System.Drawing.Image)(resources.GetObject("TBPanDown.Image")));
            TBPanDown.ImageScaling = ToolStripItemImageScaling.None;
            TBPanDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBPanDown.Name = "TBPanDown";
            TBPanDown.Size = new System.Drawing.Size(28, 28);
            TBPanDown.Text = "Pan Down";
            TBPanDown.ToolTipText = "Pan Down";
            TBPanDown.Click += TBPanDown_Click;
            // 
            // TBCompressChart
            // 
            TBCompressChart.AutoSize = false;
            TBCompressChart.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBCompressChart.Image = ((System.Drawing.Image)(resources.GetObject("TBCompressChart.Image")));
            TBCompressChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBCompressChart.Name = "TBCompressChart";
            TBCompressChart.Size = new System.Drawing.Size(28, 28);
            TBCompressChart.Text = "Zoom In";
            TBCompressChart.ToolTipText = "Compress Image";
            TBCompressChart.Click += TBCompressChart_Click;
            // 
            // TBExpandChart
            // 
            TBExpandChart.AutoSize = false;
            TBExpandChart.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBExpandChart.Image = ((System.Drawing.Image)(resources.GetObject("TBExpandChart.Image")));
            TBExpandChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBExpandChart.Name = "TBExpandChart";
            TBExpandChart.Size = new System.Drawing.Size(28, 28);
            TBExpandChart.Text = "Expand Chart";
            TBExpandChart.ToolTipText = "Expand Image";
            TBExpandChart.Click += TBExpandChart_Click;
            // 
            // TBGrid
            // 
            TBGrid.AutoSize = false;
            TBGrid.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TBGrid.Image = ((System.Drawing.Image)(resources.GetObject("TBGrid.Image")));
            TBGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            TBGrid.Name = "TBGrid";
            TBGrid.Size = new System.Drawing.Size(28, 28);
            TBGrid.Text = "Grid Table";
            TBGrid.Click += TBGrid_Click;
            // 
            // LBTime
            // 
            LBTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LBTime.Name = "LBTime";
            LBTime.Size = new System.Drawing.Size(35, 34);
            LBTime.Text = "Time";
            // 
            // TBTime
            // 
            TBTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TBTime.Name = "TBTime";
            TBTime.Size = new System.Drawing.Size(60, 37);
            // 
            // LBValue
            // 
            LBValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LBValue.Name = "LBValue";
            LBValue.Size = new System.Drawing.Size(38, 34);
            LBValue.Text = "Value";
            // 
            // TBValue
            // 
            TBValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TBValue.Name = "TBValue";
            TBValue.Size = new System.Drawing.Size(60, 37);
            // 
            // LBCross
            // 
            LBCross.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            LBCross.Name = "LBCross";
            LBCross.Size = new System.Drawing.Size(38, 34);
            LBCross.Text = "Cross";
            // 
            // TBCross
            // 
            TBCross.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            TBCross.Name = "TBCross";
            TBCross.Size = new System.Drawing.Size(60, 37);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            printHardcopyToolStripMenuItem,
            changePropertiesStripMenuItem,
            unZoomWindowToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(166, 70);
            // 
            // printHardcopyToolStripMenuItem
            // 
            printHardcopyToolStripMenuItem.Name = "printHardcopyToolStripMenuItem";
            printHardcopyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            printHardcopyToolStripMenuItem.Text = "Print hardcopy";
            printHardcopyToolStripMenuItem.Click += printHardcopyToolStripMenuItem_Click;
            // 
            // changePropertiesStripMenuItem
            // 
            changePropertiesStripMenuItem.Name = "changePropertiesStripMenuItem";
            changePropertiesStripMenuItem.Size = new System.Drawing.Size(165, 22);
            changePropertiesStripMenuItem.Text = "Properties";
            changePropertiesStripMenuItem.Click += changePropertiesStripMenuItem_Click;
            // 
            // unZoomWindowToolStripMenuItem
            // 
            unZoomWindowToolStripMenuItem.Name = "unZoomWindowToolStripMenuItem";
            unZoomWindowToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            unZoomWindowToolStripMenuItem.Text = "UnZoom Window";
            unZoomWindowToolStripMenuItem.Click += unZoomWindowToolStripMenuItem_Click;
            // 
            // WMPlotTPR
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(888, 542);
            Controls.Add(panel4);
            Controls.Add(splitter1);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KeyPreview = true;
            Name = "WMPlotTPR";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WFT File Data Selection & Preview";
            SizeChanged += WMPlotTPR_SizeChanged;
            FormClosed += WMPlotTPR_FormClosed;
            KeyUp += WMPlotTPR_KeyUp;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            PNLData.ResumeLayout(false);
            PNLData.PerformLayout();
            panel4.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// For DPK this reloads runs and curves and shows the depth controls with an empty box; for
        /// LAS it hides them. Either way both depths reset to " " and the depth label follows
        /// UserDepthUnits. The selected well's text is stored in WellName.
        /// </summary>
        private void LBWellNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            string szDummy;

            Cursor = Cursors.WaitCursor;
            if (_ImportFileType == ImportFileType.DPK)
            {
                LoadRunList();
                LoadCurveList();
                TBDepth.Show();
                LBDepth.Show();
                TBDepth.Text = "";
                RBMD.Show();
                RBTVD.Show();
            }
            else
            {
                TBDepth.Hide();
                LBDepth.Hide();
                RBMD.Hide();
                RBTVD.Hide();
            }
            LBDepth.Text = "";
            szDummy = " ";
            SetTVDDepth(ref szDummy);
            SetMDDepth(ref szDummy);
            if (string.Compare(UserDepthUnits, "ft") == 0)
                LBDepth.Text = "Depth feet";
            if (string.Compare(UserDepthUnits, "m") == 0)
                LBDepth.Text = "Depth meters";
            LBDepth.Left = PNLData.Width - LBDepth.Width - 5;
            WellName = LBWellNames.Text;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Both depths reset to " " before the DPK curve list loads. When the two depths are equal,
        /// as when both are still " ", MD is forced. A leading non-digit is dropped, so "+1234.5"
        /// shows as "1234.5".
        /// </summary>
        private void LBRunNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            string szDepth = null;
            double iValue;
            sbyte sfirstChar;
            string szDummy = null;

            szDepth = string.Empty;

            Cursor = Cursors.WaitCursor;
            szDummy = " ";
            SetTVDDepth(ref szDummy);
            SetMDDepth(ref szDummy);
            if (WMPlotTPR._ImportFileType == ImportFileType.DPK)
                LoadCurveList();
            DataRunName = LBRunNames.Text;

            if (string.Compare(sTVDDepth, sMDDepth) == 0)
            {
                RBMD.Checked = true;
                RBTVD.Checked = false;
            }

            if (RBTVD.Checked)
                szDepth = sTVDDepth;
            else
                szDepth = sMDDepth;

            if (szDepth.Trim().Length > 0 && WMPlotTPR._ImportFileType == ImportFileType.DPK)
            {
                sfirstChar = (sbyte)Convert.ToChar(szDepth.Substring(0, 1));
                if (sfirstChar < (sbyte)'0' || sfirstChar > (sbyte)'9')
                    szDepth = szDepth.Substring(1);
                if (string.Compare(UserDepthUnits, "m") == 0)
                {
                    // Currently the DataRun depth is saved as feet
                    iValue = Convert.ToDouble(szDepth);
                    // Divides feet by 3.2808333333 feet per metre: "1000" becomes about 304.8006,
                    // shown at full precision without trimming.
                    iValue = iValue / 3.2808333333;
                    szDepth = iValue.ToString();
                }
            }
            TBDepth.Text = szDepth;
            Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// Copies each list position's selection into iSelected; flags past the list's count keep
        /// their old values.
        /// </summary>
        private void LBCurveNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;

            for (i = 0; i < this.LBCurveNames.Items.Count; i++)
            {
                if (this.LBCurveNames.GetSelected(i))
                    WMPlotTPR.iSelected[i] = 1;
                else
                    WMPlotTPR.iSelected[i] = 0;
            }

        }

        /// <summary>
        /// Clears the curve list, saves settings, disposes the chart and clears the import flag.
        /// </summary>
        private void WMPlotTPR_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.LBCurveNames.Items.Clear();
            SaveFileSettings();
            if (GLGraph != null)
                GLGraph.Dispose();
            bRunningDPKImport = false;
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }


        /// <summary>
        /// e.X is the splitter's new position, used as the data side's width.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ChangeWidthView(e.X);
        }

        private void WMPlotTPR_SizeChanged(object sender, EventArgs e)
        {
            // Mono scales the form while InitializeComponent lays it out, before ShowFileList makes
            // the chart.
            if (GLGraph == null)
                return;
            ChangeHeightView();
            // With -1, -1, as in panel4_Paint, the marker is taken down, and the result is stored
            // as the last marker index.
            lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
        }

        /// <summary>
        /// Hides rather than closes, so FormClosed is not raised; the settings are saved here
        /// instead.
        /// </summary>
        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.LBCurveNames.Items.Clear();
            if (GLGraph != null)
                GLGraph.Dispose();
            this.LBCurveNames.Items.Clear();
            SaveFileSettings();
            bRunningDPKImport = false;
            Hide();
        }
    
        /// <summary>
        /// Needs a selected curve, run and well, and a filter other than 5. Each selected curve's
        /// listed name is cut to the name kept in CurveNames. The checks stop at the first curve
        /// with a blank or unknown unit, showing the listed name as the caption. When all pass,
        /// settings are saved, the chart is disposed and the form is hidden.
        /// </summary>
        private void BTImport_Click(object sender, EventArgs e)
        {
            int i, index;
            string Name = null;
            if (this.LBCurveNames.SelectedIndex < 0)
                return;
            if (this.LBRunNames.SelectedIndex < 0)
                return;
            if (this.LBWellNames.SelectedIndex < 0)
                return;
            if (WMPlotTPR.iListFilterType == 5)
                return;
            if (XUnits.IndexOf("DEPTH") >= 0)
            {
                MessageBox.Show("Unable to import data...Selected LAS file has no time values.");
            }
            else
            {
                int iCurveType;
                for (i = 0; i < this.LBCurveNames.Items.Count; i++)
                {
                    if (WMPlotTPR.iSelected[i] == 0)
                        continue;
                    Name = this.LBCurveNames.Items[i].ToString();
                    if (WMPlotTPR.bRESTool == false)
                    {
                        // With bRESTool false, "RUN1 - Quartzdyne Pressure" becomes "Quartzdyne
                        // Pressure"; with it true, Substring(0, 5 - 1) gives "RUN1". A "- " at
                        // position 0 is not taken as a separator.
                        if (Name.IndexOf("- ") > 0)
                            Name = Name.Substring(Name.IndexOf("- ") + 2);
                    }
                    else
                    {
                        if (Name.IndexOf("- ") > 0)
                            Name = Name.Substring(0, Name.IndexOf("- ") - 1);
                    }
                    // The cut name must be in CurveNames; otherwise IndexOf gives -1 and the
                    // CurveUnitNames indexer throws.
                    index = CurveNames.IndexOf(Name);
                    Name = CurveUnitNames[index].ToString();
                    if (CurveUnitNames[index].ToString().Trim().Length == 0)
                    {
                        MessageBox.Show("Unable to import data...No Units found for Curve.", LBCurveNames.Items[i].ToString());
                        return;
                    }
                    iCurveType = GetCurveTypeUnit(CurveUnitNames[index].ToString());
                    if (iCurveType == (int)EDataImportType.Other)
                    {
                        MessageBox.Show("Unable to import data...Unknown unit type for Curve.", LBCurveNames.Items[i].ToString());
                        return;
                    }
                }
                SaveFileSettings();
                bRunningDPKImport = false;
                if (GLGraph != null)
                    GLGraph.Dispose();
                Hide();
            }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            if (GLGraph == null)
                return;
            Point p = Cursor.Position;
            // Cursor.Position is a screen point; when it falls in 1..Width by 1..Height less the
            // toolbar, bOne is set.
            if (p.X > 0 && p.X <= Width && p.Y > 0 && p.Y <= Height - toolStrip1.Height)
                bOne = true;
            // The marker is erased, the chart is repainted, and the marker is redrawn over it from
            // the last stored indices: a repaint that covers the marker leaves none to erase later.
            GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
            GLGraph.RePaintObjects(e.Graphics, panel4.Width, panel4.Height - toolStrip1.Height);
            lLastMarkerXIndex = GLGraph.ShowRevPoint(lLastMarkerXIndex, lLastMarkerYIndex, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
        }

        private void panel4_SizeChanged(object sender, EventArgs e)
        {
            // Mono scales the form while InitializeComponent lays it out, before ShowFileList makes
            // the chart.
            if (GLGraph == null)
                return;
            bool bContext = false;
            var g = panel4.CreateGraphics();
            Point p_tmp = default(Point);
            // When maximized, the pointer is moved down to the form's bottom before the redraw,
            // then to 10 pixels left of the right edge at its former Y.
            if (WindowState == FormWindowState.Maximized)
            {
                bContext = true;
                p_tmp = Cursor.Position;
                Cursor.Position = new Point(Cursor.Position.X, Height + Top);
            }

            GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, 0, GPlotType.Monitor);
            g.Dispose();
            if (bContext)
                Cursor.Position = new Point(Width + Left - 10, p_tmp.Y);
        }

        /// <summary>
        /// A left press stores the screen anchor, with one border width added to X, and the panel
        /// point. ieY later starts bar dragging. A band left from before is dropped and the form
        /// invalidated. A right press anchors Y with Border3DSize.Width, the same term
        /// panel4_MouseMove subtracts for its 5-pixel test. Every press, middle included, is passed
        /// to GLGraph.MouseDown.
        /// </summary>
        private void panel4_MouseDown(object sender, MouseEventArgs e)
        {
            Graphics g = null;
            if (e.Button == MouseButtons.Left)
            {
                ZoomedWin.mouseDown = true;
                ZoomedWin.XDown = e.X + Left + panel4.Left + SystemInformation.Border3DSize.Width;
                ZoomedWin.YDown = e.Y + Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height;
                ZoomedWin.iStartX = ZoomedWin.XDown;
                ZoomedWin.iStartY = ZoomedWin.YDown;
                ZoomedWin.ieX = e.X;
                ZoomedWin.ieY = e.Y;
                if (ZoomedWin.haveRect)
                {
                    ZoomedWin.haveRect = false;
                    Invalidate();
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                ZoomedWin.mouseDown = true;
                ZoomedWin.XDown = e.X + Left + panel4.Left;
                ZoomedWin.YDown = e.Y + Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Width;
                ZoomedWin.iStartX = ZoomedWin.XDown;
                ZoomedWin.iStartY = ZoomedWin.YDown;
                ZoomedWin.mouseMoving = false;
                ZoomedWin.haveRect = false;
            }
            g = panel4.CreateGraphics();
            GLGraph.MouseDown(g, e.X, e.Y, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
            g.Dispose();
        }

        private void printHardcopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintHardCopy();
        }

        private void changePropertiesStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeProperties();
        }

        private void BTNewFile_Click(object sender, EventArgs e)
        {
            string Path, File;

            Path = null;
            File = null;

            // The same null variable goes to both path arguments, so the stored folders stay as
            // they are.
            GetWMFilePath(ref File, ref Path, ref Path);
            if (!string.IsNullOrEmpty(File))
            {
                Cursor = Cursors.WaitCursor;
                bRESTool = false;
                this.Text = "WFT File Data Selection & Preview ";
                Text += File;
                // The previous package is closed before the new one opens; the old chart is
                // disposed before ShowFileList makes the next.
                CloseDPK();
                InitDPK(ref File);
                if (GLGraph != null)
                    GLGraph.Dispose();
                panel4.Invalidate();
                ShowFileList(ref File);
                CBFilter2.Hide();
                if (CBFilter.SelectedIndex == 0)
                    PlotCurves();
                Cursor = Cursors.Arrow;
            }
            else
                Cursor.Position = new Point(Cursor.Position.X, panel4.Height + Top);
        }

        /// <summary>
        /// Stores the new filter, reloads the curve list by file type and plots for Single TPR.
        /// Import is off for index 5, matching the early return in BTImport_Click.
        /// </summary>
        private void CBFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            WMPlotTPR.iListFilterType = CBFilter.SelectedIndex;
            if (WMPlotTPR._ImportFileType == ImportFileType.DPK)
                LoadCurveList();
            else
                SetLASCurves(WMPlotTPR.iListFilterType);
            if (WMPlotTPR.iListFilterType == 0)
                PlotCurves();
            if (WMPlotTPR.iListFilterType == 5)
                BTImport.Enabled = false;
            else
                BTImport.Enabled = true;
        }


        /// <summary>
        /// With no button held, the readouts and marker follow the pointer. A right drag draws the
        /// zoom band. A left drag pans a zoomed chart, or drags a bar when the chart is not zoomed.
        /// </summary>
        private void panel4_MouseMove(object sender, MouseEventArgs e)
        {
            string szDummy;
            int iX, iXIndex, iXActual;
            bool bFound;
            Graphics g = null;

            szDummy = null;
            double dX, dY, iYMarker;
            Point P1;
            P1 = default(Point);

            bFound = false;
            if (e.Button == MouseButtons.None)
            {
                ZoomedWin.mouseMoving = false;
                ZoomedWin.haveRect = false;
                ZoomedWin.mouseDown = false;
                if (GLines.bIsChart())
                {
                    iX = e.X;
                    // X = -1 comes from MouseClear; the last real X kept in Module1.iLastMouseX is
                    // used instead, so the readouts refresh without the mouse moving.
                    if (e.X == -1)
                        iX = Module1.iLastMouseX;
                    Module1.iLastMouseX = iX;
                    g = panel4.CreateGraphics();
                    dY = GLGraph.getY(g, iX, e.Y, panel4.Width, panel4.Height - toolStrip1.Height);
                    dX = GLGraph.getX(iX);
                    iYMarker = GLGraph.getMarkerY(e.Y);
                    iXActual = GLGraph.getXActual(iX);
                    iXIndex = GLGraph.getXIndex(iX);

                    if (bOne)
                    {
                        bOne = false;
                    }
                    else
                    {
                        // The marker moves only when the pointer maps to an index of 0 or more and
                        // an actual X above 0; lLastMarkerYIndex keeps that actual X for later
                        // repaints.
                        if (iXIndex >= 0 && iXActual > 0)
                        {
                            lLastMarkerXIndex = GLGraph.ShowRevPoint(iXIndex, iXActual, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                            lLastMarkerYIndex = iXActual;
                        }
                        else
                        {
                            iXIndex = 0;
                        }

                        // Readouts longer than 8 characters are cut to 8, so 1234.56789 shows as
                        // "1234.567".
                        szDummy = dX.ToString();
                        if (szDummy.Length >= 9)
                            szDummy = szDummy.Substring(0, 8);
                        TBTime.Text = szDummy;
                        szDummy = dY.ToString();
                        if (szDummy.Length >= 9)
                            szDummy = szDummy.Substring(0, 8);
                        TBValue.Text = szDummy;
                        szDummy = iYMarker.ToString();
                        if (szDummy.Length >= 9)
                            szDummy = szDummy.Substring(0, 8);
                        TBCross.Text = szDummy;
                    }
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                if (GLines.bIsChart() && ZoomedWin.mouseDown)
                {
                    // The band starts only after more than 5 px of movement, so a plain right
                    // click still reaches the context menu without zooming. The anchor is in
                    // screen coordinates, as panel4_MouseDown set it.
                    if (Math.Abs(ZoomedWin.XDown - Left - panel4.Left - e.X) > 5 || Math.Abs(ZoomedWin.YDown - Top - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Width - e.Y) > 5)
                    {
                        P1.X = e.X + Left + panel4.Left;
                        P1.Y = e.Y + Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height;

                        // The previous band is drawn again first to take it down, then the new one
                        // is drawn and its corner kept.
                        if (ZoomedWin.mouseMoving)
                            RubberRectangle(ZoomedWin.XDown, ZoomedWin.YDown, ZoomedWin.oldXDown, ZoomedWin.oldYDown);
                        RubberRectangle(ZoomedWin.XDown, ZoomedWin.YDown, P1.X, P1.Y);
                        ZoomedWin.mouseMoving = true;
                        ZoomedWin.oldXDown = P1.X;
                        ZoomedWin.oldYDown = P1.Y;
                        ZoomedWin.haveRect = true;
                    }
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (GLines.bIsChart())
                {
                    P1.X = e.X + Left + panel4.Left + SystemInformation.Border3DSize.Width;
                    P1.Y = e.Y + Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height;
                    if (ZoomedWin.mouseDown && GLines.bZoomed)
                    {
                        lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                        ZoomedWin.mouseMoving = true;
                        // Panning is incremental: with the anchor at 400 and the pointer at 412,
                        // the chart pans 12 and the anchor moves to 412, so moves of 5 pixels or
                        // less build up until one exceeds 5.
                        int iPanX = P1.X - ZoomedWin.iStartX;
                        int iPanY = P1.Y - ZoomedWin.iStartY;
                        if (Math.Abs(iPanY) > 5 || Math.Abs(iPanX) > 5)
                        {
                            g = panel4.CreateGraphics();

                            GLGraph.Pan(g, panel4.Width, panel4.Height - toolStrip1.Height, iPanX, iPanY);
                            ZoomedWin.iStartX = P1.X;
                            ZoomedWin.iStartY = P1.Y;
                        }
                    }
                    else if (ZoomedWin.ieY >= 0 && !GLines.bZoomed)
                    {
                        lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                        g = panel4.CreateGraphics();
                        // ieY is set by a left press and reset to -1 on release; it follows the
                        // pointer only while CheckBarMove reports a bar was moved.
                        bFound = GLGraph.CheckBarMove(g, ZoomedWin.ieY, e.Y, panel4.Width, panel4.Height - toolStrip1.Height);

                        if (bFound)
                            ZoomedWin.ieY = e.Y;
                    }
                }

            }
            // Only the Graphics from the last CreateGraphics call is disposed here.
            if (g != null)
                g.Dispose();
        }

        private void panel4_MouseUp(object sender, MouseEventArgs e)
        {
            int iTemp, X1, X2, Y1, Y2;
            Graphics g = null;

            if (ZoomedWin.haveRect && GLines.bIsChart())
            {
                // The form's zoom flag is set before ZoomWindow runs, whatever it returns.
                if (!ZoomedWin.bZoomed)
                    ZoomedWin.bZoomed = true;

                // The screen anchors are turned back into panel coordinates and the corners
                // sorted, so X1 500 and X2 300 become 300 and 500.
                X1 = ZoomedWin.XDown - Left - panel4.Left;
                X2 = ZoomedWin.oldXDown - Left - panel4.Left;
                Y1 = ZoomedWin.YDown - Top - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Height;
                Y2 = ZoomedWin.oldYDown - Top - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Height;

                if (X2 < X1)
                {
                    iTemp = X1;
                    X1 = X2;
                    X2 = iTemp;
                }
                if (Y2 < Y1)
                {
                    iTemp = Y1;
                    Y1 = Y2;
                    Y2 = iTemp;
                }

                g = panel4.CreateGraphics();
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                bool bZoomed = GLGraph.ZoomWindow(g, panel4.Width, panel4.Height - toolStrip1.Height, X1, Y1, X2, Y2);
                g.Dispose();
                if (bZoomed)
                {
                    // Zoom Out, the four pans, Compress and Expand are enabled only when ZoomWindow
                    // reports that it zoomed.
                    TBZoomOut.Enabled = true;
                    TBPanLeft.Enabled = true;
                    TBPanRight.Enabled = true;
                    TBPanUp.Enabled = true;
                    TBPanDown.Enabled = true;
                    TBCompressChart.Enabled = true;
                    TBExpandChart.Enabled = true;

                }

            }

            // The chart's menu opens on a right-button release that drew no zoom band.
            if (e.Button == MouseButtons.Right && !ZoomedWin.haveRect)
                contextMenuStrip1.Show(panel4, e.Location);
            // Every release resets the drag state, and ieY = -1 stops bar dragging until the next
            // left press.
            ZoomedWin.mouseDown = false;
            ZoomedWin.mouseMoving = false;
            ZoomedWin.haveRect = false;
            ZoomedWin.ieY = -1;
        }

        private void unZoomWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreImage();
        }

        /// <summary>
        /// Replots on any click in the run list while Single TPR lists curves.
        /// </summary>
        private void LBRunNames_Click(object sender, EventArgs e)
        {
            if (CBFilter.SelectedIndex == 0 && this.LBCurveNames.Items.Count > 0)
                PlotCurves();
        }

        private void TSBPlot_Click(object sender, EventArgs e)
        {
            PrintHardCopy();
        }

        private void TSPProperty_Click(object sender, EventArgs e)
        {
            ChangeProperties();
        }

        private void TBZoomOut_Click(object sender, EventArgs e)
        {
            RestoreImage();
        }

        /// <summary>
        /// Pans only when GLines reports a zoom. The step is a tenth of the panel width, so a width
        /// of 582 moves 58 pixels left. The pan buttons below use a tenth of the chart height for
        /// vertical steps.
        /// </summary>
        private void TBPanLeft_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed)
            {
                int iX;
                iX = -(panel4.Width / 10);
                g = panel4.CreateGraphics();
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                GLGraph.Pan(g, panel4.Width, panel4.Height - toolStrip1.Height, iX, 0);
            }
        }

        private void TBPanRight_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed)
            {
                int iX;
                iX = panel4.Width / 10;
                g = panel4.CreateGraphics();
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                GLGraph.Pan(g, panel4.Width, panel4.Height - toolStrip1.Height, iX, 0);
            }
        }

        private void TBPanUp_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed)
            {
                int iY;
                iY = -((panel4.Height - toolStrip1.Height) / 10);
                g = panel4.CreateGraphics();
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                GLGraph.Pan(g, panel4.Width, panel4.Height - toolStrip1.Height, 0, iY);
            }
        }

        private void TBPanDown_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed)
            {
                int iY;
                iY = (panel4.Height - toolStrip1.Height) / 10;
                g = panel4.CreateGraphics();
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
                GLGraph.Pan(g, panel4.Width, panel4.Height - toolStrip1.Height, 0, iY);
            }

        }


        /// <summary>
        /// Acts when zoomed or when one group holds one plot, redrawing with -10 as the fourth
        /// argument where a plain redraw passes 0; TBCompressChart_Click passes 10.
        /// </summary>
        private void TBExpandChart_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed || (iNumberOfPlotGroups == 1 && iNumberOfPlots == 1))
            {
                g = panel4.CreateGraphics();
                GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, -10, GPlotType.Monitor);
                if (GLines.bZoomed)
                    ZoomedWin.bZoomed = true;
            }
        }

        private void TBCompressChart_Click(object sender, EventArgs e)
        {
            Graphics g = null;
            if (GLines.bZoomed || (iNumberOfPlotGroups == 1 && iNumberOfPlots == 1))
            {
                g = panel4.CreateGraphics();
                GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, 10, GPlotType.Monitor);
                if (GLines.bZoomed)
                    ZoomedWin.bZoomed = true;
            }

        }




        /// <summary>
        /// The marker call with -1, -1 takes down any marker on entry; panel4_MouseLeave does the
        /// same on exit.
        /// </summary>
        private void panel4_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
            // The Time, Value and Cross labels and boxes are live only while the pointer is over
            // the chart.
            LBTime.Enabled = true;
            TBTime.Enabled = true;
            LBValue.Enabled = true;
            TBValue.Enabled = true;
            LBCross.Enabled = true;
            TBCross.Enabled = true;
            lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
        }

        private void panel4_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            LBTime.Enabled = false;
            TBTime.Enabled = false;
            LBValue.Enabled = false;
            TBValue.Enabled = false;
            LBCross.Enabled = false;
            TBCross.Enabled = false;
            lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
        }

        /// <summary>
        /// Redraws the marker from the stored indices after the panel is resized.
        /// </summary>
        private void panel4_Resize(object sender, EventArgs e)
        {
            // Mono scales the form while InitializeComponent lays it out, before ShowFileList makes
            // the chart.
            if (GLGraph == null)
                return;
            lLastMarkerXIndex = GLGraph.ShowRevPoint(lLastMarkerXIndex, lLastMarkerYIndex, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
        }

        /// <summary>
        /// Takes the marker down, then unzooms a zoomed chart or otherwise redraws with -1 as the
        /// fourth argument.
        /// </summary>
        private void panel4_DoubleClick(object sender, EventArgs e)
        {
            Graphics g = null;
            lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
            if (GLines.bZoomed)
            {
                RestoreImage();
            }
            else
            {
                g = panel4.CreateGraphics();
                GLGraph.ReDrawObjects(g, panel4.Width, panel4.Height - toolStrip1.Height, -1, GPlotType.Monitor);
                g.Dispose();
            }
        }

        /// <summary>
        /// Shows the marker at the stored indices, passes the form's position to SetGridData, sets
        /// bOne and takes the marker down again.
        /// </summary>
        private void TBGrid_Click(object sender, EventArgs e)
        {
            if (GLines.bIsChart())
            {
                lLastMarkerXIndex = GLGraph.ShowRevPoint(lLastMarkerXIndex, lLastMarkerYIndex, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);

                GLGraph.SetGridData(Left, Top);
                bOne = true;
                lLastMarkerXIndex = GLGraph.ShowRevPoint(-1, -1, Left + panel4.Left + SystemInformation.Border3DSize.Width * 2, Top + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height, panel4.Width, panel4.Height - toolStrip1.Height);
            }
        }

        /// <summary>
        /// KeyPreview makes the form see keys before its controls. Escape moves GLGraph to its next
        /// line marker and refreshes the readouts. F1 opens help modeless from PanRunTimeFolder,
        /// which must end with a path separator.
        /// </summary>
        private void WMPlotTPR_KeyUp(object sender, KeyEventArgs e)
        {
            string szFile = null;
            string szPath = null;

            if (string.Compare(e.KeyCode.ToString(), "Escape") == 0)
            {
                GLGraph.SetNextLineMarker();
                MouseClear();
            }
            if (string.Compare(e.KeyCode.ToString(), "F1") == 0)
            {
                szPath = WMPlotTPR.PanRunTimeFolder;
                szFile = szPath + "help\\WFT_GaugeDataImport.htm";
                ShowWMPlotTPRHelp(ref szFile, 0);
            }
        }

        /// <summary>
        /// Runs for both radio buttons and shows the stored depth string for the checked one,
        /// without the metre conversion done on run selection.
        /// </summary>
        private void RBMD_CheckedChanged(object sender, EventArgs e)
        {
            if (RBTVD.Checked)
            {
                TBDepth.Text = sTVDDepth;
            }
            else
            {
                TBDepth.Text = sMDDepth;
            }
        }

        private void BTUnits_Click(object sender, EventArgs e)
        {
            SetUpUserUnits();
            return;
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// For LAS files only the index is stored; for DPK the curve list reloads and any index
        /// other than 0 replots.
        /// </summary>
        private void CBFilter2_SelectedIndexChanged(object sender, EventArgs e)
        {
            WMPlotTPR.iListFilter2Type = CBFilter2.SelectedIndex;
            if (WMPlotTPR._ImportFileType == ImportFileType.DPK)
                LoadCurveList();
            else
                return;
            if (WMPlotTPR.iListFilter2Type != 0)
                PlotCurves();
        }

        /// <summary>
        /// With disposing true, the designer components are released and base disposal runs in the
        /// finally block even if that release throws.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    DisposeComponents();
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
    }

}
