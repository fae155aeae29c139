using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh in a scene and reads it back.</summary>
static class Game
{
    /// <summary>Loads the scene with fresh saved keys and a fresh GameManager holding the shape.</summary>
    public static void Load(int index, int shape = 2)
    {
        Engine.Reset();
        typeof(GameManager).GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
        GameManager.Instance.shape = shape;
        SceneManager.LoadScene(index);
        Engine.Frame();
    }

    public static GameObject Named(string name) => Engine.Named(name);

    public static T Script<T>() where T : MonoBehaviour => (T)Engine.Script(typeof(T).Name);

    public static SpriteRenderer Sprite(string name) => Named(name).GetComponent<SpriteRenderer>();

    public static Vector3 At(string name) => Named(name).transform.position;

    public static bool Logged(string line) => Engine.Log.Contains(line);

    /// <summary>Touches A with count line segments from firstLine on; gives the line after them.</summary>
    public static int Touch(string a, int firstLine, int count)
    {
        foreach (var i in Enumerable.Range(firstLine, count)) Engine.Touch(Named(a), Named("line (" + i + ")"));
        return firstLine + count;
    }

    public static bool ColliderOn(string name) => Named(name).GetComponent<BoxCollider>().enabled;
}
