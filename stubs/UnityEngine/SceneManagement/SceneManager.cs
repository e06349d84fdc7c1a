// Stand-in for UnityEngine.SceneManagement, which the scripts import but don't call; levels load through Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
