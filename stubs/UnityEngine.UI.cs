// Stand-in for Unity's UI (namespace UnityEngine.UI): only the members that the game's scripts call.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
    }
}
