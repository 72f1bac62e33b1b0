using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Sets the static state back and gives each test a host and an empty PlayerPrefs file.</summary>
public abstract class SceneTest
{
    protected static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "excavator-tests-playerprefs.txt");
    protected readonly Host host = new Host();

    protected SceneTest()
    {
        File.Delete(PrefsFile);
        PlayerPrefs.FilePath = PrefsFile;
        AnaMenu.Moloz = AnaMenu.MolozKamyondaki = AnaMenu.Skor = 0;
        AnaMenu.Tema = "NoLogo";
        AnaMenu.Detail = "Siyah";
        AnaMenu.Body = AnaMenu.Boom = AnaMenu.Stick = AnaMenu.Bucket = "Sari";
        AnaMenu.KontrolTipi = "SAE";
        AnaMenu.Aparat = "Kepce";
        AnaMenu.MotorGucu = 2;
        AnaMenu.Yakit = 100;
        AnaMenu.OyunModu = true;
        AnaMenu.SesVarmi = 1;
        Carpismalar.Engel = false;
        Kepce.Ileri = Kepce.Geri = Kepce.Sol = Kepce.Sag = false;
        Time.timeScale = 1;
        Input.Held.Clear();
        Input.Pressed.Clear();
        Input.Released.Clear();
        Input.touchCount = 0;
        iPhoneInput.acceleration = new Vector3(0, 0, 0);
        Application.RequestedLevel = null;
        Application.QuitRequested = false;
        Application.OpenedURL = null;
    }

    protected bool Shown(string button) => host.Get<GUITexture>(button).enabled;
    protected Transform Part(string name) => host.Get(name).transform;
    protected Color Paint(string material) => ((Material)host.Asset(material, typeof(Material))).color;
    /// <summary>The five part materials' colours: detail, body, boom, stick, bucket.</summary>
    protected Color[] Paints() => System.Array.ConvertAll(new[] { "MaterialDetail", "MaterialBody", "MaterialBoom", "MaterialStick", "MaterialBucket" }, Paint);
    protected void Stick(string name, float x, float y) => host.Get<Joystick>(name).position = new Vector2(x, y);
    protected static readonly Color Sari = new Color(1, 0.725f, 0), Turuncu = new Color(1, 0.317f, 0);
}
