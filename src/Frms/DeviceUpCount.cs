/*
 * Callback signature with no parameters and no return value, carrying no data.
 */
namespace DrataVel.Reader.Demo.Frms
{
	public delegate void DeviceUpCount();
}
