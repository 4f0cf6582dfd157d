/*
 * Opens the application's forms for a caller outside them and copies their results back through
 * ref arguments. The grid preview is shown modeless and the plot window is constructed; in each
 * case the call then waits in an Application.DoEvents loop until a flag on the form clears. After
 * the plot window finishes, its file, well and run names and its curve list are copied out before
 * it is disposed. The remaining methods forward to static WMPlotTPR calls or clear array
 * references.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualC;
using Microsoft.Win32;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.Serialization.Formatters.Soap;
using ObreVel;

namespace ObreVel
{
    public class CWMFileManager_Test
    {
        public CWMFileManager_Test()
        {
            int lPlotData = 0;
        }
    }

    public class CWMFileManager
    {
        /// <summary>
        /// The wait blocks this call but keeps processing messages, so other UI events, including
        /// re-entrant calls, can run meanwhile.
        /// </summary>
        public void ShowWMCBData()
        {
            ClassGridForm ClassGridForm = null;
            ClassGridForm = new ClassGridForm();
            ClassGridForm.PasteToGridViewFromClipboard();
            ClassGridForm.dataGridView1.Text = "Preview Data";
            ClassGridForm.Show();
            // We must wait here until this form closes
            while (ClassGridForm.bRunning == true)
                Application.DoEvents();
        }

        public void ShowPSAbout(ref string SecLibVersion, ref string PSVersion)
        {
            PSAbout PSAbout = null;
            PSAbout = new PSAbout(ref SecLibVersion, ref PSVersion);
            PSAbout.Visible = false;
            // ShowDialog blocks until the about box closes.
            PSAbout.ShowDialog();
        }

        // our help functions that support html help and modal WM
        public void ShowHTMLHelp(ref string strLocation, int iModal)
        {
            // call the right function in Plot TPR
            WMPlotTPR.ShowWMPlotTPRHelp(ref strLocation, iModal);
        }

        public void CloseLogData()
        {
            // call the right function in Plot TPR
            WMPlotTPR.CloseDPK();
        }

        public void DestroyStringList(int Count, ref string[] sList)
        {
            int iIndex;
            iIndex = 0;

            while (iIndex < Count)
            {
                ++iIndex;
            }
        }
        /// <summary>
        /// Only the first row is cleared; the outer array stays.
        /// </summary>
        public void DestroyIntColumn(ref int[][] iColumn)
        {
            iColumn[0] = null;
        }

        /// <summary>
        /// Sets the caller's own variable to null through ref.
        /// </summary>
        public void DestroyDoubleColumn(ref double[] dColumn)
        {
            dColumn = null;
        }

        /// <summary>
        /// Shows the plot window, waits for its import to finish, and returns the number of curve
        /// list items. StrList and iColumnSelected[0] are filled in two passes: first pressure,
        /// temperature, other and unknown types, then rate and volume types.
        /// </summary>
        public int ShowWMPlotTPR(ref string File, ref string szWell, ref string szDataRun, ref string[] StrList, ref int[][] iColumnSelected, ref string szDepthUnit)
        {

            {
                WMPlotTPR WMPlotTPR = null;

                int iRetVal;
                EDataImportType iCType;

                int iCtr;
                int iCtr1;

                string szUnits = null;

                iCtr1 = 0;

                System.Windows.Forms.Application.EnableVisualStyles();
                // The static setup calls run before the window is constructed with the same file.
                WMPlotTPR.InitDPK(ref File);

                WMPlotTPR.SetDepthUnits(ref szDepthUnit);

                int iRet;
                int iRetVal1;
                WMPlotTPR = new WMPlotTPR(ref File);

                bool bDisposeFail = false;
                try
                {
                    // wait for process to complete
                    while (WMPlotTPR.bRunningDPKImport == true)
                        Application.DoEvents();

                    File = WMPlotTPR.FileName;
                    szWell = WMPlotTPR.WellName;
                    szDataRun = WMPlotTPR.DataRunName;

                    iRetVal = 0;

                    if (WMPlotTPR.LBCurveNames.Items.Count > 0)
                    {
                        // StrList must already hold at least as many entries as the window lists;
                        // only iColumnSelected[0] is allocated here.
                        iColumnSelected[0] = new int[WMPlotTPR.LBCurveNames.Items.Count];
                        // roll through the data to fill thingn up
                        for (iCtr1 = 0; iCtr1 <= 1; iCtr1++)
                        {
                            for (iCtr = 0; iCtr < WMPlotTPR.LBCurveNames.Items.Count; iCtr++)
                            {
                                szUnits = WMPlotTPR.LBCurveNames.Items[iCtr].ToString();
                                // strip out the headings? and concentrate on the bits after the '-'
                                if (WMPlotTPR.bRESTool == false)
                                {
                                    // Without bRESTool, the text after "- " is kept; with it, the
                                    // text before " - " is kept, so "Pressure - PRES" gives "PRES"
                                    // or "Pressure". The result must appear in CurveNames, or
                                    // IndexOf returns -1 and the unit lookup throws.
                                    if (szUnits.IndexOf("- ") > 0)
                                        szUnits = szUnits.Substring(szUnits.IndexOf("- ") + 2);
                                }
                                else
                                {
                                    if (szUnits.IndexOf("- ") > 0)
                                        szUnits = szUnits.Substring(0, szUnits.IndexOf("- ") - 1);
                                }

                                iRet = WMPlotTPR.CurveNames.IndexOf(szUnits);
                                szUnits = WMPlotTPR.CurveUnitNames[iRet].ToString();

                                iCType = (EDataImportType)WMPlotTPR.GetCurveTypeUnit(szUnits);

                                // Pass 0 keeps every type except rate and volume, and pass 1 keeps
                                // only those, so rate and volume curves come last in StrList.
                                if (iCtr1 == 0 && (iCType == EDataImportType.LASRateC3S || iCType == EDataImportType.Volume))
                                    continue;

                                if (iCtr1 == 1 && iCType != EDataImportType.LASRateC3S && iCType != EDataImportType.Volume)
                                    continue;
                                    
                                // add into the array
                                StrList[iRetVal] = WMPlotTPR.LBCurveNames.Items[iCtr].ToString();
                                // The selection flag moves with its item, so iColumnSelected[0][k]
                                // matches StrList[k].
                                iColumnSelected[0][iRetVal] = WMPlotTPR.iSelected[iCtr];
                                ++iRetVal;
                            }
                        }
                    }

                    System.GC.Collect();

                    iRetVal1 = WMPlotTPR.LBCurveNames.Items.Count;
                    // On success, the finally block skips Dispose and the line after it disposes.
                    // On an exception, the finally block disposes and the exception propagates, so
                    // the window is disposed once either way.
                    bDisposeFail = true;
                }
                finally
                {
                    if (bDisposeFail == false)
                        WMPlotTPR.Dispose();
                }
                
                WMPlotTPR.Dispose();
                // Every item falls into exactly one pass, so this count equals the number of
                // entries written.
                return iRetVal1;
            }
        }
    }
}
