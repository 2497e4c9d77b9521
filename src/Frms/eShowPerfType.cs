/*
 * Enumerates performance display events: point and progress kinds for tag, antenna and RSSI tests,
 * plus connection states.
 */
namespace DrataVel.Reader.Demo.Frms
{
	public enum eShowPerfType
	{
		TagPerformancePointMinPower,
		TagPerformancePointRSSI,
		TagPerformanceProgress,
		AntPerformancePerfPoint,
		AntPerformanceSuffPoint,
		AntPerformanceStandingWare,
		AntPerformanceProgress,
		RssiPerformancePoint,
		RssiPerformanceProgress,
		/// <summary>
		/// Values are positional from here on, so inserting a member shifts every later value.
		/// </summary>
		TagPerformancePointOver,
		AntPerformancePointOver,
		RssiPerformancePointOver,
		PerfConnected,
		PerfDisconnected,
		Error
	}
}
