/*
 * Enumerates the segment kinds of a command, numbered 0 to 7 in order.
 */
namespace DrataVel.Reader.Demo.Controls
{
	public enum eCmdConnectType
	{
		Head,
		MessageId,
		Address,
		DataLength,
		Data,
		MParameter,
		Parameter,
		Crc
	}
}
