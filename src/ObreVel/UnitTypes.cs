namespace ObreVel
{
    /// <summary>
    /// The kind of a curve's unit, as the units file classes it. GetCurveTypeUnit gives Other (1)
    /// for a unit the file does not know, and such a curve cannot be imported.
    /// </summary>
    public enum EDataImportType
    {
        Other = 1,
        Pressure = 2,
        Temperature = 3,
        Volume = 4,
        LASRateC3S = 5
    }

    /// <summary>
    /// The conversion that takes a unit to its plotting unit: cc, psia, degrees F or cc/sec.
    /// None leaves the values as they are. GetConvertFrom names a few units that ConvertToPSUnits
    /// converts under a sibling name; those stand here as aliases of their sibling.
    /// </summary>
    internal enum ConvertToPS
    {
        None,
        m3,
        F3,
        Gallons,
        Barrels,
        Liters,
        in3,
        DegC,
        DegR,
        Kelvin,
        PA,
        BARA,
        BARG,
        KPAA,
        KPAG,
        PSIG,
        PSFG,
        MPA,
        MPAA,
        MPAG,
        LBblDay,
        LSTBDay = LBblDay,
        Lm3Day,
        LSm3Day = Lm3Day,
        Lm3Dia = Lm3Day,
        Lm3Hour,
        Lm3Sec,
        GMMscfDay,
        GMscfDay,
        GSm3Day,
        GSm3Day1E3,
        GTm3VnDay,
        Gm3Sec,
        Gm3Day,
        Gm3Day1E3,
        Gm3DayST,
        Gm3Day15C,
        Gm3Day20C,
        Gm3Dia20C = Gm3Day20C,
        Gm3Min,
        Gm3Hour,
        Gm3VnHour = Gm3Hour,
        Gcm3Min,
        Gcm3Hour,
        Gcm3Day,
        Gin3Sec,
        Gin3Min,
        Gin3Hour,
        Gin3Day,
        GF3Sec,
        GF3Min,
        GF3Hour,
        GF3Day,
        GBblSec,
        GBblMin,
        GBblHour,
        GlitMin
    }
}
