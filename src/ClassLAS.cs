/*
 * Reads an LAS well-log text file in two passes. initLAS scans the header sections and counts the
 * data records, filling the curve, parameter and log-name arrays and passing the well name, stop
 * depth and curve units to WMPlotTPR. It also stores the record count in the static
 * lNoOfDataPoints. GetLASCurve then rereads the same file and sizes its output arrays from that
 * count. It finds the time or depth column and the requested curve, and parses one value of each
 * from every record through GetDataPoint. Both passes share the section, wrap and name-list
 * helpers, and reset the instance counters before they start.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ObreVel;
/// <summary>
/// One instance holds the parsed header of one file in arrays with a fixed capacity of 250. A file
/// with more curves, parameters or log names than that throws IndexOutOfRangeException inside the
/// try block of whichever pass is running, and that pass returns false.
/// </summary>
class ClassLAS : IDisposable
{
    /// <summary>
    /// Index 0 holds the well name, which initLAS sets to "Blank" when empty, and index 1 holds the
    /// date, both taken from the well section.
    /// </summary>
    public String[] WellData;

    /// <summary>
    /// The curve arrays are parallel: entry i of CurveMemonic, CurveDescription and CurveUnits
    /// describes the same curve, and only the first iNumberOfCurves entries belong to the current
    /// pass.
    /// </summary>
    public String[] CurveMemonic;

    public String[] CurveDescription;

    public String[] CurveUnits;

    /// <summary>
    /// The parameter arrays are parallel in the same way and are valid up to iNumberOfParams.
    /// </summary>
    public String[] ParamMemonic;

    public String[] ParamDescription;

    public String[] ParamUnits;

    /// <summary>
    /// Column names read from name lines in the other or data sections, appended in file order;
    /// iNumberOfLogNames is both their count and the next free slot.
    /// </summary>
    public String[] LogDataMemonic;

    public int iNumberOfCurves;

    public int iNumberOfParams;

    public int iNumberOfLogNames;

    /// <summary>
    /// Zero-based column of the time value in each data record, or -1 when GetLASCurve found none;
    /// iDepthPosition works the same way for depth.
    /// </summary>
    public int iTimePosition;

    public int iDepthPosition;

    /// <summary>
    /// Record count from the most recent initLAS on any instance, since the field is static.
    /// GetLASCurve sizes its output arrays from it, so initLAS must have read the same file first.
    /// </summary>
    public static int lNoOfDataPoints;

    //****************************************************************************/
    // Standard base class constructor
    //****************************************************************************/
    public ClassLAS()
    {
        int iSize;
        // Array initializer ClassLAS::WellData
        WellData = new string[2];
        // Array initializer ClassLAS::CurveMemonic
        iSize = 250;
        CurveMemonic = new string[iSize];
        // Array initializer ClassLAS::CurveDescription
        CurveDescription = new string[iSize];
        // Array initializer ClassLAS::CurveUnits
        CurveUnits = new string[iSize];
        // Array initializer ClassLAS::ParamMemonic
        ParamMemonic = new string[iSize];
        // Array initializer ClassLAS::ParamDescription
        ParamDescription = new string[iSize];
        // Array initializer ClassLAS::ParamUnits
        ParamUnits = new string[iSize];
        // Array initializer ClassLAS::LogDataMemonic
        LogDataMemonic = new string[iSize];
        iNumberOfCurves = 0;
        iNumberOfParams = 0;
        iNumberOfLogNames = 0;
    }

    /// <summary>
    /// Maps a marker line to a section number from the letter in its second character, so the '~'
    /// must be in column 0. A gives 6 (data), C gives 3 (curves), O gives 5, P gives 4
    /// (parameters), V gives 1 (version) and W gives 2 (well). Lowercase letters, any other letter
    /// and characters below 'A' give 0, which callers ignore. A line shorter than two characters
    /// throws.
    /// </summary>
    public int GetSection(string sBuf)
    {

        int iSection;
        string szText = null;
        int iOffset;
        iSection = 0;

        szText = sBuf;
        szText = sBuf.Substring(1, 1);
        char cChar = Convert.ToChar(szText);
        iOffset = cChar;
        // For "~W Well", the second character is 'W', whose offset from 'A' is 22, so the method
        // returns 2.
        iOffset = iOffset - 'A';
        switch (iOffset)
        {
            case 0:
                iSection = 6;
                break;
            case 1:
                break;
            case 2:
                iSection = 3;
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
            case 9:
                break;
            case 10:
                break;
            case 11:
                break;
            case 12:
                break;
            case 13:
                break;
            case 14:
                iSection = 5;
                break;
            case 15:
                iSection = 4;
                break;
            case 16:
                break;
            case 17:
                break;
            case 18:
                break;
            case 19:
                break;
            case 20:
                break;
            case 21:
                iSection = 1;
                break;
            case 22:
                iSection = 2;
                break;
        }
        return iSection;
    }

    /// <summary>
    /// Returns the trimmed text that starts iTrim columns after the label at iOffset and ends two
    /// columns before the first colon, so the column just before the colon is always dropped. For
    /// "VERS.   2.0 : x" with offsets 0 and 5, the colon is at 12 and the length is 12 - 6 = 6,
    /// which gives "   2.0" and then "2.0". A missing colon, or one that comes before the start,
    /// gives a negative length and throws.
    /// </summary>
    public String GetStringValue(String sBuf, int iOffset, int iTrim)
    {

        string szString;

        int iPositiion = sBuf.IndexOf(":");
        sBuf = sBuf.Substring(iOffset + iTrim, iPositiion - (iOffset + iTrim + 1)).Trim();
        szString = sBuf;

        return szString;

    }

    /// <summary>
    /// A non-numeric value throws FormatException here, and in either pass that ends the whole load
    /// through its catch.
    /// </summary>
    public double GetLASVersion(string sBuf, int iOffset, int iTrim)
    {
        double dVariable;
        sBuf = GetStringValue(sBuf, iOffset, iTrim);
        // LAS numbers use a '.' decimal point, whatever the culture.
        dVariable = System.Convert.ToDouble(sBuf, CultureInfo.InvariantCulture);
        return dVariable;
    }

    /// <summary>
    /// Only text that compares equal to "YES", case-sensitively, turns wrap mode on; "yes", "Y" or
    /// a blank value leave it off. The callers use the result to decide whether each data record
    /// spans several lines.
    /// </summary>
    public bool GetWrap(string sBuf, int iOffset, int iTrim)
    {
        bool bVariable;
        sBuf = GetStringValue(sBuf, iOffset, iTrim);
        if (string.Compare(sBuf, "YES") == 0)
        {
            // YES
            bVariable = true;
        }
        else
        {
            // NO
            bVariable = false;
        }
        return bVariable;
    }

    /// <summary>
    /// Returns the trimmed text after the first colon. With no colon, IndexOf gives -1, so
    /// Substring(0) returns the whole trimmed line.
    /// </summary>
    public string GetStringDescript(string sBuf)
    {

        string szText;
        int lPos = sBuf.IndexOf(":");
        szText = sBuf.Substring(lPos + 1).Trim();
        return szText;

    }

    /// <summary>
    /// Splits a line on spaces and appends each word at the shared iNumberOfLogNames slot. It
    /// returns only the number added by this call, which the wrap logic sums and compares with
    /// iNumberOfCurves. Trimming after each split makes a run of spaces act as one separator, but
    /// tabs are not separators. For "DEPT  TIME PRES", three names are added and 3 is returned. A
    /// leading space would store an empty name first.
    /// </summary>
    public int LoadLogMemonics(string sBuf)
    {

        int lNoOfLogs = 0;
        int lPos;
        while (sBuf.Length > 0)
        {
            lPos = sBuf.IndexOf(" ");
            if (lPos >= 0)
            {
                LogDataMemonic[iNumberOfLogNames] = sBuf.Substring(0, lPos).Trim();
                iNumberOfLogNames++;
                // Substring keeps the space at lPos, and Trim removes it together with any spaces
                // that follow.
                sBuf = sBuf.Substring(lPos).Trim();
                lNoOfLogs++;
            }
            else
            {
                if (sBuf.Length > 0)
                {
                    LogDataMemonic[iNumberOfLogNames] = sBuf;
                    iNumberOfLogNames++;
                    lNoOfLogs++;
                    sBuf = string.Empty;
                }
            }
        }


        return lNoOfLogs;
    }

    /// <summary>
    /// Returns the value in column index of one space-separated record, or in iDepthIndex when
    /// index is negative. The scan stops at the matching column. If it runs out of columns first,
    /// szValue holds the last column, so an index past the end, or one still negative after the
    /// fallback, yields the last value. When bTime is set, a clock-style value is converted to
    /// seconds.
    /// </summary>
    public double GetDataPoint(string str, int index, bool bTime, int iDepthIndex)
    {
        string szValue;
        string szRemainder;
        int iCtr;
        double dValue;
        int iSeparators;
        int iPos;
        int iColumn;
        string szHours = null;
        string szMinutes = null;
        string szSeconds = null;

        iColumn = 0;
        dValue = 0;

        if (bTime)
        {
            szHours = "000";
            szMinutes = "000";
            szSeconds = "0000000";
        }

        str = str.Trim();
        szRemainder = str;
        szValue = str;

        // no curve given - fall back to the depth column
        if (index < 0)
            index = iDepthIndex;

        // Each pass cuts the first word off szRemainder, counting columns from 0. For "100.5
        // 12:30:15.5 2500" and index 1, the loop stops with "12:30:15.5".
        while (szRemainder.Length > 0)
        {
            iPos = szRemainder.IndexOf(" ");
            if (iPos >= 0)
            {
                szValue = szRemainder.Substring(0, iPos).Trim();
                szRemainder = szRemainder.Substring(iPos).Trim();
                if (iColumn == index)
                    break;
                ++iColumn;
            }
            else
            {
                // The last word is taken whatever iColumn is, which makes an unmatched index
                // return the last column.
                if (szRemainder.Length > 0)
                {
                    szValue = szRemainder;
                    szRemainder = string.Empty;
                }
            }
        }

        if (bTime)
        {
            // count the separators to spot hh:mm:ss style times
            iSeparators = 0;
            // Counts '.', 'H' and 'M' in either case; "12H30M15" counts 2, while a plain "3600.5"
            // counts only 1.
            for (iCtr = 0; iCtr < szValue.Length; ++iCtr)
            {
                if (szValue.Substring(iCtr, 1) == "." || szValue.Substring(iCtr, 1).ToUpper() == "H" || szValue.Substring(iCtr, 1).ToUpper() == "M")
                    ++iSeparators;
            }

            // The colon test looks at the whole record, not just this column, so a colon after the
            // first character anywhere in the line also selects the fixed layout.
            if (str.IndexOf(":") > 0 || iSeparators > 1)
            {
                // In the fixed layout, characters 0-1 are hours, 3-4 are minutes and the rest is
                // seconds, and whatever separators lie between them are skipped. "12:30:15.5"
                // gives 12*3600 + 30*60 + 15.5 = 45015.5. A value shorter than seven characters
                // throws.
                szHours = szValue.Substring(0, 2);
                szMinutes = szValue.Substring(3, 2);
                szSeconds = szValue.Substring(6);
                dValue = System.Convert.ToDouble(szHours, CultureInfo.InvariantCulture) * 60.0 * 60.0 + System.Convert.ToDouble(szMinutes, CultureInfo.InvariantCulture) * 60.0 + System.Convert.ToDouble(szSeconds, CultureInfo.InvariantCulture);
            }
            else
            {
                dValue = System.Convert.ToDouble(szValue, CultureInfo.InvariantCulture);
            }
        }
        else
        {
            // Non-time columns are parsed as plain invariant-culture numbers; non-numeric text
            // throws FormatException back to the caller's catch.
            dValue = System.Convert.ToDouble(szValue, CultureInfo.InvariantCulture);
        }

        return dValue;
    }

    //****************************************************************************/
    // Standard ClassLAS class initializer
    //****************************************************************************/
    public bool initLAS(ref string File, ref string WellName, ref String[] CurveList, ref int iCurves, ref int lNoOfPoints)
    {
        {
            // First pass. Every line is read once, and the current section comes from the '~'
            // marker lines. The pass fills the curve and parameter arrays, returns the well name,
            // and copies curve descriptions into CurveList, which the caller must size to at least
            // the curve count. It returns true with iCurves and lNoOfPoints set. Any exception,
            // including reaching end of file inside an inner read, shows a message and returns
            // false, leaving iCurves and lNoOfPoints at 0.
            bool bReturn = false;

            string szBuf = null;

            int iPos;

            int iCurve;

            int iSpace;

            System.IO.StreamReader fpLAS = null;

            char cChar;

            int iSection;
            int iCtr;
            int iCtr1;

            int iDataPoints;

            int iLen;

            int iNoOfLogs;

            string sUnits;

            string sDepth;

            iSection = 0;
            bool bReportDataPoints = false;
            // bWrap is set from the WRAP. line of the version section, so that section must come
            // before the other and data sections for their lines to be read in wrapped form.
            bool bWrap = false;

            // iCtr ends as the number of physical lines one wrapped record spans, and iCtr1 is the
            // running total of names read from wrapped name lines.
            iCtr = 0;
            iCtr1 = 0;
            // Counts data records; in wrapped mode a record counts once however many lines it
            // spans.
            iDataPoints = 0;

            lNoOfPoints = 0;
            // The static count is cleared before the try block, so a failed pass leaves 0 for
            // GetLASCurve.
            lNoOfDataPoints = 0;
            // Each pass counts the file's curves, parameters and log names from the start.
            iNumberOfCurves = 0;
            iNumberOfParams = 0;
            iNumberOfLogNames = 0;

            try
            {
                iCurves = 0;

                szBuf = "";

                string szFileName = File;

                string sValue = "";

                fpLAS = new System.IO.StreamReader(szFileName);

                do
                {

                    // The do-while checks Peek before each later read, so this ReadLine does not
                    // hit end of file after the first line. An empty file still gives null here
                    // and throws.
                    szBuf = fpLAS.ReadLine();

                    iPos = szBuf.IndexOf("#");

                    // Only a '#' in column 0 marks a comment line; an indented '#' is processed as
                    // ordinary text.
                    if (iPos == 0)
                        continue;

                    // Inside the other section, the first non-marker line containing TIME, read
                    // while no log names exist yet, is taken as a list of column names.
                    if (iSection == 5 && szBuf.IndexOf("~") < 0
                        && iNumberOfLogNames == 0 && szBuf.IndexOf("TIME") >= 0)
                    {
                        if (bWrap == true)
                        {
                            // In wrapped form, lines that start with a letter are read past. The
                            // skip ends at the first line that starts with anything else, or at a
                            // blank line. After a blank line the following line is used, and if
                            // that line is a '~' marker its section is taken and one more line is
                            // read.
                            szBuf = szBuf.Trim();
                            cChar = Convert.ToChar(szBuf.Substring(0, 1));

                            cChar = char.ToUpper(cChar);
                            while (cChar >= 'A' && cChar <= 'Z')
                            {
                                szBuf = fpLAS.ReadLine().Trim();
                                if (szBuf.Length == 0)
                                {
                                    szBuf = fpLAS.ReadLine().Trim();
                                    // Two blank lines in a row throw here, because Substring(0, 1)
                                    // needs a character.
                                    cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                    cChar = char.ToUpper(cChar);
                                    if (cChar == '~')
                                    {
                                        iSection = GetSection(szBuf);
                                        szBuf = fpLAS.ReadLine().Trim();
                                    }
                                    break;
                                }
                                cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                cChar = char.ToUpper(cChar);
                            }

                            // Name lines are loaded until the running total in iCtr1 equals
                            // iNumberOfCurves or a blank line comes, and iCtr counts the lines
                            // used. For 12 curves listed 5, 5 and 2 per line, iCtr ends at 3, so
                            // each wrapped data record spans 3 lines.
                            iCtr = 1;
                            iLen = szBuf.Length;
                            while (szBuf.Trim().Length > 0)
                            {
                                iNoOfLogs = LoadLogMemonics(szBuf);
                                iCtr1 = iCtr1 + iNoOfLogs;
                                if (iNumberOfCurves == iCtr1)
                                {
                                    // Reading one line ahead here lets the marker test below
                                    // handle the line that follows the names in this same
                                    // iteration.
                                    szBuf = fpLAS.ReadLine().Trim();
                                    break;
                                }
                                szBuf = fpLAS.ReadLine().Trim();

                                if (szBuf.Length == 0)
                                {
                                    break;
                                }

                                ++iCtr;
                            }
                        }
                        else
                        {
                            // Load first line of data
                            LoadLogMemonics(szBuf);
                        }
                    }

                    // A '~' anywhere in the line makes it a marker, although GetSection reads the
                    // letter from the second character.
                    if (szBuf.IndexOf("~") >= 0)
                    {
                        iSection = GetSection(szBuf);

                        // For the data marker, the text after the two-character marker is treated
                        // as a column-name list.
                        if (iSection == 6 && !bReportDataPoints)
                        {
                            szBuf = szBuf.Substring(2).Trim();
                            if (bWrap == true)
                            {
                                // A marker with nothing after it: the next line follows on.
                                if (szBuf.Length == 0)
                                    szBuf = fpLAS.ReadLine().Trim();
                                cChar = Convert.ToChar(szBuf.Substring(0, 1).Trim());
                                cChar = char.ToUpper(cChar);
                                // This is the same letter-line skip as above, except that the line
                                // after a blank is always taken as the first name line.
                                while (cChar >= 'A' && cChar <= 'Z')
                                {
                                    szBuf = fpLAS.ReadLine().Trim();
                                    if (szBuf.Length == 0)
                                    {
                                        szBuf = fpLAS.ReadLine().Trim();
                                        break;
                                    }
                                    cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                    cChar = char.ToUpper(cChar);
                                }

                                // This is the same counting as above, except that a complete list
                                // breaks without reading ahead; the next read at the top of the
                                // loop then gets the first data record.
                                iCtr = 1;
                                iLen = szBuf.Length;
                                while (szBuf.Trim().Length > 0)
                                {
                                    iNoOfLogs = LoadLogMemonics(szBuf);
                                    iCtr1 = iCtr1 + iNoOfLogs;
                                    if (iNumberOfCurves == iCtr1)
                                    {
                                        break;
                                    }
                                    szBuf = fpLAS.ReadLine().Trim();

                                    if (szBuf.Length == 0)
                                        break;

                                    ++iCtr;
                                }
                            }
                            else
                            {
                                // Load first line of data
                                LoadLogMemonics(szBuf);
                            }
                        }
                    }
                    else
                    {
                        // Non-marker lines are handled by section. Every case that continues skips
                        // the curve parsing after the switch, and only the curve section breaks
                        // into it.
                        switch (iSection)
                        {
                            case 1:
                                // A non-numeric VERS. value throws here and fails the whole pass.
                                iPos = szBuf.IndexOf("VERS.");
                                if (iPos >= 0)
                                {
                                    double dLVVersion = GetLASVersion(szBuf, iPos, 5);
                                }

                                iPos = szBuf.IndexOf("WRAP.");
                                if (iPos >= 0)
                                {
                                    // bWrap must be known before the other and data sections, so
                                    // that their names and records are read across lines.
                                    bWrap = GetWrap(szBuf, iPos, 5);
                                }

                                continue;
                            case 2:
                                // Each label is tried first with a space before the dot and then
                                // without one. The skip of 6 passes exactly "WELL ", or passes
                                // "WELL." together with the column after the dot.
                                iPos = szBuf.IndexOf("WELL .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("WELL.");

                                if (iPos >= 0)
                                {
                                    WellData[0] = GetStringValue(szBuf, iPos, 6);
                                    if (!string.IsNullOrEmpty(WellData[0]))
                                    {
                                        WellName = WellData[0];
                                    }
                                    else
                                    {
                                        // An empty well name becomes "Blank" both in WellData and
                                        // in the caller's WellName.
                                        WellName = "Blank";
                                        WellData[0] = "Blank";
                                    }
                                }

                                iPos = szBuf.IndexOf("DATE .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("DATE.");

                                if (iPos >= 0)
                                    WellData[1] = GetStringValue(szBuf, iPos, 6);

                                iPos = szBuf.IndexOf("STOP .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("STOP.");

                                if (iPos >= 0)
                                {
                                    sValue = GetStringValue(szBuf, iPos, 6);
                                    sDepth = sValue;



                                    // The stop value is passed to WMPlotTPR as text, by reference.
                                    WMPlotTPR.SetTVDDepth(ref sDepth);

                                }

                                iPos = szBuf.IndexOf("STRT .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("STRT.");

                                if (iPos >= 0)
                                    sValue = GetStringValue(szBuf, iPos, 6);

                                iPos = szBuf.IndexOf("COMP .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("COMP.");

                                if (iPos >= 0)
                                    sValue = GetStringValue(szBuf, iPos, 6);

                                iPos = szBuf.IndexOf("FLD  .");
                                if (iPos < 0)
                                    iPos = szBuf.IndexOf("FLD .");

                                if (iPos >= 0)
                                    sValue = GetStringValue(szBuf, iPos, 6);


                                continue;
                            case 3:
                                break;
                            case 4:
                                {
                                    // Parameter lines use fixed columns: the mnemonic in 0-4, the
                                    // units in 6-9 and the description after the colon. A
                                    // non-empty line shorter than 10 characters throws.
                                    if (szBuf.Length == 0)
                                        continue;

                                    ParamMemonic[iNumberOfParams] = szBuf.Substring(0, 5);
                                    ParamUnits[iNumberOfParams] = szBuf.Substring(6, 4);
                                    ParamDescription[iNumberOfParams] = GetStringDescript(szBuf);
                                    ++iNumberOfParams;
                                }
                                continue;
                            // The other section is used only through the TIME name-list check
                            // above.
                            case 5:
                                continue;
                            case 6:

                                // In wrapped mode, the iCtr - 1 continuation lines of each record
                                // are read and discarded so that the record counts once; with iCtr
                                // at 3, two more lines are read.
                                if (bWrap == true)
                                {
                                    for (iPos = 1; iPos < iCtr; ++iPos)
                                    {
                                        szBuf = fpLAS.ReadLine();
                                    }
                                }

                                ++iDataPoints;
                                continue;
                            // Section 0, from lines before the first marker or from an
                            // unrecognised letter, is ignored.
                            default:
                                continue;
                        }
                        // Only curve-section lines reach this point, and blank lines among them
                        // are skipped.
                        if (szBuf.Length == 0)
                            continue;

                        // The curve is written at the next free slot but counted only at the end,
                        // so the next curve line overwrites a line that fails the description
                        // test.
                        iCurve = iNumberOfCurves;


                        // The mnemonic is the first five characters: a shorter line throws, and a
                        // longer mnemonic is cut to five.
                        CurveMemonic[iCurve] = szBuf.Substring(0, 5);
                        iPos = szBuf.IndexOf(".");
                        // A line with no dot, or with its dot in column 0, is neither stored nor
                        // counted.
                        if (iPos > 0)
                        {
                            // Units run from just after the first dot to the next space, so
                            // "DEPT.M   : Depth" gives "M". With no space, the first four
                            // characters are used, which throws if fewer than four remain.
                            sUnits = szBuf.Substring(iPos + 1);
                            iSpace = sUnits.IndexOf(" ");
                            if (iSpace >= 0)
                            {
                                CurveUnits[iCurve] = sUnits.Substring(0, iSpace).Trim();
                            }
                            else
                            {
                                CurveUnits[iCurve] = sUnits.Substring(0, 4).Trim();
                            }
                            //
                            // need to check the Units to see if we need to change this to tvd
                            //
                            // load up the tpr plot array here
                            if (CurveUnits[iCurve].Length == 0)
                                WMPlotTPR.CurveUnitNames.Add("    ");
                            else
                                WMPlotTPR.CurveUnitNames.Add(CurveUnits[iCurve]);

                            // add in a bit of code here to help identify time format columns -
                            // the user can override this later, hence not fully proof
                            if (CurveMemonic[iCurve].IndexOf("TIME") >= 0)
                                CurveUnits[iCurve] = "TIME";

                            // add in a bit of code here to help identify time format columns -
                            // both absolute and elapsed
                            if (CurveMemonic[iCurve].IndexOf("ETIM") >= 0)
                                CurveUnits[iCurve] = "ETIM";


                            // and one for depth
                            if (CurveMemonic[iCurve].IndexOf("DEPT") >= 0)
                                CurveUnits[iCurve] = "DEPTH";


                            // WMPlotTPR.CurveUnitNames has now received the unit as read, or four
                            // spaces when it is blank. CurveUnits holds TIME, ETIM or DEPTH when
                            // the mnemonic contains one of those; "ETIME" matches both TIME and
                            // ETIM, and ETIM wins because it is applied later. The CurveUnitNames
                            // entry is added before the description test below.
                            iPos = szBuf.IndexOf(":");
                            if (iPos > 0)
                            {
                                sValue = szBuf.Substring(iPos + 1);
                                // A curve counts only when more than two characters follow the
                                // colon, so ": Depth" counts and ": X" does not.
                                if (sValue.Length > 2)
                                {
                                    // this is a normal description section
                                    CurveDescription[iCurve] = GetStringDescript(szBuf);

                                    // the LAS version utilise's blank units - will this cause problems?
                                    if (CurveUnits[iCurve].Trim().Length == 0)
                                    {
                                        // if the unit doesn't exist, then add it here
                                        CurveUnits[iCurve] = UserSetUnits.GetUserUnit();
                                    }

                                    // From this point the name, units and description at this
                                    // index form the curve's final entry.
                                    ++iNumberOfCurves;
                                }
                            }
                        }
                    }

                } while (fpLAS.Peek() != -1);

                // CurveList receives descriptions, not mnemonics, and GetLASCurve matches its
                // Curve argument against these same descriptions.
                iPos = 0;
                while (iPos < iNumberOfCurves)
                {
                    CurveList[iPos] = CurveDescription[iPos].ToString();
                    ++iPos;
                }
                iCurves = iNumberOfCurves;
                lNoOfPoints = iDataPoints;

                // The caller's count and the static count get the same value; GetLASCurve relies
                // on the static one.
                lNoOfDataPoints = iDataPoints;

                fpLAS.Close();

                bReturn = true;

            }
            catch (Exception e)
            {
                // Values set before the failure, such as WellName, keep what was assigned to them.
                if (fpLAS != null)
                    fpLAS.Close();
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
            }

            return bReturn;
        }
    }

    /// <summary>
    /// Second pass. The method rereads the file with the same section handling and records which
    /// columns hold time and depth while it reads the curve section. It finds the curve whose
    /// description equals Curve. For each data record it stores one time value in dTime and one
    /// curve value in Points. It returns true after reading the whole file, and false after a
    /// message when there is no time or depth column or when any exception occurs.
    /// </summary>
    public bool GetLASCurve(ref string File, ref string Curve, ref double[] Points, ref double[] dTime, ref int iCurveType)
    {
        {
            string szBuf = null;

            int iPos;

            System.IO.StreamReader fpLAS = null;
            string szFileName = null;

            string szTime = null;
            string szData = null;
            string sUnits;

            char cChar;

            int iSection;

            int iCtr;
            int iCtr1;
            int iCtr2;

            int iCurveNo;

            int iLen;
            int iLenBuf;

            int iNoOfLogs;

            bool bWrap = false;
            bool bRESTool = false;
            bool bReportDataPoints = false;

            iPos = 0;
            iSection = 0;
            // -1 means the requested curve has not been found, and GetDataPoint then falls back to
            // the depth column.
            iCurveNo = -1;
            iCtr = 0;
            iCtr2 = 0;
            iCtr1 = 0;
            // The column positions and counters are reset on each call, so they describe the file
            // read most recently.
            iTimePosition = -1;
            iDepthPosition = -1;
            iNumberOfCurves = 0;
            iNumberOfParams = 0;
            iNumberOfLogNames = 0;

            try
            {
                // Both outputs get exactly the record count from initLAS. If that pass failed, the
                // count is 0 and the first data record throws into the catch.
                Array.Resize(ref Points, lNoOfDataPoints);
                Array.Resize(ref dTime, lNoOfDataPoints);

                iCtr2 = 0;

                szBuf = "";

                szFileName = File;
                szTime = "";
                fpLAS = new System.IO.StreamReader(szFileName);

                do
                {
                    szBuf = fpLAS.ReadLine();

                    iPos = szBuf.IndexOf("#");

                    if (iPos == 0)
                        continue;


                    // The other-section name list is handled here in the same way as in initLAS.
                    if (iSection == 5 && szBuf.IndexOf("~") < 0
                        && iNumberOfLogNames == 0 && szBuf.IndexOf("TIME") >= 0)
                    {
                        if (bWrap == true)
                        {
                            szBuf = szBuf.Trim();
                            cChar = Convert.ToChar(szBuf.Substring(0, 1));

                            cChar = char.ToUpper(cChar);
                            while (cChar >= 'A' && cChar <= 'Z')
                            {
                                szBuf = fpLAS.ReadLine().Trim();
                                if (szBuf.Length == 0)
                                {
                                    szBuf = fpLAS.ReadLine().Trim();
                                    cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                    cChar = char.ToUpper(cChar);
                                    if (cChar == '~')
                                    {
                                        iSection = GetSection(szBuf);
                                        szBuf = fpLAS.ReadLine().Trim();
                                    }
                                    break;
                                }
                                cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                cChar = char.ToUpper(cChar);
                            }

                            iCtr = 1;
                            iLen = szBuf.Length;
                            while (szBuf.Trim().Length > 0)
                            {
                                iNoOfLogs = LoadLogMemonics(szBuf);
                                iCtr1 = iCtr1 + iNoOfLogs;
                                if (iNumberOfCurves == iCtr1)
                                {
                                    szBuf = fpLAS.ReadLine().Trim();
                                    break;
                                }
                                szBuf = fpLAS.ReadLine().Trim();

                                if (szBuf.Length == 0)
                                    break;

                                ++iCtr;
                            }
                        }
                        else
                        {
                            // Load first line of data
                            LoadLogMemonics(szBuf);
                        }
                    }

                    if (szBuf.IndexOf("~") >= 0)
                    {
                        iSection = GetSection(szBuf);

                        if (iSection == 6 && !bReportDataPoints)
                        {
                            szBuf = szBuf.Substring(2).Trim();
                            if (bWrap == true)
                            {
                                if (szBuf.Length == 0)
                                    szBuf = fpLAS.ReadLine().Trim();
                                cChar = Convert.ToChar(szBuf.Substring(0, 1));
                                cChar = char.ToUpper(cChar);
                                while (cChar >= 'A' && cChar <= 'Z')
                                {
                                    szBuf = fpLAS.ReadLine().Trim();
                                    if (szBuf.Length == 0)
                                    {
                                        szBuf = fpLAS.ReadLine().Trim();
                                        break;
                                    }
                                    cChar = char.ToUpper(Convert.ToChar(szBuf.Substring(0, 1)));
                                }

                                iCtr = 1;
                                iLen = szBuf.Length;
                                while (szBuf.Trim().Length > 0)
                                {
                                    iNoOfLogs = LoadLogMemonics(szBuf);
                                    iCtr1 = iCtr1 + iNoOfLogs;
                                    if (iNumberOfCurves == iCtr1)
                                        break;

                                    szBuf = fpLAS.ReadLine().Trim();

                                    if (szBuf.Length == 0)
                                        break;

                                    ++iCtr;
                                }
                            }
                            else
                            {
                                // Load first line of data
                                LoadLogMemonics(szBuf);
                            }
                        }
                    }
                    else
                    {
                        switch (iSection)
                        {
                            case 1:
                                // bWrap has to match the first pass, or the record reads will not
                                // line up with lNoOfDataPoints.
                                int iVersionPosition = szBuf.IndexOf("VERS.");
                                if (iVersionPosition >= 0)
                                {
                                    double dLVVersion = GetLASVersion(szBuf, iVersionPosition, 5);
                                }

                                iPos = szBuf.IndexOf("WRAP.");
                                if (iPos >= 0)
                                {
                                    bWrap = GetWrap(szBuf, iPos, 5);
                                }

                                continue;
                            case 2:
                                // This pass reads only the spaced "WELL ." and "DATE ." labels and
                                // applies no "Blank" default.
                                iPos = szBuf.IndexOf("WELL .");
                                if (iPos >= 0)
                                    WellData[0] = GetStringValue(szBuf, iPos, 6);

                                iPos = szBuf.IndexOf("DATE .");
                                if (iPos >= 0)
                                    WellData[1] = GetStringValue(szBuf, iPos, 6);

                                continue;
                            case 3:
                                break;
                            case 4:
                                {
                                    if (szBuf.Length == 0)
                                        continue;

                                    // Parameter lines use the same fixed columns as in initLAS,
                                    // and short lines throw in the same way.
                                    ParamMemonic[iNumberOfParams] = szBuf.Substring(0, 5);
                                    ParamUnits[iNumberOfParams] = szBuf.Substring(6, 4);
                                    ParamDescription[iNumberOfParams] = GetStringDescript(szBuf);
                                    ++iNumberOfParams;
                                }
                                continue;
                            case 5:
                                continue;
                            case 6:

                                // With iCtr at 3, two more lines are joined, so column indexes
                                // count across the whole record.
                                if (bWrap == true)
                                {
                                    for (iPos = 1; iPos < iCtr; ++iPos)
                                    {
                                        // In wrapped mode, the continuation lines are appended to
                                        // this one, a space apart, to form a single record line.
                                        szBuf = szBuf + " " + fpLAS.ReadLine();
                                    }
                                }

                                // The check runs for each record, so a file without time or depth
                                // fails at its first record, with the reader closed before the
                                // message appears.
                                if (iTimePosition < 0 && iDepthPosition < 0)
                                {
                                    // throw up a message - there is no time or depth in this file which
                                    // we cannot display since we don't allow elapsed pressure on -
                                    szFileName = "???";
                                    WMPlotTPR.SetTVDDepth(ref szFileName);
                                    WMPlotTPR.SetMDDepth(ref szFileName);
                                    fpLAS.Close();
                                    System.Windows.Forms.MessageBox.Show("Selected LAS file has no time data... invalid");
                                    return false;
                                }
                                else
                                {
                                    // With no time column, the fallback reads the depth column
                                    // instead. For "100.5 12:30:15.5 2500" with time at column 1,
                                    // dTime gets 45015.5.
                                    dTime[iCtr2] = GetDataPoint(szBuf, iTimePosition, true, iDepthPosition);

                                        
                                    // If Curve matched no description, iCurveNo is -1 and the
                                    // depth column is returned, or the last column when there is
                                    // no depth column either.
                                    Points[iCtr2] = GetDataPoint(szBuf, iCurveNo, false, iDepthPosition);
                                    // iCtr2 indexes arrays sized by the first pass, so more
                                    // records than were counted throw IndexOutOfRangeException
                                    // into the catch.
                                    ++iCtr2;
                                }
                                continue;
                            default:
                                continue;
                        }
                        if (szBuf.Length == 0)
                            continue;

                        // Every non-blank curve line is counted in this pass; unlike initLAS,
                        // there is no dot test and no description-length test.
                        CurveMemonic[iNumberOfCurves] = szBuf.Substring(0, 5);
                        // Roles are checked only until a time column is found. For curves DEPT
                        // then TIME, depth is 0 and time is 1; for TIME then DEPT, depth stays -1.
                        if (iTimePosition < 0)
                        {
                            szTime = CurveMemonic[iNumberOfCurves].ToString();
                            if (szTime.Contains("TIME"))
                            {
                                iTimePosition = iNumberOfCurves;
                            }

                            // A mnemonic such as "ETIME" matches both tests and sets the same
                            // index either way.
                            if (szTime.Contains("ETIM"))
                            {
                                iTimePosition = iNumberOfCurves;
                            }

                            if (szTime.Contains("DEPT"))
                            {
                                bRESTool = true;
                                iDepthPosition = iNumberOfCurves;
                            }

                        }

                        // With no dot, IndexOf gives -1 and the units are read from the start of
                        // the line.
                        iPos = szBuf.IndexOf(".");
                        sUnits = szBuf.Substring(iPos + 1);
                        iLenBuf = sUnits.IndexOf(" ");
                        if (iLenBuf >= 0)
                        {
                            CurveUnits[iNumberOfCurves] = sUnits.Substring(0, iLenBuf).Trim();
                        }
                        else
                        {
                            CurveUnits[iNumberOfCurves] = sUnits.Substring(0, 4).Trim();
                        }

                        // The value field starts at column 10, or at the colon of a shorter line.
                        szData = GetStringValue(szBuf, 0, Math.Min(10, szBuf.IndexOf(":") - 1));
                        // The call above needs a colon: without one, Math.Min(10, -2) gives a
                        // start of -2, Substring throws, and the pass fails.
                        CurveDescription[iNumberOfCurves] = GetStringDescript(szBuf);
                        if (iCurveNo < 0)
                        {
                            // is this the curve we are looking for
                            szTime = CurveDescription[iNumberOfCurves].ToString();
                            // The match is exact and case-sensitive against the same trimmed text
                            // that initLAS put in CurveList, and the first match wins.
                            if (Curve == szTime)
                            {
                                iCurveNo = iNumberOfCurves;
                            }
                        }

                        ++iNumberOfCurves;

                    }

                } while (fpLAS.Peek() != -1);

                // After a full read, both depth values in WMPlotTPR are set to "???" through
                // szFileName, just as in the no-time case.
                szFileName = "???";
                WMPlotTPR.SetTVDDepth(ref szFileName);
                WMPlotTPR.SetMDDepth(ref szFileName);
                fpLAS.Close();

                // This becomes true only when the loop reaches end of file without an exception.
                bReportDataPoints = true;
            }
            catch (Exception e)
            {
                if (fpLAS != null)
                    fpLAS.Close();
                System.Windows.Forms.MessageBox.Show(e.Message.ToString());
            }

            return bReportDataPoints;
        }
    }


    /// <summary>
    /// Clears the array references, so a later parse call on this instance throws
    /// NullReferenceException.
    /// </summary>
    void ReleaseArrays()
    {
        WellData = null;


        CurveMemonic = null;

        CurveDescription = null;

        CurveUnits = null;

        ParamMemonic = null;

        ParamDescription = null;

        ParamUnits = null;

        LogDataMemonic = null;


    }

    /// <summary>
    /// The arrays are released only on an explicit Dispose; with disposing false, nothing happens.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseArrays();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }



}
