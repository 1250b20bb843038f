// Stands in for Unity's engine: one type each of the UnityEngine.UI and UnityEngine.SceneManagement
// namespaces, which the scripts import but do not use.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
