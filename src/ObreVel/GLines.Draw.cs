using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObreVel
{
	/// <summary>
	/// Where the chart is drawn: the panel on screen or a printed page.
	/// </summary>
	public enum GPlotType
	{
		Monitor,
		Printer
	}

	/// <summary>
	/// The scaling of the band last scaled. L0-L3 are the band's top, bottom, left and right in
	/// percent of the drawing area, M0-M3 the same viewport, A0-A3 it in pixels, S0-S1 the value
	/// range (Top and Bot), S2-S3 the point index range, and V0-V3 the value, pixel and index spans.
	/// </summary>
	public struct XData
	{
		public double L0, L1, L2, L3;
		public double M0, M1, M2, M3;
		public double A0, A1, A2, A3;
		public double S0, S1, S2, S3;
		public double V0, V1, V2, V3;
		public double Top, Bot;
	}

	/// <summary>
	/// One plotted curve. Points FirstPoint up to LastPoint are shown; dx holds their times in
	/// seconds, or depths when XUnits holds "DEPTH", and dy their values in plotting units.
	/// </summary>
	public struct XLPoly
	{
		public int FirstPoint;
		public int LastPoint;
		public double[] dx;
		public double[] dy;
		public string XUnits;
		// The band, 1 at the top, and the EDataImportType of the curve's unit.
		public int iGroup;
		public int iType;
		public string szName;
		public string szUnit;
	}

	public struct ChartGroupPercent
	{
		public double dPercent;
	}

	public struct ChartGroup2
	{
		public ChartGroupPercent G1, G2;
	}

	public struct ChartGroup3
	{
		public ChartGroupPercent G1, G2, G3;
	}

	public struct ChartGroup4
	{
		public ChartGroupPercent G1, G2, G3, G4;
	}

	/// <summary>
	/// The height of each band in percent of the chart, for charts of one to four bands. G1 is the
	/// bottom band; the bands and the time labels' 5 percent share 100.
	/// </summary>
	public struct ChartGroupData
	{
		public ChartGroupPercent Grp1;
		public ChartGroup2 Grp2;
		public ChartGroup3 Grp3;
		public ChartGroup4 Grp4;
		public bool bGroupTimeChange;
	}

	public partial class GLines
	{
		// LAS files write a missing value as -999.25.
		private const double dNullValue = -999.25;
		// A band is never made smaller than this many percent by a divider drag.
		private const double dMinGroupPercent = 5;
		private static int iLastScaleArea = 0;
		private static int iZoomGroup = 0;

		/// <summary>
		/// Draws the bands of the curves in Polylist. Curves new since the last draw get ranges
		/// that fit them; a non-zero iStep widens (positive) or narrows (negative) each band's range
		/// by that many percent, and the chart keeps it.
		/// </summary>
		public void ReDrawObjects(Graphics pg, int Width, int Height, int iStep, GPlotType gDevice)
		{
			int iGroups, iGroup, iScaleArea;
			double dLow, dHigh, dWiden;
			Font ChartFont;

			bRedrawObjects = true;
			using (SolidBrush BackBrush = new SolidBrush(Plot.BackgroundColor))
				pg.FillRectangle(BackBrush, 0, 0, Width, Height);
			if (gDevice == GPlotType.Monitor)
			{
				Rectlist.Clear();
				MoveBarlist.Clear();
			}
			if (Polylist.Count == 0)
			{
				PMouse = null;
				SetChartDrawn(false);
				bRedrawObjects = false;
				return;
			}
			iGroups = GetNumberGroups();
			if (!bChartDrawn)
			{
				for (iGroup = 1; iGroup <= iGroups; iGroup++)
					FitGroup(iGroup);
				bZoomed = false;
				iCurrentLineView = 0;
			}
			if (iStep != 0)
			{
				for (iGroup = 1; iGroup <= iGroups; iGroup++)
				{
					GetGroupRange(iGroup, out dLow, out dHigh);
					dWiden = (dHigh - dLow) * iStep / 200.0;
					SetGroupRange(iGroup, dLow - dWiden, dHigh + dWiden);
				}
			}

			ChartFont = new Font(Plot.FontName, Plot.FontSize, ChartProp.GetFontStyle(Plot.FontStyle));
			iScaleArea = GetScaleArea(pg, ChartFont, iGroups);
			if (gDevice == GPlotType.Monitor)
				iLastScaleArea = iScaleArea;
			for (iGroup = 1; iGroup <= iGroups; iGroup++)
			{
				ScaleGroup(iGroup, Width, Height, gDevice, iScaleArea);
				DrawGroup(pg, ChartFont, iGroup, gDevice);
			}
			// XWin still holds the bottom band, under which the time labels go.
			DrawTimeLabels(pg, ChartFont);
			ChartFont.Dispose();

			if (gDevice == GPlotType.Monitor)
			{
				if (iCurrentLineView >= Polylist.Count)
					iCurrentLineView = 0;
				PMouse = (ValueType)Polylist[iCurrentLineView];
				SetChartDrawn(true);
			}
			bRedrawObjects = false;
		}

		/// <summary>
		/// Paints the last chart again as it stands, and scales the marker's band again so that
		/// ShowRevPoint draws the marker where the mouse left it.
		/// </summary>
		public void RePaintObjects(Graphics pg, int Width, int Height)
		{
			ReDrawObjects(pg, Width, Height, 0, GPlotType.Monitor);
			if (PMouse != null)
				ScaleGroup(((XLPoly)PMouse).iGroup, Width, Height, GPlotType.Monitor, iLastScaleArea);
		}

		/// <summary>
		/// Zooms into the rectangle X1, Y1 - X2, Y2 (panel pixels, sorted). It must lie on one band
		/// and span more than a few pixels: every curve then shows the points under X1..X2, that
		/// band the values Y2..Y1, and the other bands fit their values in the new window.
		/// </summary>
		public bool ZoomWindow(Graphics pg, int Width, int Height, int X1, int Y1, int X2, int Y2)
		{
			int iGroup = GetGroupAt(Y1);
			int iFirst, iLast;
			double dLow, dHigh;

			if (iGroup < 1 || GetGroupAt(Y2) != iGroup || X2 - X1 <= 4 || Y2 - Y1 <= 4)
				return false;
			ScaleGroup(iGroup, Width, Height, GPlotType.Monitor, iLastScaleArea);
			iFirst = Math.Max(0, GetPointAt(X1));
			iLast = Math.Min(((XLPoly)Polylist[0]).dy.Length, GetPointAt(X2) + 1);
			if (iLast - iFirst < 2)
				return false;
			dHigh = getMarkerY(Y1);
			dLow = getMarkerY(Y2);
			SetPointWindow(iFirst, iLast);
			FitOtherGroups(iGroup);
			SetGroupRange(iGroup, dLow, dHigh);
			iZoomGroup = iGroup;
			bZoomed = true;
			ReDrawObjects(pg, Width, Height, 0, GPlotType.Monitor);
			return true;
		}

		/// <summary>
		/// Shows every point again with fitted ranges. The caller redraws.
		/// </summary>
		public void UnZoomWindow(Graphics pg, int Width, int Height)
		{
			SetPointWindow(0, -1);
			FitOtherGroups(0);
			bZoomed = false;
		}

		/// <summary>
		/// While zoomed, moves the shown points by dX pixels' worth, kept inside the data, and the
		/// zoomed band's values by dY pixels' worth; the other bands fit their values again.
		/// </summary>
		public void Pan(Graphics pg, int Width, int Height, int dX, int dY)
		{
			XLPoly Poly;
			int iFirst, iPoints;
			double dLow, dHigh, dShift;

			if (!bZoomed || Polylist.Count == 0)
				return;
			ScaleGroup(iZoomGroup, Width, Height, GPlotType.Monitor, iLastScaleArea);
			Poly = (XLPoly)Polylist[0];
			iPoints = Poly.LastPoint - Poly.FirstPoint;
			iFirst = Poly.FirstPoint + (int)Math.Round(dX / XWin.V3 * XWin.V2);
			iFirst = Math.Max(0, Math.Min(Poly.dy.Length - iPoints, iFirst));
			SetPointWindow(iFirst, iFirst + iPoints);
			FitOtherGroups(iZoomGroup);
			dShift = -dY / XWin.V1 * XWin.V0;
			GetGroupRange(iZoomGroup, out dLow, out dHigh);
			SetGroupRange(iZoomGroup, dLow + dShift, dHigh + dShift);
			ReDrawObjects(pg, Width, Height, 0, GPlotType.Monitor);
		}

		/// <summary>
		/// Makes the curve of the band under Y that lies nearest the click the marker's curve.
		/// </summary>
		public void MouseDown(Graphics pg, int X, int Y, int Left, int Top, int Width, int Height)
		{
			int iGroup = GetGroupAt(Y);
			int i, iPoint;
			double dValue, dDistance, dNearest = double.MaxValue;
			XLPoly Poly;

			if (iGroup < 1)
				return;
			RemoveShownRevPoint();
			ScaleGroup(iGroup, Width, Height, GPlotType.Monitor, iLastScaleArea);
			dValue = getMarkerY(Y);
			for (i = 0; i < Polylist.Count; i++)
			{
				Poly = (XLPoly)Polylist[i];
				iPoint = Math.Max(Poly.FirstPoint, Math.Min(Poly.LastPoint - 1, GetPointAt(X)));
				if (Poly.iGroup != iGroup || iPoint >= Poly.dy.Length)
					continue;
				dDistance = Math.Abs(Poly.dy[iPoint] - dValue);
				if (dDistance < dNearest)
				{
					dNearest = dDistance;
					iLastLineView = iCurrentLineView;
					iCurrentLineView = i;
				}
			}
			PMouse = (ValueType)Polylist[iCurrentLineView];
		}

		/// <summary>
		/// Scales XWin for the band under Y and points PMouse at its marker curve. Outside the bands
		/// nothing changes.
		/// </summary>
		public void SetGroupNumber(Graphics pg, double Y, int Width, int Height)
		{
			int iGroup = GetGroupAt((int)Y);
			int i;

			if (iGroup < 1)
				return;
			ScaleGroup(iGroup, Width, Height, GPlotType.Monitor, iLastScaleArea);
			if (iCurrentLineView >= Polylist.Count || ((XLPoly)Polylist[iCurrentLineView]).iGroup != iGroup)
			{
				RemoveShownRevPoint();
				for (i = 0; i < Polylist.Count; i++)
				{
					if (((XLPoly)Polylist[i]).iGroup == iGroup)
					{
						iLastLineView = iCurrentLineView;
						iCurrentLineView = i;
						break;
					}
				}
			}
			PMouse = (ValueType)Polylist[iCurrentLineView];
		}

		/// <summary>
		/// Moves the marker to the next curve of the current band, wrapping round.
		/// </summary>
		public void SetNextLineMarker()
		{
			int iGroup;

			if (Polylist.Count == 0)
				return;
			if (iCurrentLineView >= Polylist.Count)
				iCurrentLineView = 0;
			iGroup = ((XLPoly)Polylist[iCurrentLineView]).iGroup;
			RemoveShownRevPoint();
			iLastLineView = iCurrentLineView;
			do
			{
				iCurrentLineView = (iCurrentLineView + 1) % Polylist.Count;
			}
			while (((XLPoly)Polylist[iCurrentLineView]).iGroup != iGroup);
			PMouse = (ValueType)Polylist[iCurrentLineView];
		}

		/// <summary>
		/// When OldY lies on the divider between two bands, the divider follows to NewY: the band
		/// above and the one below change their share, each keeps at least dMinGroupPercent and
		/// their sum stays. Returns false when OldY is on no divider.
		/// </summary>
		public bool CheckBarMove(Graphics pg, int OldY, int NewY, int Width, int Height)
		{
			int i, iGroups = GetNumberGroups();
			double dDelta;
			double[] dPercent;

			for (i = 0; i < MoveBarlist.Count; i++)
			{
				if (Math.Abs(OldY - (int)MoveBarlist[i]) > 3)
					continue;
				// Divider i lies under band i + 1; dPercent[i] is that band's share.
				dPercent = GetGroupPercents(iGroups);
				dDelta = (NewY - OldY) * 100.0 / Height;
				dDelta = Math.Max(dMinGroupPercent - dPercent[i], Math.Min(dPercent[i + 1] - dMinGroupPercent, dDelta));
				dPercent[i] += dDelta;
				dPercent[i + 1] -= dDelta;
				SetGroupPercents(iGroups, dPercent);
				ReDrawObjects(pg, Width, Height, 0, GPlotType.Monitor);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Opens a grid of the shown points at Left, Top: the time (or depth), then a column for
		/// each curve. bGridView is true while it is open.
		/// </summary>
		public void SetGridData(int Left, int Top)
		{
			XLPoly Poly;
			int iRow, iCol, iPoint;
			double dDiv;
			string[] szHeaders;
			string[][] szRows;

			if (Polylist.Count == 0)
				return;
			Poly = (XLPoly)Polylist[0];
			dDiv = Poly.XUnits.IndexOf("DEPTH") >= 0 ? 1 : 3600;
			szHeaders = new string[Polylist.Count + 1];
			szHeaders[0] = dDiv == 1 ? "Depth" : "Time (hours)";
			szRows = new string[Poly.LastPoint - Poly.FirstPoint][];
			for (iRow = 0; iRow < szRows.Length; iRow++)
			{
				szRows[iRow] = new string[Polylist.Count + 1];
				szRows[iRow][0] = (Poly.dx[Poly.FirstPoint + iRow] / dDiv).ToString();
			}
			for (iCol = 0; iCol < Polylist.Count; iCol++)
			{
				Poly = (XLPoly)Polylist[iCol];
				szHeaders[iCol + 1] = Poly.szName + " (" + Poly.szUnit + ")";
				for (iRow = 0; iRow < szRows.Length; iRow++)
				{
					iPoint = Poly.FirstPoint + iRow;
					szRows[iRow][iCol + 1] = iPoint < Poly.dy.Length ? Poly.dy[iPoint].ToString() : string.Empty;
				}
			}
			if (XLGrid != null)
				XLGrid.Close();
			XLGrid = new ClassGridForm();
			XLGrid.SetGridData(szHeaders, szRows);
			XLGrid.StartPosition = FormStartPosition.Manual;
			XLGrid.Location = new Point(Left, Top);
			XLGrid.FormClosed += new FormClosedEventHandler(XLGrid_FormClosed);
			bGridView = true;
			XLGrid.Show();
		}

		private void XLGrid_FormClosed(object sender, FormClosedEventArgs e)
		{
			bGridView = false;
			XLGrid = null;
		}

		/// <summary>
		/// Releases the chart's lists and closes the grid form.
		/// </summary>
		private void ReleaseResources()
		{
			if (XLGrid != null)
				XLGrid.Close();
			Polylist.Clear();
			Linelist.Clear();
			Stringlist.Clear();
			Rectlist.Clear();
			MoveBarlist.Clear();
			PMouse = null;
			lLastRevPointXIndex = -1;
			SetChartDrawn(false);
		}

		/// <summary>
		/// Erases the marker where DrawRevPoint last drew it and forgets it, before its curve or band
		/// changes: ShowRevPoint would erase it at the new curve's place and miss.
		/// </summary>
		private void RemoveShownRevPoint()
		{
			if (lLastRevPointXIndex < 0)
				return;
			RemoveRevPoint(iLastRevX, iLastRevY, iLastRevWidth);
			lLastRevPointXIndex = -1;
		}

		private static int GetNumberGroups()
		{
			int iGroups = 0;

			foreach (XLPoly Poly in Polylist)
				iGroups = Math.Max(iGroups, Poly.iGroup);
			return iGroups;
		}

		/// <summary>
		/// The band drawn under the panel's Y, 1 at the top, or 0. A band's top edge is not in it, so
		/// the Y of 0 that MouseClear sends is under no band.
		/// </summary>
		private static int GetGroupAt(int Y)
		{
			int i;
			Rectangle Band;

			for (i = 0; i < Rectlist.Count; i++)
			{
				Band = (Rectangle)Rectlist[i];
				if (Y > Band.Top && Y <= Band.Bottom)
					return i + 1;
			}
			return 0;
		}

		/// <summary>
		/// The point drawn nearest the panel's X (PointToX's inverse), not limited to the data.
		/// </summary>
		private static int GetPointAt(double X)
		{
			return (int)Math.Round(XWin.S2 + (X - XWin.A2) / XWin.V3 * XWin.V2) - 1 + ((XLPoly)Polylist[0]).FirstPoint;
		}

		/// <summary>
		/// Shows points iFirst up to iLast of every curve; an iLast of -1 shows them all.
		/// </summary>
		private static void SetPointWindow(int iFirst, int iLast)
		{
			XLPoly Poly;

			for (int i = 0; i < Polylist.Count; i++)
			{
				Poly = (XLPoly)Polylist[i];
				Poly.FirstPoint = iFirst;
				Poly.LastPoint = iLast < 0 ? Poly.dy.Length : iLast;
				Polylist[i] = Poly;
			}
		}

		/// <summary>
		/// Fits the value range of every band but iGroup (0: all bands) to its shown points.
		/// </summary>
		private static void FitOtherGroups(int iGroup)
		{
			int iGroups = GetNumberGroups();

			for (int i = 1; i <= iGroups; i++)
			{
				if (i != iGroup)
					FitGroup(i);
			}
		}

		/// <summary>
		/// Sets a band's value range round its shown values, nulls left out, from a rounded axis
		/// minimum up to the next tick above the largest value.
		/// </summary>
		private static void FitGroup(int iGroup)
		{
			double dMin = double.MaxValue, dMax = -double.MaxValue, dLow, dHigh, dBlock;

			foreach (XLPoly Poly in Polylist)
			{
				if (Poly.iGroup != iGroup)
					continue;
				for (int i = Poly.FirstPoint; i < Poly.LastPoint && i < Poly.dy.Length; i++)
				{
					if (Poly.dy[i] == dNullValue)
						continue;
					dMin = Math.Min(dMin, Poly.dy[i]);
					dMax = Math.Max(dMax, Poly.dy[i]);
				}
			}
			if (dMin > dMax)
			{
				dMin = 0;
				dMax = 1;
			}
			if (dMax - dMin < 1E-9)
			{
				dMin -= 1;
				dMax += 1;
			}
			dLow = Module1.RoundAxisMinimum(dMin, dMax);
			if (double.IsNaN(dLow) || dLow > dMin)
				dLow = dMin;
			dBlock = Module1.RoundBlockSize((dMax - dLow) / 5, dMax - dLow);
			dHigh = Module1.RoundToTick(dMax, dBlock, 1, 0);
			if (double.IsNaN(dHigh) || dHigh < dMax)
				dHigh = dMax;
			SetGroupRange(iGroup, dLow, dHigh);
		}

		private static void GetGroupRange(int iGroup, out double dLow, out double dHigh)
		{
			switch (iGroup)
			{
				case 1:
					dLow = dG1Low;
					dHigh = dG1High;
					break;
				case 2:
					dLow = dG2Low;
					dHigh = dG2High;
					break;
				case 3:
					dLow = dG3Low;
					dHigh = dG3High;
					break;
				default:
					dLow = dG4Low;
					dHigh = dG4High;
					break;
			}
		}

		private static void SetGroupRange(int iGroup, double dLow, double dHigh)
		{
			switch (iGroup)
			{
				case 1:
					dG1Low = dLow;
					dG1High = dHigh;
					break;
				case 2:
					dG2Low = dLow;
					dG2High = dHigh;
					break;
				case 3:
					dG3Low = dLow;
					dG3High = dHigh;
					break;
				default:
					dG4Low = dLow;
					dG4High = dHigh;
					break;
			}
		}

		/// <summary>
		/// The share of each band, the top band first, from CGD.
		/// </summary>
		private static double[] GetGroupPercents(int iGroups)
		{
			switch (iGroups)
			{
				case 2:
					return new double[] { CGD.Grp2.G2.dPercent, CGD.Grp2.G1.dPercent };
				case 3:
					return new double[] { CGD.Grp3.G3.dPercent, CGD.Grp3.G2.dPercent, CGD.Grp3.G1.dPercent };
				case 4:
					return new double[] { CGD.Grp4.G4.dPercent, CGD.Grp4.G3.dPercent, CGD.Grp4.G2.dPercent, CGD.Grp4.G1.dPercent };
			}
			return new double[] { 95 };
		}

		private static void SetGroupPercents(int iGroups, double[] dPercent)
		{
			switch (iGroups)
			{
				case 2:
					CGD.Grp2.G2.dPercent = dPercent[0];
					CGD.Grp2.G1.dPercent = dPercent[1];
					break;
				case 3:
					CGD.Grp3.G3.dPercent = dPercent[0];
					CGD.Grp3.G2.dPercent = dPercent[1];
					CGD.Grp3.G1.dPercent = dPercent[2];
					break;
				case 4:
					CGD.Grp4.G4.dPercent = dPercent[0];
					CGD.Grp4.G3.dPercent = dPercent[1];
					CGD.Grp4.G2.dPercent = dPercent[2];
					CGD.Grp4.G1.dPercent = dPercent[3];
					break;
			}
		}

		/// <summary>
		/// Scales XWin for a band: its value range, its place among the bands and the shown points.
		/// </summary>
		private void ScaleGroup(int iGroup, int Width, int Height, GPlotType gDevice, int iScaleArea)
		{
			XLPoly Poly = (XLPoly)Polylist[0];

			GetGroupRange(iGroup, out XWin.Bot, out XWin.Top);
			ScaleWindow(Poly.LastPoint - Poly.FirstPoint, Width, Height, gDevice, iGroup, GetNumberGroups(), bZoomed, iScaleArea);
			iLastGroupScaled = iGroup;
		}

		private static float ValueToY(double dValue)
		{
			return (float)(XWin.A0 + (XWin.S0 - dValue) / XWin.V0 * XWin.V1);
		}

		/// <summary>
		/// Shown point iPoint stands at index iPoint + 1, as DrawRevPoint places the marker.
		/// </summary>
		private static float PointToX(int iPoint)
		{
			return (float)(XWin.A2 + (iPoint + 1 - XWin.S2) / XWin.V2 * XWin.V3);
		}

		/// <summary>
		/// The width right of the plot area that the value scales need.
		/// </summary>
		private int GetScaleArea(Graphics pg, Font ChartFont, int iGroups)
		{
			int iWidth = MeasureDisplayStringWidth(pg, "Hours", ChartFont);
			double dLow, dHigh;
			string szFormat;

			for (int iGroup = 1; iGroup <= iGroups; iGroup++)
			{
				GetGroupRange(iGroup, out dLow, out dHigh);
				szFormat = "F" + GetPrecScale(dHigh - dLow);
				iWidth = Math.Max(iWidth, MeasureDisplayStringWidth(pg, dLow.ToString(szFormat), ChartFont));
				iWidth = Math.Max(iWidth, MeasureDisplayStringWidth(pg, dHigh.ToString(szFormat), ChartFont));
			}
			return iWidth + 8;
		}

		/// <summary>
		/// The shown points, relative to FirstPoint, at which the time labels and vertical grid
		/// lines stand: every iStep points, so that about 90 pixels or more lie between two.
		/// </summary>
		private static int[] GetTimeTicks()
		{
			XLPoly Poly = (XLPoly)Polylist[0];
			int iLast = Math.Max(0, Poly.LastPoint - Poly.FirstPoint - 1);
			int iTicks = Math.Max(1, (int)(XWin.V3 / 90));
			int iStep = Math.Max(1, (iLast + iTicks - 1) / iTicks);
			int[] iTick = new int[iLast / iStep + 1];

			for (int i = 0; i < iTick.Length; i++)
				iTick[i] = i * iStep;
			return iTick;
		}

		/// <summary>
		/// Draws one band as XWin scales it: its value scale and grids, its frame, its curves and
		/// their names and units.
		/// </summary>
		private void DrawGroup(Graphics pg, Font ChartFont, int iGroup, GPlotType gDevice)
		{
			Rectangle Band = new Rectangle((int)XWin.A2, (int)XWin.A0, (int)(XWin.A3 - XWin.A2), (int)(XWin.A1 - XWin.A0));
			double dRange = XWin.Top - XWin.Bot;
			double dBlock = Module1.RoundBlockSize(dRange / 5, dRange);
			double dTick = Module1.RoundToTick(XWin.Bot, dBlock, 1, 0);
			string szFormat = "F" + GetPrecScale(dRange);
			int i, iOrder = 0;
			float fY, fX;
			XLPoly Poly;

			if (gDevice == GPlotType.Monitor)
			{
				Rectlist.Add(Band);
				if (iGroup > 1)
					MoveBarlist.Add(Band.Top);
			}
			using (Pen HorzPen = new Pen(Plot.HorzGridColor), VertPen = new Pen(Plot.VertGridColor), FramePen = new Pen(Plot.ScaleColor))
			using (SolidBrush ScaleBrush = new SolidBrush(Plot.ScaleColor))
			{
				HorzPen.DashStyle = Plot.HorzGridLType;
				VertPen.DashStyle = Plot.VertGridLType;
				for (i = 0; dBlock > 0 && dTick <= XWin.Top + dBlock * 1E-6 && i < 50; i++, dTick += dBlock)
				{
					fY = ValueToY(dTick);
					if (Plot.bDrawHorzGrid)
						pg.DrawLine(HorzPen, Band.Left, fY, Band.Right, fY);
					// A label that would reach above its band is left out, not drawn over the next.
					if (fY - ChartFont.Height / 2 >= Band.Top - 1)
						pg.DrawString(dTick.ToString(szFormat), ChartFont, ScaleBrush, Band.Right + 3, fY - ChartFont.Height / 2);
				}
				if (Plot.bDrawVertGrid)
				{
					foreach (int iTick in GetTimeTicks())
					{
						fX = PointToX(iTick);
						pg.DrawLine(VertPen, fX, Band.Top, fX, Band.Bottom);
					}
				}
				pg.DrawRectangle(FramePen, Band);
			}

			pg.SetClip(Band);
			for (i = 0; i < Polylist.Count; i++)
			{
				Poly = (XLPoly)Polylist[i];
				if (Poly.iGroup != iGroup)
					continue;
				using (Pen CurvePen = GetCurvePen(Poly.iType, iOrder))
				using (SolidBrush TitleBrush = new SolidBrush(CurvePen.Color))
				{
					DrawCurve(pg, CurvePen, Poly);
					pg.DrawString(Poly.szName + " (" + Poly.szUnit + ")", ChartFont, TitleBrush, Band.Left + 4, Band.Top + 2 + iOrder * ChartFont.Height);
				}
				iOrder++;
			}
			pg.ResetClip();
		}

		/// <summary>
		/// The pen of the iOrder-th curve of a kind: pressure and temperature curves take colours
		/// and dashes 1-4 in turn, volume and rate curves the volume colour and dashes, others the
		/// unknown ones.
		/// </summary>
		private static Pen GetCurvePen(int iType, int iOrder)
		{
			Color[] Colors;
			DashStyle[] Styles;
			Pen CurvePen;

			switch ((EDataImportType)iType)
			{
				case EDataImportType.Pressure:
					Colors = new Color[] { Plot.PressureColor1, Plot.PressureColor2, Plot.PressureColor3, Plot.PressureColor4 };
					Styles = new DashStyle[] { Plot.PressureLType1, Plot.PressureLType2, Plot.PressureLType3, Plot.PressureLType4 };
					break;
				case EDataImportType.Temperature:
					Colors = new Color[] { Plot.TemperatureColor1, Plot.TemperatureColor2, Plot.TemperatureColor3, Plot.TemperatureColor4 };
					Styles = new DashStyle[] { Plot.TemperatureLType1, Plot.TemperatureLType2, Plot.TemperatureLType3, Plot.TemperatureLType4 };
					break;
				case EDataImportType.Volume:
				case EDataImportType.LASRateC3S:
					Colors = new Color[] { Plot.VolumeColor };
					Styles = new DashStyle[] { Plot.VolumeLType1, Plot.VolumeLType2, Plot.VolumeLType3, Plot.VolumeLType4 };
					break;
				default:
					Colors = new Color[] { Plot.UnKnownColor };
					Styles = new DashStyle[] { Plot.UnKnownLType1 };
					break;
			}
			CurvePen = new Pen(Colors[iOrder % Colors.Length], Plot.iPenWidth);
			CurvePen.DashStyle = Styles[iOrder % Styles.Length];
			return CurvePen;
		}

		/// <summary>
		/// Draws the shown points of a curve. Leading nulls take the first value (getStartY); a
		/// later null breaks the line; a curve of nulls only is not drawn.
		/// </summary>
		private unsafe void DrawCurve(Graphics pg, Pen CurvePen, XLPoly Poly)
		{
			List<PointF> Points = new List<PointF>();
			int iStart;
			double dLimit = 4 * (XWin.A1 - XWin.A0);

			fixed (double* pValues = Poly.dy)
				iStart = getStartY(pValues, Poly.dy.Length, dNullValue);
			if (iStart < 0)
				return;
			for (int i = Poly.FirstPoint; i < Poly.LastPoint; i++)
			{
				if (Poly.dy[i] == dNullValue)
				{
					DrawLineSegment(pg, CurvePen, Points);
					continue;
				}
				// Values far outside a zoomed band are held near it; the clip hides them.
				Points.Add(new PointF(PointToX(i - Poly.FirstPoint), (float)Math.Max(XWin.A0 - dLimit, Math.Min(XWin.A1 + dLimit, ValueToY(Poly.dy[i])))));
			}
			DrawLineSegment(pg, CurvePen, Points);
		}

		private static void DrawLineSegment(Graphics pg, Pen CurvePen, List<PointF> Points)
		{
			if (Points.Count > 1)
				pg.DrawLines(CurvePen, Points.ToArray());
			Points.Clear();
		}

		/// <summary>
		/// The times, in hours, or depths of the time ticks, under the band XWin holds.
		/// </summary>
		private void DrawTimeLabels(Graphics pg, Font ChartFont)
		{
			XLPoly Poly = (XLPoly)Polylist[0];
			bool bDepth = Poly.XUnits.IndexOf("DEPTH") >= 0;
			double dDiv = bDepth ? 1 : 3600;
			int[] iTicks = GetTimeTicks();
			int iLast = Math.Min(Poly.dx.Length - 1, Poly.FirstPoint + iTicks[iTicks.Length - 1]);
			string szFormat, szLabel;
			float fX;
			int iWidth;

			// A file of no data rows has no times to label.
			if (iLast < Poly.FirstPoint)
				return;
			szFormat = "F" + GetPrecScale((Poly.dx[iLast] - Poly.dx[Poly.FirstPoint]) / dDiv);
			using (SolidBrush TimeBrush = new SolidBrush(Plot.TimeColor))
			{
				foreach (int iTick in iTicks)
				{
					if (Poly.FirstPoint + iTick >= Poly.dx.Length)
						continue;
					szLabel = (Poly.dx[Poly.FirstPoint + iTick] / dDiv).ToString(szFormat);
					iWidth = MeasureDisplayStringWidth(pg, szLabel, ChartFont);
					fX = Math.Max(0, Math.Min((float)XWin.A3 - iWidth, PointToX(iTick) - iWidth / 2));
					pg.DrawString(szLabel, ChartFont, TimeBrush, fX, (float)XWin.A1 + 2);
				}
				pg.DrawString(bDepth ? "Depth" : "Hours", ChartFont, TimeBrush, (float)XWin.A3 + 3, (float)XWin.A1 + 2);
			}
		}
	}
}
