// Stands in for the engine's ad service, which is not rebuilt: it shows nothing and only reports that
// an ad would show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show()
        {
            Engine.shown.Add("an ad would show");
        }
    }
}
