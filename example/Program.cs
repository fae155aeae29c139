// The start: loads the title scene, then reads commands from standard input, one a line, and does
// the engine's part (frames, mouse, trigger contacts, UI buttons). See README.md for the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Echo is switched on before anything else runs, so it is already set when the title scene loads.
Engine.Echo = true;
// LoadScene only records index 0 as pending (see SceneManager), so a frame is run straight after
// it.
Run(() => { SceneManager.LoadScene(0); Engine.Frame(); });

string line;
while ((line = Console.ReadLine()) != null)
{
    // A quoted run counts as one word and loses its quotes, so names with spaces pass whole: click
    // "line (1)" gives ["click", "line (1)"].
    var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
    // Blank lines and lines whose first word starts with # are skipped.
    if (words.Length == 0 || words[0].StartsWith("#")) continue;
    Run(() => Command(words));
}

static void Run(Action action)
{
    // Each command runs on its own. A failure, such as a missing argument
    // (IndexOutOfRangeException) or an unknown name, prints one error line and reading goes on
    // with the next line.
    try { action(); }
    catch (Exception e) { Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message); }
}

// The invariant culture makes "0.5" parse the same whatever the machine's locale.
static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

static void Command(string[] w)
{
    switch (w[0])
    {
        case "wait": Engine.Wait(Number(w[1])); break;
        case "click": Engine.Click(Object(w[1])); break;
        // This guarded case must stay above the plain "down". With two numbers it presses at a
        // point; with one word it presses on the named object.
        case "down" when w.Length > 2: Engine.MouseDown(new Vector3(Number(w[1]), Number(w[2]))); break;
        case "down": Engine.MouseDown(Object(w[1])); break;
        case "move": Engine.MouseMove(new Vector3(Number(w[1]), Number(w[2]))); break;
        case "up": Engine.MouseUp(); break;
        case "touch": Engine.Touch(Object(w[1]), Object(w[2])); break;
        // With no third word, FirstOrDefault gives null as the argument.
        case "press": Press(w[1], w.Skip(2).FirstOrDefault()); break;
        case "show": Show(Object(w[1])); break;
        default: Console.WriteLine("unknown command: " + w[0]); break;
    }
}

// An unknown name throws, so Run reports it instead of passing null to the engine.
static GameObject Object(string name) => Engine.Named(name) ?? throw new ArgumentException("no object " + name);

static void Press(string target, string arg)
{
    // The target is "Script.Method". A target without a dot has no parts[1], so it fails with an
    // error.
    var parts = target.Split('.');
    var script = Engine.Script(parts[0]);
    var method = script?.GetType().GetMethod(parts[1]);
    if (method == null)
    {
        Console.WriteLine("no method " + target + " in scene " + Engine.Scene.name);
        return;
    }
    var parameters = method.GetParameters();
    // Only the first parameter is filled. An int parameter is parsed from arg; anything else gets
    // the raw string, which may be null. A parameterless method is invoked with null arguments.
    object[] args = parameters.Length == 0 ? null
        : new[] { parameters[0].ParameterType == typeof(int) ? int.Parse(arg) : (object)arg };
    try { method.Invoke(script, args); }
    catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
}

static void Show(GameObject go)
{
    var t = go.transform;
    Console.WriteLine($"{go.name}: {(go.activeSelf ? "active" : "inactive")}, position {t.position}, scale {t.localScale}, rotation {t.eulerAngles}");
    // Arms are tried top-down, so Image, Button and AudioSource must stay above the Behaviour arm,
    // which would otherwise catch them.
    foreach (var c in go.GetComponents<Component>())
        Console.WriteLine("  " + c switch
        {
            SpriteRenderer r => $"SpriteRenderer {On(r.enabled)}, color {r.color}, sprite {r.sprite?.name}, flipX {r.flipX}, order {r.sortingOrder}",
            Image i => $"Image {On(i.enabled)}, color {i.color}, sprite {i.sprite?.name}",
            Button b => $"Button {On(b.enabled)}, {(b.interactable ? "open" : "locked")}",
            AudioSource a => $"AudioSource {(a.isPlaying ? "playing" : "stopped")}",
            ParticleSystem p => $"ParticleSystem {(p.isPlaying ? "playing" : "stopped")}",
            Collider k => $"{k.GetType().Name} {On(k.enabled)}",
            Behaviour b => $"{b.GetType().Name} {On(b.enabled)}",
            _ => c.GetType().Name,
        });
}

static string On(bool enabled) => enabled ? "on" : "off";
