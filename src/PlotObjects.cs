/*
 * Holds plot styling as public fields that callers read and write directly: colors, dash styles,
 * line widths, grid switches and font settings. The constructor sets nothing, so every field
 * starts at its default: Color.Empty, DashStyle.Solid, zero widths, false flags and null strings.
 * Dispose follows the standard disposable pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

public class PlotObjects : IDisposable
{
    public Color BackgroundColor;
    public Color ForegroundColor;
    public Color TimeColor;
    public Color ScaleColor;
    public Color HorzGridColor;
    public Color VertGridColor;
    /// <summary>
    /// Pressure and temperature are numbered 1 to 4, so four traces of each can have their own
    /// color, dash and width. Volume and unknown have one color but four dash styles.
    /// </summary>
    public Color PressureColor1;
    public Color PressureColor2;
    public Color PressureColor3;
    public Color PressureColor4;
    public Color TemperatureColor1;
    public Color TemperatureColor2;
    public Color TemperatureColor3;
    public Color TemperatureColor4;
    public Color VolumeColor;
    public Color UnKnownColor;
    public DashStyle PressureLType1;
    public DashStyle PressureLType2;
    public DashStyle PressureLType3;
    public DashStyle PressureLType4;
    public DashStyle TemperatureLType1;
    public DashStyle TemperatureLType2;
    public DashStyle TemperatureLType3;
    public DashStyle TemperatureLType4;
    public DashStyle VolumeLType1;
    public DashStyle VolumeLType2;
    public DashStyle VolumeLType3;
    public DashStyle VolumeLType4;
    public DashStyle UnKnownLType1;
    public DashStyle UnKnownLType2;
    public DashStyle UnKnownLType3;
    public DashStyle UnKnownLType4;
    public DashStyle VertGridLType;
    public DashStyle HorzGridLType;
    /// <summary>
    /// These switches pair with the VertGrid and HorzGrid color, dash and width fields.
    /// </summary>
    public bool bDrawVertGrid;
    public bool bDrawHorzGrid;
    public int iPenWidth;
    public int PressureWidth1;
    public int PressureWidth2;
    public int PressureWidth3;
    public int PressureWidth4;
    public int TemperatureWidth1;
    public int TemperatureWidth2;
    public int TemperatureWidth3;
    public int TemperatureWidth4;
    public int VolumeWidth1;
    public int UnknownWidth1;
    public int VertGridWidth;
    public int HorzGridWidth;
    /// <summary>
    /// The font is kept as a size and two strings rather than as a Font object.
    /// </summary>
    public float FontSize;
    public string FontStyle;
    public string FontName;

    public PlotObjects()
    {
    }

    private void ReleaseResources()
    {
    }

    /// <summary>
    /// Derived classes can override this to free their own resources. ReleaseResources runs only
    /// when disposing is true, not on a finalizer path.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseResources();
        }
    }

    /// <summary>
    /// Runs Dispose(true) and then tells the garbage collector not to finalize this object.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
