// Stand-in for user32's SystemParametersInfo(SPI_GETANIMATION/SPI_SETANIMATION), which Mono
// lacks: the window animation setting kept for this process (on by default, as on Windows).
namespace Stubs.Win32
{
	public static class SystemParametersInfo
	{
		public static bool Animation = true;
	}
}
