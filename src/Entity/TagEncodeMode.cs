/*
 * Selects a tag text encoding; Null, value 0, is the default.
 */
namespace DrataVel.Reader.Demo.Entity
{
	public enum TagEncodeMode
	{
		Null,
		Ascii,
		Gbk,
		Utf8
	}
}
