using System;
using System.IO;
using ObreVel;

/// <summary>
/// The members of Module1 that the C++ build took from the C runtime and the native data-package
/// library, written for the managed build.
/// </summary>
internal partial class Module1
{
	/// <summary>
	/// The file of units that LoadUserUnits reads, one unit a line: TOKEN:PLOTUNIT,KIND.
	/// </summary>
	internal const string UserUnitsFile = "UserUnits.txt";

	// The last mouse X over the chart; MouseClear replays it.
	internal static int iLastMouseX = 0;
	internal static bool bVista = false;
	// The data-package interface, made once by InitializeApi.
	internal static WM.T1WMInterface api = null;

	internal static WM.T1WMInterface CreateWMInterface()
	{
		return new WM.T1WMInterface();
	}

	internal static string GetOSVersion()
	{
		return Environment.OSVersion.Version.Major.ToString();
	}

	internal static double pow(double p0, double p1)
	{
		return Math.Pow(p0, p1);
	}

	internal static double log10(double p0)
	{
		return Math.Log10(p0);
	}

	/// <summary>
	/// C's fmod: the remainder truncated toward zero, with the sign of p0.
	/// </summary>
	internal static double fmod(double p0, double p1)
	{
		return p0 % p1;
	}

	internal static double floor(double p0)
	{
		return Math.Floor(p0);
	}

	internal static double fabs(double p0)
	{
		return Math.Abs(p0);
	}

	/// <summary>
	/// Fills WMPlotTPR.UserUnits with "TOKEN:PLOTUNIT" and WMPlotTPR.UserUnitClass with the
	/// EDataImportType number of the same line. The file is read from PanUnitsFolder, or from the
	/// folder the library was loaded from (before any shadow copy) while that is empty. The lists are emptied first, so a second call adds
	/// no duplicates and a missing file leaves them empty.
	/// </summary>
	internal static void LoadUserUnits()
	{
		string szFolder = WMPlotTPR.PanUnitsFolder;
		string szFile;
		int iComma;

		WMPlotTPR.UserUnits.Clear();
		WMPlotTPR.UserUnitClass.Clear();
		if (szFolder == string.Empty)
			szFolder = Path.GetDirectoryName(new Uri(typeof(Module1).Assembly.CodeBase).LocalPath);
		szFile = Path.Combine(szFolder, UserUnitsFile);
		if (!File.Exists(szFile))
			return;
		foreach (string szLine in File.ReadAllLines(szFile))
		{
			iComma = szLine.LastIndexOf(",");
			if (iComma < 0)
				continue;
			WMPlotTPR.UserUnits.Add(szLine.Substring(0, iComma).Trim());
			WMPlotTPR.UserUnitClass.Add(Convert.ToInt32(szLine.Substring(iComma + 1)));
		}
	}
}
