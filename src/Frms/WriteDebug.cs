/*
 * Callback signature that hands a single message string to its handler.
 */
namespace DrataVel.Reader.Demo.Frms
{
	public delegate void WriteDebug(string msg);
}
