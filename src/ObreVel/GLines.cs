/*
 * Keeps chart drawing state in static fields that every instance shares: the curve under the mouse
 * (PMouse), the XWin scaling values, lists of drawn shapes and the group layout in CGD. The
 * constructor loads colours, line styles, widths, font and group percentages from
 * WMFileManagerSettings, or falls back to defaults. ScaleWindow goes through WindowSize, MapRegion
 * and Locate to set XWin for one group's band. getXIndex, getX, getY, getMarkerY and DrawRevPoint
 * then convert between pixel positions and curve indexes with those values, so ScaleWindow must
 * run first for the active group. ShowRevPoint moves a small marker box along the curve, and
 * PrintHardCopy prints through PrintAPage.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

namespace ObreVel
{
	public partial class GLines : IDisposable
	{
		/// <summary>
		/// Only the explicit path (disposing true) releases anything, through ReleaseResources;
		/// with false nothing is done.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Shared by every instance: ScaleWindow fills its L, M, A, S and V values and the
		/// conversion methods read them back, so the group scaled last governs every later
		/// conversion.
		/// </summary>
		private static XData XWin = new XData();
		/// <summary>
		/// Boxed curve data read by the conversion methods; all of them except getMarkerY check it
		/// for null before using it.
		/// </summary>
		private static ValueType PMouse;
		private static bool bChartDrawn = false;
		private static bool bOverlay = false;
		private static bool bChartDataInit = false;
		private static bool bRedrawObjects = false;
		/// <summary>
		/// Index of the curve point whose marker is currently recorded, or -1 when none;
		/// ShowRevPoint keeps the X and Y pair in step.
		/// </summary>
		private static int lLastRevPointXIndex = -1;
		private static int lLastRevPointYIndex = -1;
		private static int iLastGroupScaled = -1;
		public static int iLastRevX = 0;
		public static int iLastRevY = 0;
		public static int iLastRevWidth = 0;
		public static bool bZoomed = false;
		public static bool bGridView = false;
		public static bool bFullScreen = false;
		/// <summary>
		/// Group layout shared by all instances; its dPercent values give each group's share of the
		/// chart height in ScaleWindow.
		/// </summary>
		public static ChartGroupData CGD = new ChartGroupData();
		private static ClassGridForm XLGrid;
		public static PlotObjects Plot;
		public int iCurrentLineView = 0;
		public int iLastLineView = -1;
		public bool bCurrentTitlePainted = false;
		/// <summary>
		/// The constructor recreates these lists empty, so each new GLines replaces the lists that
		/// every other instance sees.
		/// </summary>
		public static ArrayList Polylist;
		public static ArrayList Linelist;
		public static ArrayList Stringlist;
		public static ArrayList Rectlist;
		public static ArrayList MoveBarlist;
		public static double dG1High, dG1Low, dG2High, dG2Low, dG3High, dG3Low, dG4High, dG4Low;
		public static bool bStartShowPoint = false;

		public GLines()
		{	
			WMFileManagerSettings cp = null;
			string DataInit;
			
			cp = new WMFileManagerSettings();
			// With no settings file the table is empty, so every lookup below returns null.
			cp.ReadUserData();
			DataInit = (string)cp.get_UserSetting("Initialized");

			Polylist = new ArrayList();
			Polylist.Clear();
			Linelist = new ArrayList();
			Linelist.Clear();
			Stringlist = new ArrayList();
			Stringlist.Clear();
			Rectlist = new ArrayList();
			Rectlist.Clear();
			MoveBarlist = new ArrayList();
			MoveBarlist.Clear();
			bChartDrawn = false;

			Plot = new PlotObjects();

			// Reset on each construction, so ScaleWindow pads the time range until this flag is
			// set again.
			CGD.bGroupTimeChange = false;
			// Defaults apply only on the first construction; later instances keep whatever
			// percentages CGD already holds.
			if (!bChartDataInit)
			{
				// Integer division: 95/2 is 47, 95/3 is 31 and 95/4 is 23, so the shares add to
				// 94, 93 and 92 percent.
				CGD.Grp1.dPercent = 0;
				CGD.Grp2.G1.dPercent = 95/2;
				CGD.Grp2.G2.dPercent = 95/2;
				CGD.Grp3.G1.dPercent = 95/3;
				CGD.Grp3.G2.dPercent = 95/3;
				CGD.Grp3.G3.dPercent = 95/3;
				CGD.Grp4.G1.dPercent = 95/4;
				CGD.Grp4.G2.dPercent = 95/4;
				CGD.Grp4.G3.dPercent = 95/4;
				CGD.Grp4.G4.dPercent = 95/4;	
			}

			// String.Compare treats a null DataInit as less than "True", so a missing file or key
			// takes the defaults branch.
			if (String.Compare(DataInit, "True") == 0)
			{
				// Values are stored as text; Convert.ToInt32 turns a null into 0, so a missing key
				// gives Color.FromArgb(0) rather than an error, while non-numeric text throws.
				Plot.BackgroundColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("BackGround")));
				Plot.PressureColor1 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("PressureColor1")));
				Plot.PressureColor2 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("PressureColor2")));
				Plot.PressureColor3 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("PressureColor3")));
				Plot.PressureColor4 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("PressureColor4")));
				Plot.TemperatureColor1 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("TemperatureColor1")));
				Plot.TemperatureColor2 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("TemperatureColor2")));
				Plot.TemperatureColor3 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("TemperatureColor3")));
				Plot.TemperatureColor4 = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("TemperatureColor4")));
				Plot.ScaleColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("ScaleColor")));
				Plot.TimeColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("TimeColor")));
				Plot.VertGridColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("VertGridColor")));
				Plot.HorzGridColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("HorzGridColor")));
				Plot.VolumeColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("VolumeColor")));
				Plot.UnKnownColor = Color.FromArgb(Convert.ToInt32((string)cp.get_UserSetting("Unknown1")));
				Plot.bDrawHorzGrid = Convert.ToBoolean((string)cp.get_UserSetting("HorzGridChecked"));
				Plot.bDrawVertGrid = Convert.ToBoolean((string)cp.get_UserSetting("VertGridChecked"));				
				Plot.PressureLType1 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("PressureLType1")));
				Plot.PressureLType2 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("PressureLType2")));
				Plot.PressureLType3 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("PressureLType3")));
				Plot.PressureLType4 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("PressureLType4")));
				Plot.TemperatureLType1 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("TemperatureLType1")));
				Plot.TemperatureLType2 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("TemperatureLType2")));
				Plot.TemperatureLType3 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("TemperatureLType3")));
				Plot.TemperatureLType4 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("TemperatureLType4")));
				Plot.VolumeLType1 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("VolumeLType1")));
				Plot.VolumeLType2 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("VolumeLType2")));
				Plot.VolumeLType3 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("VolumeLType3")));
				Plot.VolumeLType4 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("VolumeLType4")));
				Plot.UnKnownLType1 = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("UnknownLType1")));
				Plot.VertGridLType = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("VertGridLineType")));
				Plot.HorzGridLType = ChartProp.ConvertToStyle(Convert.ToInt32((string)cp.get_UserSetting("HorzGridLineType")));
				Plot.PressureWidth1 = Convert.ToInt32((string)cp.get_UserSetting("PressureWidth1"));
				Plot.PressureWidth2 = Convert.ToInt32((string)cp.get_UserSetting("PressureWidth2"));
				Plot.PressureWidth3 = Convert.ToInt32((string)cp.get_UserSetting("PressureWidth3"));
				Plot.PressureWidth4 = Convert.ToInt32((string)cp.get_UserSetting("PressureWidth4"));
				Plot.TemperatureWidth1 = Convert.ToInt32((string)cp.get_UserSetting("TemperatureWidth1"));
				Plot.TemperatureWidth2 = Convert.ToInt32((string)cp.get_UserSetting("TemperatureWidth2"));
				Plot.TemperatureWidth3 = Convert.ToInt32((string)cp.get_UserSetting("TemperatureWidth3"));
				Plot.TemperatureWidth4 = Convert.ToInt32((string)cp.get_UserSetting("TemperatureWidth4"));
				Plot.VolumeWidth1 = Convert.ToInt32((string)cp.get_UserSetting("VolumeWidth1"));
				Plot.VertGridWidth  = Convert.ToInt32((string)cp.get_UserSetting("VertGridWidth"));
				Plot.HorzGridWidth  = Convert.ToInt32((string)cp.get_UserSetting("HorzGridWidth"));
				Plot.UnknownWidth1 = Convert.ToInt32((string)cp.get_UserSetting("UnknownWidth1"));
				Plot.FontName = (string)cp.get_UserSetting("FontName");	
				
				// Style and size are read only when a font name is stored; otherwise they keep
				// what the new PlotObjects started with.
				if (Plot.FontName != null)
				{					
					Plot.FontStyle = (string)cp.get_UserSetting("FontStyle");	
					Plot.FontSize = (float)Convert.ToDouble((string)cp.get_UserSetting("FontSize"));
				}	
				
				Plot.iPenWidth = 2;

				// Stored percentages replace the defaults only on the first construction, as
				// above.
				if (!bChartDataInit)
				{
					CGD.Grp1.dPercent = 0;
					CGD.Grp2.G1.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup2G1"));
					CGD.Grp2.G2.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup2G2"));
					CGD.Grp3.G1.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup3G1"));
					CGD.Grp3.G2.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup3G2"));
					CGD.Grp3.G3.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup3G3"));
					CGD.Grp4.G1.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup4G1"));
					CGD.Grp4.G2.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup4G2"));
					CGD.Grp4.G3.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup4G3"));
					CGD.Grp4.G4.dPercent = Convert.ToDouble((string)cp.get_UserSetting("CGroup4G4"));
				}
			}
			else
			{
				Plot.BackgroundColor = Color.LightBlue;
				Plot.ForegroundColor = Color.Black;
				Plot.PressureColor1 = Color.Black;
				Plot.PressureColor2 = Color.Black;
				Plot.PressureColor3 = Color.Black;
				Plot.PressureColor4 = Color.Black;
				Plot.TemperatureColor1 = Color.Black;
				Plot.TemperatureColor2 = Color.Black;
				Plot.TemperatureColor3 = Color.Black;
				Plot.TemperatureColor4 = Color.Black;
				Plot.VolumeColor = Color.Black;
				Plot.UnKnownColor = Color.Black;
				Plot.TimeColor = Color.Black;
				Plot.VertGridColor = Color.Black;
				Plot.HorzGridColor = Color.Black;
				Plot.ScaleColor = Color.Black;
				Plot.bDrawHorzGrid = true;
				Plot.bDrawVertGrid = true;
				Plot.PressureLType1 = DashStyle.Solid;
				Plot.PressureLType2 = DashStyle.Solid;
				Plot.PressureLType3 = DashStyle.Solid;
				Plot.PressureLType4 = DashStyle.Solid;
				Plot.TemperatureLType1 = DashStyle.Solid;
				Plot.TemperatureLType2 = DashStyle.Solid;
				Plot.TemperatureLType3 = DashStyle.Solid;
				Plot.TemperatureLType4 = DashStyle.Solid;
				Plot.UnKnownLType1 = DashStyle.Solid;
				Plot.UnKnownLType2 = DashStyle.Solid;
				Plot.UnKnownLType3 = DashStyle.Solid;
				Plot.UnKnownLType4 = DashStyle.Solid;
				Plot.VolumeLType1 = DashStyle.Solid;
				Plot.VolumeLType2 = DashStyle.Solid;
				Plot.VolumeLType3 = DashStyle.Solid;
				Plot.VolumeLType4 = DashStyle.Solid;
				Plot.VertGridLType = DashStyle.Solid;
				Plot.HorzGridLType = DashStyle.Solid;
				Plot.FontName = "Microsoft Sans Serif";
				Plot.FontSize = 8.25F;
				Plot.FontStyle = "Regular";
				Plot.iPenWidth = 2;
			}

			// Set after loading so later instances skip both percentage blocks.
			bChartDataInit = true;

			if (cp != null)
				cp.Dispose();
		}

		/// <summary>
		/// The constructor clears this flag; callers set it once a chart exists.
		/// </summary>
		public static void SetChartDrawn(
				[MarshalAs(UnmanagedType.U1)]bool b)
		{
			GLines.bChartDrawn = b;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool bIsChart()
		{
			return GLines.bChartDrawn;
		}

		public int getXActual(double X)
		{ 
			int XIndex;

			// Unlike getXIndex, FirstPoint is not added, yet the result is still checked against
			// LastPoint.
			if (PMouse == null)
				return -1;

			XIndex = (int)(XWin.S2 + (X- XWin.A2)
					/ XWin.V3 * XWin.V2);

			if (XIndex < ((XLPoly)PMouse).LastPoint && XIndex >= 0)
				return XIndex;
			else
				return -1;
        }

		public int getXIndex(double X)
		{ 
			int XIndex;

			if (PMouse == null)
				return -1;

			// Inverse of the horizontal mapping: with S2 -0.05, A2 0, V3 500 and V2 100, X 250
			// gives -0.05 + 50 = 49.95, truncated to 49, and then FirstPoint is added. The cast
			// truncates toward zero, so results between -1 and 0 become 0 and pass the check.
			XIndex = (int)(XWin.S2 + (X- XWin.A2)
					/ XWin.V3 * XWin.V2) + ((XLPoly)PMouse).FirstPoint;

			// Positions outside 0 to LastPoint - 1 give -1.
			if (XIndex < ((XLPoly)PMouse).LastPoint && XIndex >= 0)
				return XIndex;
			else
				return -1;
		}

		public unsafe double getX(double X)
		{
			int XIndex;
			double dDiv;

			// With no curve the input X is returned unchanged.
			if (PMouse == null)
				return X;

			// IndexOf is case-sensitive and matches anywhere, so units containing DEPTH keep dx as
			// is; any other units divide it by 3600, turning 7200 into 2.
			if (((XLPoly)PMouse).XUnits.IndexOf("DEPTH") >= 0)
				dDiv = 1;
			else
				dDiv = 3600;
			XIndex = (int)(XWin.S2 + (X- XWin.A2)
					/ XWin.V3 * XWin.V2) + ((XLPoly)PMouse).FirstPoint;
			if (XIndex < ((XLPoly)PMouse).LastPoint && XIndex >= 0)
				return ((XLPoly)PMouse).dx[XIndex]/dDiv;
			else
				return -1;
		}

		public unsafe double getY(Graphics pg, double X, double Y, int Width, int Height)
		{ 
			int XIndex;

			if (PMouse == null)
				return 0;
			
			// Runs before XWin and PMouse are read, so the index below uses whatever state this
			// call leaves.
			SetGroupNumber(pg, Y, Width, Height);

			XIndex = (int)(XWin.S2 + (X- XWin.A2)
					/ XWin.V3 * XWin.V2) + ((XLPoly)PMouse).FirstPoint;			
			
			// Out of range, or with no curve, the result is 0.
			if (XIndex < ((XLPoly)PMouse).LastPoint && XIndex >= 0)
				return ((XLPoly)PMouse).dy[XIndex];
			else
				return 0;
		}

		public double getMarkerY(double Y)
		{ 	
			// Maps a pixel Y back to data units: with A0 100, A1 400 (V1 300), S1 0 and V0 50, Y
			// 250 gives 150 / 300 * 50 = 25, and Y 100 gives 50; pixels nearer A0 give larger
			// values.
			double MarkerY = XWin.S1 + (XWin.A1 - Y) / XWin.V1
					* XWin.V0;
			return MarkerY; 
		}

		/// <summary>
		/// Digit count shrinks as the range grows: 0.005 gives 6, 0.5 gives 4, exactly 10 gives 3,
		/// 50 gives 2, exactly 1000 gives 1 and 5000 gives 0; zero or negative ranges give 6.
		/// </summary>
		public int GetPrecScale(double range)
		{
			int ret;

			ret = 6;
			if (range >= .01)
				ret = 5;
			if (range >= .1)
				ret = 4;
			if (range >= 1.0)
				ret = 3;
			if (range > 10)
				ret = 2;
			if (range > 100)
				ret = 1;
			if (range > 1000)
				ret = 0;
			return ret;
		}

		public int ShowRevPoint(int XIndex, int YIndex, int Left, int Top,
                int Width, int Height)
        {
                // A marker still on record is drawn again at its stored indexes and the record
                // cleared, before deciding whether to draw a new one.
                if (lLastRevPointXIndex >= 0)
                {
                        DrawRevPoint(lLastRevPointXIndex, lLastRevPointYIndex,
                                        Left, Top, Width, Height);
                        lLastRevPointXIndex = -1;
                }
                // While objects are redrawn or the grid view is on, no new marker is drawn; the
                // stored index is -1 at this point, so the caller gets -1.
                if (bRedrawObjects == true || bGridView == true)
                {
                	return lLastRevPointXIndex;
                }

                if (XIndex >= 0)
                {
                        bool Drawn = DrawRevPoint(XIndex, YIndex,
                                        Left, Top, Width, Height);
                        // Only a marker that DrawRevPoint actually placed is remembered, so the
                        // next call revisits exactly that position.
                        if (Drawn == true)
                        {
                                lLastRevPointXIndex = XIndex;
                                lLastRevPointYIndex = YIndex;
                        }
                        else
                        {
                                lLastRevPointXIndex = -1;
                                lLastRevPointYIndex = -1;
                        }
		   }
	     return lLastRevPointXIndex;
        }

		public void PrintHardCopy(Graphics pg, int Width, int Height)
		{
			// The page handler is attached only after the user confirms the dialog; any exception,
			// including one from printing, is shown in a message box, and the dialog and document
			// are disposed either way.
			PrintDocument docToPrint = null; 
			PrintDialog printDialog1 = null;
			
			try
			{
				docToPrint = new PrintDocument(); 
				printDialog1 = new PrintDialog(); 
				printDialog1.Document = docToPrint; 
				
				if (printDialog1.ShowDialog() == DialogResult.OK) 
				{ 
					docToPrint.PrintPage += new PrintPageEventHandler( 
						this.PrintAPage); 
					docToPrint.Print(); 
				} 
			}
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			finally
			{
				if (printDialog1 != null)
					printDialog1.Dispose();
				if (docToPrint != null)
					docToPrint.Dispose();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool RemoveRevPoint(int X1, int Y1, int Width)
		{
			// Draws a box reaching Width pixels on each side of the point: X1 100, Y1 50 and Width
			// 4 give 96,46 to 104,54. The result is always true.
			bool ret = true;
			int dY1, dY2, dX1, dX2;
			
			dX1 = X1 - Width;
			dX2 = X1 + Width;
			dY1 = Y1 - Width;
			dY2 = Y1 + Width;
			
			RubberBandRects.DrawRevRectObj(dX1, dY1, dX2, dY2);
			
			return ret;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool DrawRevPoint(int XIndex, int YIndex, int Left, int Top,
									int Width, int Height)
		{
			// Variables for drawing reverse points
			int X1, Y1, X2, Y2, dimPoint = 4;
			double YPixelsPerUnit, XPixelsPerUnit;
			
			// Reciprocals of the S-based spans, so multiplying by V1 or V3 below turns a data
			// distance into pixels.
			YPixelsPerUnit = 1.0 / XWin.V0;
			XPixelsPerUnit = 1.0 / XWin.V2;
	
			// Like getX, no marker without a marker curve or past its points.
			if (XIndex < 0 || PMouse == null || XIndex >= ((XLPoly)PMouse).dy.Length)
			{
				return false;
			}
			// The horizontal pixel comes from YIndex + 1 and the vertical one from the curve value
			// at XIndex. With S0 50, dy 25, V0 50, V1 300, A0 100 and Top 0, Y1 is 25 / 50 * 300 +
			// 100 + 4 = 254.
			X1 = (int)((YIndex + 1 - XWin.S2) * (XPixelsPerUnit) *
					XWin.V3 + XWin.A2) +
					Left + 2;
			Y1 = (int)((XWin.S0 - ((XLPoly)PMouse).dy[XIndex]) * (YPixelsPerUnit) *
					XWin.V1 + XWin.A0) +
					Top + dimPoint;

			// Points above Top, more than Height below it, or at or left of x 0 are not drawn, and
			// ShowRevPoint then clears its record.
			if (Y1 - Top < 0 || Y1 - Top > Height || X1 <=0)
			{
				return false;
			}

			// The box spans dimPoint pixels on each side: centre 120,254 gives 116,250 to 124,258.
			X2 = X1 + dimPoint;
			Y2 = Y1 + dimPoint;
			X1 = X1 - dimPoint;
			Y1 = Y1 - dimPoint;

			RubberBandRects.DrawRevRectObj(X1, Y1, X2, Y2);

			// Stores the box centre and half-width in public statics.
			iLastRevX = X1 + dimPoint;
			iLastRevY = Y1 + dimPoint;

			iLastRevWidth = dimPoint;
			return true;
		}


		/// <summary>
		/// Sets the band for group iGroupNumber of iNumberGroups in percent of height, with 100 at
		/// the top. It then maps the band to pixels and sets the data ranges. Group 1 always gets
		/// the top band, and the last group sits on the 5 percent floor. Group counts other than 1
		/// to 4, or unmatched group numbers, leave the L values from the previous call.
		/// </summary>
		private void ScaleWindow(int ntcks, int width, int height,
					GPlotType gDevice, int iGroupNumber, int iNumberGroups,
					[MarshalAs(UnmanagedType.U1)]bool bZoomWindow, int iScaleArea)
		{
			double ndc, x1ndc, x2ndc, y1ndc, y2ndc; 	// Define Maximum Viewport for chart     
			int tcks;
			
			//ntcks is max clicks.
			switch (iNumberGroups - 1)
			{
				case 0:		// Group 1
					XWin.L1 = 5;
					XWin.L0 = 100;
					XWin.L2 = 0;
					XWin.L3 = 100;
				break;
				
				// With Grp2.G2 at 47, group 1 spans 53 to 100 and group 2 spans 5 to 53, so G2
				// sets group 1's height and group 2 takes the rest.
				case 1:		// Group 2
					if (iGroupNumber == 1)
					{
						XWin.L1 = 100 - CGD.Grp2.G2.dPercent;
						XWin.L0 = 100;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else
					{
						XWin.L1 = 5;
						XWin.L0 = 100 - CGD.Grp2.G2.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
				break;
				
				// Three groups: G3 sets the top band's height, G1 sets the bottom band above 5
				// percent, and group 2 fills the space between them.
				case 2:
					if (iGroupNumber == 1)
					{
						XWin.L1 = 100 - CGD.Grp3.G3.dPercent;
						XWin.L0 = 100;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else if (iGroupNumber == 2)
					{
						XWin.L1 = 5 + CGD.Grp3.G1.dPercent;
						XWin.L0 = 100 - CGD.Grp3.G3.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else if (iGroupNumber == 3)
					{
						XWin.L1 = 5;
						XWin.L0 = 5 + CGD.Grp3.G1.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
				break;

				// Four groups stack upward from 5 percent: group 4 gets G1, group 3 gets G2, group
				// 2 runs up to 100 minus G4, and group 1 gets G4.
				case 3:
					if (iGroupNumber == 1)
					{
						XWin.L1 = 100 - CGD.Grp4.G4.dPercent;
						XWin.L0 = 100;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else if (iGroupNumber == 2)
					{
						XWin.L1 = 5 + CGD.Grp4.G1.dPercent + CGD.Grp4.G2.dPercent;
						XWin.L0 = 100 - CGD.Grp4.G4.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else if (iGroupNumber == 3)
					{
						XWin.L1 = 5 + CGD.Grp4.G1.dPercent;
						XWin.L0 = 5 + CGD.Grp4.G1.dPercent + CGD.Grp4.G2.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
					else if (iGroupNumber == 4)
					{
						XWin.L1 = 5;
						XWin.L0 = 5 + CGD.Grp4.G1.dPercent;
						XWin.L2 = 0;
						XWin.L3 = 100;
					}
				break;
			}

			WindowSize(XWin.L1,
					   XWin.L0,
					   XWin.L2, 
					   XWin.L3);
			// The scale area is taken off the width before mapping, so A2 and A3 exclude it.
			MapRegion(height, width - iScaleArea);

			XWin.S0 = XWin.Top;
			XWin.S1 = XWin.Bot;

			// The data range starts at -0.05. When zoomed, or after a group time change, it ends
			// at ntcks; otherwise it is padded by 10 percent, plus one more when ntcks is under
			// 20, so 10 gives 12 and 100 gives 110.
			tcks = ntcks;
			if (bZoomWindow || CGD.bGroupTimeChange == true)
			{
				XWin.S2 = -.05;
				XWin.S3 = tcks;
			}
			else
			{
				XWin.S2 = -.05;
				if (ntcks < 20)
					XWin.S3 = (tcks + 1) + .1 * tcks;
				else
					XWin.S3 = tcks + .1 * tcks;
			}

			// Spans read by every conversion: V0 and V2 come from the S values, V1 and V3 from the
			// pixel limits A.
			XWin.V0 = XWin.S0 - XWin.S1; 					// Define Vertical Ratio      
			XWin.V1 = XWin.A1 - XWin.A0;
			XWin.V2 = XWin.S3 - XWin.S2; 					// Define Horizontal Ratio    
			XWin.V3 = XWin.A3 - XWin.A2;
		}

		private void WindowSize(double bot, double top, double left, double rt)
		{					// Define Max Viewport parameters   
		XWin.M1 = bot;
		XWin.M0 = top;
		XWin.M2 = left;
		XWin.M3 = rt;
		}

		private void MapRegion(int height, int width) 	// Map physical device limits 
		{						// to windowing limits.
		Locate(XWin.L2, XWin.L3, XWin.L1, XWin.L0, height, width);
		}

		private void Locate(
			double left, 	// Screen (pixel) area to which the 
			double right,		// chart should be confined.  
			double bot,		// Returns area actually used.  
			double top,
			int  height,
			int  width
		)
		{					// Define Max Viewport parameters   
		WindowSize(bot, top, left, right);

		// Percent limits become pixels with 100 percent at the top: height 600 with M0 100 and M1
		// 5 gives A0 0 and A1 570; width 800 with M2 0 and M3 100 gives A2 0 and A3 800.
		XWin.A0 = height * ((100 - XWin.M0) / 100);	// Init. defaults for locate        
		XWin.A1 = height * ((100 - XWin.M1) / 100);
		XWin.A2 = width * (XWin.M2 / 100);
		XWin.A3 = width * (XWin.M3 / 100);
		}

		private int MeasureDisplayStringWidth(Graphics pg, string text, Font font)
		{
			StringFormat sf = null;
			Region[] region = null;
			int width = 0;

			try
			{
				sf = new StringFormat();

				// Null or empty text gives 0, and the finally block still disposes the
				// StringFormat.
				if (text == null)
					return 0;
				if (text.Length == 0)
					return 0;

				CharacterRange[] cr = new CharacterRange[1];

				cr[0] = new CharacterRange(0, text.Length);

				region = new Region[1];

				sf.SetMeasurableCharacterRanges(cr);
		
				// Measured inside a 500 by 500 layout rectangle at the origin.
				RectangleF rect = new Rectangle(0, 0, 500, 500);

				region = pg.MeasureCharacterRanges(text, font, rect, sf);

				RectangleF bounds = region[0].GetBounds(pg);
				region[0].Dispose();

				// Adds half the font's point size as padding: a right edge of 60.3 with an 8.25
				// point font gives 64.425, truncated to 64.
				width = (int)(bounds.Right + font.SizeInPoints / 2.0);

				if (region != null)
					region = null;
			}
			finally
			{
				sf.Dispose();
			}
			return width;
		}
			
		private void PrintAPage(Object sender, 
								System.Drawing.Printing.PrintPageEventArgs pe) 
		{ 
			Rectangle mgnArea, pgArea;

			// Each print job is a single page.
			pe.HasMorePages = false;

			mgnArea = pe.MarginBounds;
			pgArea = pe.PageBounds;
			// Passes the page size less half of each leading margin: a page 850 wide with margin X
			// 100 gives 800.
			ReDrawObjects(pe.Graphics, pgArea.Width - mgnArea.X/2, pgArea.Height - mgnArea.Y/2, 0, GPlotType.Printer);
		} 

		/// <summary>
		/// Fills leading null rows with the first non-null value and returns 0: with dNull N, {N,
		/// N, 5, 7} becomes {5, 5, 5, 7}. If none of the first LastRow values differs from dNull,
		/// nothing changes and -1 is returned. YValues must hold at least LastRow values.
		/// </summary>
		private unsafe int getStartY(
						double *YValues,
						int LastRow,
						double dNull
						) 
		{
			int iRow;

			for (iRow = 0; iRow < LastRow; ++iRow) 
			{
				if (YValues[iRow] != dNull) 
				{
					for (int n = 0; n < iRow; ++n) 
					YValues[n] = YValues[iRow];

					return(0);
				}
			}
			return(-1);
		}
	}
}
