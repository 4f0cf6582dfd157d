using System;
using ObreVel;

namespace Host
{
    /// <summary>
    /// Does the host program's part, one command word a call:
    ///   Host.exe plot [FILE [ft|m]]   the import window; prints what it returned
    ///   Host.exe clipboard            the preview of the clipboard's tab-separated text
    ///   Host.exe about SECLIB VERSION the about box
    ///   Host.exe help FILE            the help window, modal
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            CWMFileManager Manager = new CWMFileManager();
            string szCommand = args.Length > 0 ? args[0] : string.Empty;

            if (szCommand == "plot")
            {
                string File = args.Length > 1 ? args[1] : string.Empty;
                string szDepthUnit = args.Length > 2 ? args[2] : "ft";
                string szWell = string.Empty;
                string szDataRun = string.Empty;
                string[] StrList = new string[256];
                int[][] iColumnSelected = new int[1][];

                int iCount = Manager.ShowWMPlotTPR(ref File, ref szWell, ref szDataRun, ref StrList, ref iColumnSelected, ref szDepthUnit);
                Console.WriteLine("File: " + File);
                Console.WriteLine("Well: " + szWell);
                Console.WriteLine("DataRun: " + szDataRun);
                Console.WriteLine("Count: " + iCount);
                for (int i = 0; i < iCount; i++)
                    Console.WriteLine(StrList[i] + " = " + iColumnSelected[0][i]);
                Manager.CloseLogData();
                return 0;
            }
            if (szCommand == "clipboard")
            {
                Manager.ShowWMCBData();
                return 0;
            }
            if (szCommand == "about" && args.Length > 2)
            {
                string szSecLib = args[1];
                string szVersion = args[2];
                Manager.ShowPSAbout(ref szSecLib, ref szVersion);
                return 0;
            }
            if (szCommand == "help" && args.Length > 1)
            {
                string szFile = args[1];
                Manager.ShowHTMLHelp(ref szFile, 1);
                return 0;
            }
            Console.Error.WriteLine("usage: Host.exe plot [FILE [ft|m]] | clipboard | about SECLIB VERSION | help FILE");
            return 2;
        }
    }
}
