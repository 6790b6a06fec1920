// Stand-ins for the device plug-ins: values from this machine where it has them, an empty string
// where a phone would need a SIM card or an advertising account.
using System.Globalization;
using System.IO;

namespace PM.Utils
{
	public static class PMNativeUtils
	{
		public static string GetMCC()
		{
			return string.Empty;
		}

		public static string GetMNC()
		{
			return string.Empty;
		}

		public static string GetAdvertisingId()
		{
			return string.Empty;
		}
	}
}

public static class PluginManager
{
	// The region of the current culture.
	public static string GetDeviceLocalization()
	{
		return RegionInfo.CurrentRegion.TwoLetterISORegionName;
	}

	// The machine's maker, empty where the firmware does not tell it.
	public static string GetDeviceTypeString()
	{
		const string vendor = "/sys/devices/virtual/dmi/id/sys_vendor";
		return File.Exists(vendor) ? File.ReadAllText(vendor).Trim() : string.Empty;
	}
}
