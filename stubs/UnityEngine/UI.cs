// Stand-in for the Unity engine: the UI components that the game's scripts use.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
}

public class Image : Component
{
    public Color color = new Color(1, 1, 1, 1);
}
