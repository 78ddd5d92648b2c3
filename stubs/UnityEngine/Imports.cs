// Stand-in for two engine namespaces the scripts import but do not use: one type each lets the imports compile.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { bool authenticated { get; } }
}
