// Stand-in of the Unity engine: the game's scene files and build list, which are not part of the
// scripts. Each scene, at its build index, names the objects that carry scripts (found by type in
// Assembly-CSharp) and the few that a script looks for in a set state.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;

        public static void LoadScene(string sceneName) =>
            LoadScene(Array.FindIndex(Scenes.list, s => s.name == sceneName));
    }

    /// <summary>
    /// Objects are "names: words" entries split by ';', names split by ", " ("line (1..400)" stands for
    /// line (1) to line (400)). A word is a script's type or one of: box (a BoxCollider), poly (a
    /// PolygonCollider2D), off (the collider starts off), #tag, hidden (the sprite starts hidden),
    /// locked (the Button starts off).
    /// </summary>
    internal static class Scenes
    {
        internal static readonly (string name, string objects)[] list =
        {
            ("MainScene", "Main: MainScene NextSceneScript"),
            ("levels", "Main: levels"),
            ("scene1", "Main: scene1 NextSceneScript"),
            ("CounterScene", "Main: CounterScene NextSceneScript Rotat; outer-grid: onmousedown box; card: hidden"),
            ("cuttingClothes", "Main: NextSceneScript; MarkerCollider: cuttingClothes box off; " +
                "Rol, inchtapback, sissorCollider, Shower, ironbutton, Markerbtn, Inchitapbtn, Sissorbtn, showerBtn, ironBtn: onmousedown box; " +
                "marker: onmousedown poly; line (1..400): box #line hidden; wrinkles: hidden"),
            ("cuttingShapes", "Main: cuttingShapes NextSceneScript; marker: Drag; MarkerCollider: shapeTrigger box; " +
                "shape1..10 cutting, tail cutting, middle cutting: sissorCutting box off; line (1..400): box #line"),
            ("Dance", "Main: Dance NextSceneScript"),
            ("stiching", "Main: stiching NextSceneScript; needle: TriggerStiching box off; cloth (1), tailshape, middleshape: Drag; " +
                "line (1..400): box #line hidden; hand (1), off: hidden; onBtn: locked"),
            ("DecoratonScene", "Main: DecoratonScene NextSceneScript; 1 (2..5), texture (1..5), tail_texture (1..5), middle_texture (1..5): hidden; " +
                "bracletBtn, lenseBtn, HairBtn, tailBtn: locked"),
            ("LoadingScene", "Main: LoadingScene"),
        };

        internal static void Build(int index)
        {
            foreach (var entry in list[index].objects.Split("; "))
            {
                var parts = entry.Split(": ");
                var words = parts[1].Split(' ');
                foreach (var name in parts[0].Split(", ").SelectMany(Expand))
                {
                    var go = new GameObject(name);
                    foreach (var word in words) Apply(go, word, words.Contains("off"));
                }
            }
        }

        /// <summary>
        /// Fills the public fields that the scene sets: a GameObject with the object named after the
        /// field, a GameObject[] with 31 objects "field (i)", a Button[] with 31 buttons of which only
        /// the first is open, a Camera with the scene camera.
        /// </summary>
        internal static void Fill()
        {
            foreach (var script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
                foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    var slots = Enumerable.Range(0, 31).Select(i => field.Name + " (" + i + ")");
                    if (field.FieldType == typeof(GameObject))
                        field.SetValue(script, Named(field.Name, false));
                    else if (field.FieldType == typeof(GameObject[]))
                        field.SetValue(script, slots.Select(n => Named(n, false)).ToArray());
                    else if (field.FieldType == typeof(Button[]))
                        field.SetValue(script, slots.Select((n, i) =>
                        {
                            var button = Named(n, true).GetComponent<Button>();
                            button.interactable = i == 0;
                            return button;
                        }).ToArray());
                    else if (field.FieldType == typeof(Camera))
                        field.SetValue(script, Camera.main);
                }
        }

        static GameObject Named(string name, bool active)
        {
            var go = Engine.Named(name);
            if (go == null)
            {
                go = new GameObject(name);
                go.SetActive(active);
            }
            return go;
        }

        static string[] Expand(string name)
        {
            var m = Regex.Match(name, @"(\d+)\.\.(\d+)");
            if (!m.Success) return new[] { name };
            int from = int.Parse(m.Groups[1].Value), to = int.Parse(m.Groups[2].Value);
            return Enumerable.Range(from, to - from + 1).Select(i => name.Replace(m.Value, i.ToString())).ToArray();
        }

        static void Apply(GameObject go, string word, bool off)
        {
            switch (word)
            {
                case "off": break;
                case "box": go.AddComponent<BoxCollider>().enabled = !off; break;
                case "poly": go.AddComponent<PolygonCollider2D>().enabled = !off; break;
                case "hidden": go.GetComponent<SpriteRenderer>().enabled = false; break;
                case "locked": go.GetComponent<Button>().enabled = false; break;
                default:
                    if (word.StartsWith("#")) go.tag = word.Substring(1);
                    else go.AddComponent(Type.GetType(word + ", Assembly-CSharp", true));
                    break;
            }
        }
    }
}
