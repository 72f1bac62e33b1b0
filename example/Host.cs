// Does the Unity engine's part for the scripts: builds each scene's objects in code, fills the
// scripts' fields, and calls Start, Update, FixedUpdate and OnMouseDown as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
    static readonly string[] MenuButtons = { "PlayBn", "AboutBn", "ShareBn", "ScoreBn", "SettingsBn", "ExitBn" };
    static readonly string[] SettingsButtons = { "NoLogo", "Hidromek", "Cat", "Hitachi", "Volvo", "Liebherr", "JCB", "Hyundai", "Deere", "Komatsu",
        "Detail", "Body", "Boom", "Stick", "Bucket", "Sari", "Turuncu", "Beyaz", "Siyah", "Kirmizi", "Gri", "Yesil", "Kaydet" };

    public readonly Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
    /// <summary>Materials and sounds are the project's assets: they outlive a scene.</summary>
    public readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    public int Scene { get; private set; }

    /// <summary>The scene's object of this name, made on first use at a position of its own.</summary>
    public GameObject Get(string name)
    {
        if (!Objects.TryGetValue(name, out var found))
        {
            Objects[name] = found = new GameObject(name);
            found.transform.position = new Vector3(Objects.Count, Objects.Count % 5, Objects.Count % 3);
        }
        return found;
    }

    public T Get<T>(string name) where T : Component => (T)Part(name, typeof(T));

    Component Part(string name, Type type) => Get(name).GetComponent(type) ?? Get(name).AddComponent(type);

    T Add<T>(string name) where T : MonoBehaviour
    {
        var script = Get(name).AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    void Hide(params string[] names)
    {
        foreach (var name in names) Get<GUITexture>(name).enabled = false;
    }

    public void Load(int scene)
    {
        Objects.Clear();
        scripts.Clear();
        Scene = scene;
        Time.timeSinceLevelLoad = 0;
        Application.RequestedLevel = null;
        switch (scene)
        {
            case 0:
            case 4:
                Add<AnaMenu>("AnaMenu").NesneGorevi = "YOK";
                foreach (var (button, id) in new[] { ("PlayBn", "Play"), ("AboutBn", "About"), ("ShareBn", "FB"), ("ScoreBn", "Score"),
                    ("SettingsBn", "Settings"), ("ExitBn", "Exit"), ("AboutOK", "AboutOK"), ("KapatYes", "ExitYES"), ("KapatNo", "ExitNO"),
                    ("SesVar", "Ses"), ("SesYok", "Ses") })
                    Add<AnaMenu>(button).NesneGorevi = id;
                Hide("KapatDlg", "KapatYes", "KapatNo", "SesYok");
                if (scene == 0) Hide("AboutDlg", "AboutOK");
                else Hide(MenuButtons);
                break;
            case 2:
                Add<Ayarlar>("Arkaplan").NesneKimligi = "Arkaplan";
                foreach (var (button, id) in new[] { ("SAE_BN", "KontrolSAE"), ("ISO_BN", "KontrolISO"), ("ApKepce", "AtKepce"),
                    ("ApKirici", "AtKirici"), ("ApMakas", "AtMakas") }.Concat(SettingsButtons.Select(id => (id, id))))
                {
                    Get<GUITexture>(button);
                    Add<Ayarlar>(button).NesneKimligi = id;
                }
                break;
            case 3:
                Add<Kepce>("Kepce").NesneKimligi = "Kepce";
                Add<Carpismalar>("Kepce");
                Add<Kepce>("PelvisMetali").NesneKimligi = "PelvisMetali";
                Add<Kepce>("KameraIkon").NesneKimligi = "Kamera";
                Add<Kepce>("KontakResmi").NesneKimligi = "Kontak";
                Hide("PauseDialog", "PauseContinoe", "PauseExit");
                Get<Camera>("IcKamera").enabled = false;
                break;
        }
        foreach (var script in scripts) Fill(script);
        Send("Start");
    }

    /// <summary>Each public field of a scene type gets the scene's thing of the field's name.</summary>
    void Fill(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var type = field.FieldType;
            if (type == typeof(GameObject)) field.SetValue(script, Get(field.Name));
            else if (typeof(Component).IsAssignableFrom(type)) field.SetValue(script, Part(field.Name, type));
            else if (typeof(Object).IsAssignableFrom(type)) field.SetValue(script, Asset(field.Name, type));
        }
    }

    public Object Asset(string name, Type type)
    {
        if (!Assets.TryGetValue(name, out var asset))
            Assets[name] = asset = (Object)Activator.CreateInstance(type);
        return asset;
    }

    void Send(string message)
    {
        foreach (var holder in scripts.Select(script => script.gameObject).Distinct().ToList()) holder.SendMessage(message, null);
    }

    /// <summary>One frame of 1/50 s; then the level asked for, if any, loads.</summary>
    public void Frame()
    {
        Send("Update");
        if (Time.timeScale > 0)
        {
            Time.timeSinceLevelLoad += 0.02f * Time.timeScale;
            Send("FixedUpdate");
        }
        if (Application.RequestedLevel is int level) Load(level);
    }

    public void Run(int frames)
    {
        for (var i = 0; i < frames; i++) Frame();
    }

    /// <summary>A click reaches a button's scripts only while it is shown; then one frame runs.</summary>
    public bool Click(string name)
    {
        var button = Objects.TryGetValue(name, out var found) ? found.GetComponent<GUITexture>() : null;
        if (button == null || !button.enabled) return false;
        found.SendMessage("OnMouseDown", null);
        Frame();
        return true;
    }

    /// <summary>The key goes down in the first of the frames, is held through them and comes up in the next one.</summary>
    public void Hold(KeyCode key, int frames)
    {
        Input.Pressed.Add(key);
        Input.Held.Add(key);
        for (var i = 0; i < frames; i++)
        {
            Frame();
            Input.Pressed.Clear();
        }
        Input.Held.Remove(key);
        Input.Released.Add(key);
        Frame();
        Input.Released.Clear();
    }
}
