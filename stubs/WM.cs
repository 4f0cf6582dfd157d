// Stand-in for the native data-package library (namespace WM) that the import window read .dpk
// data packages through. That library cannot be had here; this one reads a plain XML data-package
// file of its own, described in the README:
//
//   <DataPackage>
//     <Well Name="A-1">
//       <DataRun Name="Station 1" MD="8021.50" TVD="7990.25">
//         <Time>0 1 2 3</Time>
//         <Curve Name="Quartzdyne Pressure" Module="RMP" Unit="psia">3500.1 3500.4 3499.8 3501.0</Curve>
//       </DataRun>
//     </Well>
//   </DataPackage>
//
// Depths are feet, Time is elapsed seconds, numbers are in the invariant culture, and a curve has
// as many values as Time. Only the members that the library calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace WM
{
    /// <summary>
    /// What the data-package library throws when a package cannot be read.
    /// </summary>
    public class Exception : System.Exception
    {
        public Exception(string szMessage) : base(szMessage)
        {
        }
    }

    /// <summary>
    /// The entry point of the library: opens data packages.
    /// </summary>
    public class T1WMInterface
    {
        /// <summary>
        /// Reads the whole package. A missing or malformed file raises WM.Exception.
        /// </summary>
        public T1Package OpenPackage(string szFile)
        {
            XmlDocument Doc = new XmlDocument();
            T1Package Package = new T1Package();
            try
            {
                Doc.Load(szFile);
                if (Doc.DocumentElement.Name != "DataPackage")
                    throw new Exception("Not a data package: " + szFile);
                foreach (XmlElement WellNode in Doc.DocumentElement.SelectNodes("Well"))
                    Package.Wells.Add(ReadWell(WellNode));
            }
            catch (Exception)
            {
                throw;
            }
            catch (System.Exception e)
            {
                throw new Exception("Unable to read data package " + szFile + ": " + e.Message);
            }
            return Package;
        }

        private static T1Well ReadWell(XmlElement WellNode)
        {
            T1Well Well = new T1Well();
            Well.Name = WellNode.GetAttribute("Name");
            foreach (XmlElement RunNode in WellNode.SelectNodes("DataRun"))
            {
                T1DataRun Run = new T1DataRun();
                Run.Name = RunNode.GetAttribute("Name");
                Run.MD = ReadNumber(RunNode.GetAttribute("MD"));
                Run.TVD = ReadNumber(RunNode.GetAttribute("TVD"));
                Run.Time = new T1Indexer();
                Run.Time.Values = ReadNumbers(RunNode.SelectSingleNode("Time"));
                foreach (XmlElement CurveNode in RunNode.SelectNodes("Curve"))
                {
                    T1Curve Curve = new T1Curve();
                    Curve.Name = CurveNode.GetAttribute("Name");
                    Curve.Module = CurveNode.GetAttribute("Module");
                    Curve.Unit = CurveNode.GetAttribute("Unit");
                    Curve.Data = new T1CurveData();
                    Curve.Data.Values = ReadNumbers(CurveNode);
                    if (Curve.Data.Values.Length != Run.Time.Values.Length)
                        throw new Exception("Curve " + Curve.Name + " of run " + Run.Name + " has " + Curve.Data.Values.Length + " values for " + Run.Time.Values.Length + " times");
                    Run.Curves.Add(Curve);
                }
                Well.DataRuns.Add(Run);
            }
            return Well;
        }

        private static double ReadNumber(string szText)
        {
            if (szText.Length == 0)
                return 0;
            return double.Parse(szText, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static double[] ReadNumbers(XmlNode Node)
        {
            if (Node == null)
                throw new Exception("A data run has no Time");
            string[] szItems = Node.InnerText.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            double[] dValues = new double[szItems.Length];
            for (int i = 0; i < szItems.Length; i++)
                dValues[i] = ReadNumber(szItems[i]);
            return dValues;
        }
    }

    public class T1Package
    {
        public List<T1Well> Wells = new List<T1Well>();
    }

    public class T1Well
    {
        public string Name;
        public List<T1DataRun> DataRuns = new List<T1DataRun>();
    }

    /// <summary>
    /// One station of a well: its depths in feet, its time index and its curves.
    /// </summary>
    public class T1DataRun
    {
        public string Name;
        public double MD;
        public double TVD;
        public T1Indexer Time;
        public List<T1Curve> Curves = new List<T1Curve>();
    }

    /// <summary>
    /// The index of a data run: elapsed seconds.
    /// </summary>
    public class T1Indexer
    {
        public double[] Values;
    }

    public class T1Curve
    {
        public string Name;
        public string Module;
        public string Unit;
        public T1CurveData Data;
    }

    public class T1CurveData
    {
        public double[] Values;
    }
}
