using System.Globalization;

namespace gtUnity {

/// <summary> Facts about the device. </summary>
public static class gtDevice
{
    /// <summary> Two-letter country code of the device's region, e.g. "US"; "US" when the device sets no region. </summary>
    public static string GetDeviceCountryCode()
    {
        string code = RegionInfo.CurrentRegion.TwoLetterISORegionName;
        return ( code == "IV" ) ? "US" : code;
    }
}
}
