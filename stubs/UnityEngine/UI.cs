// Plain stand-in for the Unity engine's UI, scene and event-system namespaces: the UI keeps its
// state to be read back; nothing is drawn.
namespace UnityEngine.UI
{
    public sealed class Image : Component
    {
        public Sprite sprite { get; set; }
    }

    public sealed class Text : Component
    {
        public string text { get; set; }
    }

    public sealed class Slider : Component
    {
        public float value { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // The scene changes at the end of the frame, through the scene builder that the host registered.
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }

        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}

namespace UnityEngine.EventSystems
{
    // DragScript names this namespace; it uses none of its types.
    public sealed class EventSystem : Component { }
}
