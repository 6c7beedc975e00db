// A plain stand-in for Unity's UI, scene and input modules.
namespace UnityEngine.UI
{
    public class Slider
    {
        public float maxValue, value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loading;

        /// <summary>
        /// Only records the name here; Unity actually loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => loading = sceneName;
    }
}

namespace UnityEngine.InputSystem
{
    public enum InputActionPhase { Performed, Canceled }

    public class InputAction
    {
        public struct CallbackContext
        {
            public InputActionPhase phase;
            public object value;

            public object ReadValueAsObject() => value;
        }
    }
}
