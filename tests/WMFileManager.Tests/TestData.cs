using System.Collections.Generic;
using System.Globalization;

namespace WMFileManager.Tests
{
    /// <summary>
    /// Small LAS files and data packages written for each test.
    /// </summary>
    internal static class TestData
    {
        internal const string Header = "~VERSION INFORMATION\n VERS.                 2.0 : CWLS LOG ASCII STANDARD\n WRAP.                  NO : ONE LINE PER STEP\n~WELL INFORMATION\n WELL.                 A-1 : WELL\n DATE.          2026-01-01 : DATE\n~CURVE INFORMATION\n";

        /// <summary>
        /// A LAS file of the curve lines given ("MNEM.UNIT : Description") and rows of values.
        /// </summary>
        internal static string Las(string szName, string[] szCurves, string[] szRows)
        {
            return Ui.WriteFile(szName, Header + " " + string.Join("\n ", szCurves) + "\n~A\n" + string.Join("\n", szRows) + "\n");
        }

        /// <summary>
        /// Elapsed seconds, pressure in kPa, temperature in deg C, volume in cc, rate in bbl/day,
        /// and a gamma ray in API units; ten rows.
        /// </summary>
        internal static string Station(string szName)
        {
            List<string> Rows = new List<string>();
            for (int i = 0; i < 10; i++)
                Rows.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4} {5}", i * 60, 20000 + i * 100, 100 + i, i * 5, i < 5 ? 10 : 0, 50 + i));
            return Las(szName, new string[] {
                "ETIM.S        : Elapsed Time",
                "PRES.KPA      : Quartzdyne Pressure",
                "TEMP.DEGC     : Quartzdyne Temperature",
                "VOLU.CC       : Pretest Volume",
                "RATE.BBL/D    : Pump Flow Rate",
                "GR  .API      : Gamma Ray" }, Rows.ToArray());
        }

        /// <summary>
        /// Two wells; A-1 has two runs with curves of modules RMP and RHP.
        /// </summary>
        internal static string Package(string szName)
        {
            string szRun = "<Time>0 10 20 30</Time>"
                + "<Curve Name=\"Quartzdyne Pressure\" Module=\"RMP\" Unit=\"psia\">3500 3400 3450 3500</Curve>"
                + "<Curve Name=\"Quartzdyne Temperature\" Module=\"RMP\" Unit=\"degF\">210 210.5 211 211.5</Curve>"
                + "<Curve Name=\"Pretest Volume\" Module=\"RHP\" Unit=\"cc\">0 5 10 10</Curve>";
            return Ui.WriteFile(szName, "<DataPackage><Well Name=\"A-1\">"
                + "<DataRun Name=\"Station 1\" MD=\"1000.00\" TVD=\"990.50\">" + szRun + "</DataRun>"
                + "<DataRun Name=\"Station 2\" MD=\"1100\" TVD=\"1090\">" + szRun + "</DataRun>"
                + "</Well><Well Name=\"B-2\"><DataRun Name=\"Station 9\" MD=\"2000\" TVD=\"1990\">" + szRun + "</DataRun></Well></DataPackage>");
        }
    }
}
