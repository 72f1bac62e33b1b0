// Plays the scripts from typed commands, one a line, as the engine would: see README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Float parsing and printing then use a dot whatever the machine's locale is, so "tilt 0.5" reads
// as a half and the state lines print 0.5 rather than 0,5.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var host = new Host();
// Loading builds the menu, fills the scripts' fields and runs their Start, so the first printed
// state already shows the result of Start.
host.Load(0);
Console.WriteLine(Shown());
string line;
// The loop ends when a script has called Application.Quit, which also saves PlayerPrefs, or when
// input runs out.
while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so "click   PlayBn" still gives two words and a blank line gives
    // none.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try
    {
        switch (words[0])
        {
            case "click":
                // Host.Click returns false both for a missing button and for a hidden one, so this
                // check comes first to tell the two apart. A click that lands has already run a
                // frame, and break prints the new state.
                if (host.Objects.TryGetValue(words[1], out var button) && button.GetComponent<GUITexture>() != null)
                {
                    if (host.Click(words[1])) break;
                    Console.WriteLine($"{words[1]} is hidden: no click reaches it");
                }
                else Console.WriteLine($"no button {words[1]} here");
                // Nothing ran, so the state line is skipped.
                continue;
            case "key":
            case "hold":
                // The name is matched without regard to case, so "escape" works. A key is held for
                // one frame and comes up in a second frame, so "key" runs two frames in all.
                host.Hold(Enum.Parse<KeyCode>(words[1], true), words[0] == "key" ? 1 : int.Parse(words[2]));
                break;
            case "stick":
                if (host.Objects.TryGetValue(words[1], out var stick) && stick.GetComponent<Joystick>() is Joystick joystick)
                {
                    // Setting a stick runs no frame; the new position takes effect on the next
                    // frame that runs.
                    joystick.position = new Vector2(float.Parse(words[2]), float.Parse(words[3]));
                    break;
                }
                Console.WriteLine($"no stick {words[1]} here");
                continue;
            case "tilt":
                // Only x is set. acceleration is a field, so its x can be written in place and y
                // and z keep their values.
                iPhoneInput.acceleration.x = float.Parse(words[1]);
                break;
            case "touches":
                Input.touchCount = int.Parse(words[1]);
                break;
            case "hit":
            case "free":
                // Only the play scene puts Carpismalar on Kepce; the message sets or clears
                // Carpismalar.Engel without running a frame.
                if (host.Scene == 3)
                {
                    host.Get("Kepce").SendMessage(words[0] == "hit" ? "OnCollisionEnter" : "OnCollisionExit", new Collision());
                    break;
                }
                Console.WriteLine("no machine here");
                continue;
            case "run":
                host.Run(int.Parse(words[1]));
                break;
            case "show":
                foreach (var name in words.Skip(1)) Console.WriteLine(Describe(name));
                continue;
            case "state":
                Console.WriteLine($"scene {host.Scene}, timeScale {Time.timeScale}");
                // These static fields outlive a scene load, so they show what the menu and the
                // machine carry between scenes.
                foreach (var type in new[] { typeof(AnaMenu), typeof(Carpismalar) })
                    Console.WriteLine(type.Name + ": " + string.Join(", ", type.GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => $"{f.Name}={f.GetValue(null)}")));
                Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.All.Select(p => $"{p.Key}={p.Value}")));
                Console.WriteLine($"last address opened: {Application.OpenedURL ?? "none"}");
                continue;
            default:
                Console.WriteLine($"unknown command {words[0]}: click, key, hold, stick, tilt, touches, hit, free, run, show, state");
                continue;
        }
    }
    catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
    {
        // A missing word gives IndexOutOfRangeException, a bad number gives FormatException, and
        // an unknown key name gives ArgumentException; the line is then reported and skipped.
        Console.WriteLine($"can't read \"{line}\": {e.Message}");
        continue;
    }
    Console.WriteLine(Shown());
}
if (Application.QuitRequested) Console.WriteLine("quit");

// What the player sees: the buttons and cameras that are on.
string Shown()
{
    // Objects that have no GUITexture or Camera, or whose GUITexture or Camera is off, compare as
    // not true and are left out.
    var on = host.Objects.Values.Where(o => o.GetComponent<GUITexture>()?.enabled == true || o.GetComponent<Camera>()?.enabled == true);
    return $"scene {host.Scene}, timeScale {Time.timeScale}, shown: {string.Join(" ", on.Select(o => o.name))}";
}

string Describe(string name)
{
    // Assets are looked up before scene objects. Any asset that is not a Material is reported as a
    // sound clip.
    if (host.Assets.TryGetValue(name, out var asset)) return asset is Material material ? $"{name}: colour {Paint(material.color)}" : $"{name}: sound clip";
    if (!host.Objects.TryGetValue(name, out var o)) return $"no object {name} here";
    var parts = new List<string>();
    if (o.GetComponent<GUITexture>() is GUITexture texture) parts.Add($"{(texture.enabled ? "shown" : "hidden")} colour {Paint(texture.color)}");
    if (o.GetComponent<GUIText>() is GUIText text) parts.Add($"text \"{text.text}\"");
    if (o.GetComponent<Camera>() is Camera camera) parts.Add(camera.enabled ? "camera on" : "camera off");
    if (o.GetComponent<Joystick>() is Joystick joystick) parts.Add($"stick ({joystick.position.x}, {joystick.position.y})");
    var t = o.transform;
    parts.Add($"position ({t.position.x:0.###}, {t.position.y:0.###}, {t.position.z:0.###})");
    parts.Add($"rotation ({t.rotation.x:0.####}, {t.rotation.y:0.####}, {t.rotation.z:0.####}, {t.rotation.w:0.####})");
    // Every GameObject gets a Renderer and an AudioSource when it is made, so neither needs a null
    // check.
    parts.Add($"renderer {(o.renderer.enabled ? "on" : "off")}");
    var sound = o.GetComponent<AudioSource>();
    parts.Add($"sound {(sound.isPlaying ? "playing" : "stopped")} volume {sound.volume} pitch {sound.pitch}");
    return $"{name}: {string.Join(", ", parts)}";
}

// Each channel is rounded to three decimals with trailing zeros dropped: 0.5 prints as 0.5 and 1
// prints as 1.
string Paint(Color c) => $"({c.r:0.###}, {c.g:0.###}, {c.b:0.###}, {c.a:0.###})";
