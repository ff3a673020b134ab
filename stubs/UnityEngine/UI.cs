// Stands in for the Unity engine's UI, which can't run here: only the members that the game's
// scripts call. A Text, Toggle or Button draws nothing; the example prints what it holds.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        public bool isOn;
    }

    public class Button : Component
    {
    }
}
