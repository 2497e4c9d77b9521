/*
 * Kinds of display update, numbered 0 to 11 by position.
 */
namespace DrataVel.Reader.Demo
{
	public enum eDisplayType
	{
		IsOnline,
		ApiLog,
		ShowNewTag,
		ShowRepeatedTag,
		ShowRepeatedGroupTag,
		UpdateGauge,
		UpdateDatagrid,
		TcpDisconnected,
		AntChange,
		AntStatus,
		McuTemperature,
		Clear,
		/// <summary>
		/// The explicit 99 keeps Stop's value unchanged when members are added before it.
		/// </summary>
		Stop = 99
	}
}
