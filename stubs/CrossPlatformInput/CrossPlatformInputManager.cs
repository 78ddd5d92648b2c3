// Stand-in for the engine's standard-assets cross-platform input: the scripts only import its
// namespace, so one empty class lets the using directive compile.
namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
	}
}
