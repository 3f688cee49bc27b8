// Stands in for the maker's AndroidQualitySettings plug-in: the device tier, rated from this machine's processor count.
using System;

public static class AndroidQualitySettings
{
    public enum DeviceTier
    {
        Low,
        Medium,
        High,
    }

    public class QualityInfo
    {
        public DeviceTier Tier;
    }

    public static readonly QualityInfo Quality = new QualityInfo
    {
        Tier = Environment.ProcessorCount >= 4 ? DeviceTier.High : Environment.ProcessorCount >= 2 ? DeviceTier.Medium : DeviceTier.Low
    };
}
