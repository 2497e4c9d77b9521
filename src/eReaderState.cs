/*
 * Reader states numbered 0 to 11; Connected, value 0, is the default.
 */
namespace DrataVel.Reader.Demo
{
	public enum eReaderState
	{
		Connected,
		Disconnected,
		Read,
		ReadHumidity,
		ReadCtesiusLtu27,
		ReadCtesiusLtu31,
		ReadCtesiusMagnusS3,
		ReadNmv2d,
		ReadQuanray,
		ReadIlian,
		ReadHybrid,
		Free
	}
}
