// Stand-in for Unity's scene loading and Text, which prints itself.
namespace UnityEngine.UI
{
    public class Text(string label = "")
    {
        public string text { get; set { if (field != value) System.Console.WriteLine(label + (field = value)); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Func<GameObject[]>[] scenes;
        /// <summary>
        /// Loads at once, unlike Unity's next-frame load.
        /// </summary>
        public static void LoadScene(int index) { GameObject.scene.Clear(); foreach (var g in scenes[index]()) GameObject.Load(g); }
    }
}
