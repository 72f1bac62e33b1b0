/*
 * Runs a settings scene for a model with five coloured parts, a choice of logo set, a choice of
 * control type and a choice of attachment. One component sits on many objects, and NesneKimligi
 * picks the role each copy plays. The copy marked "Arkaplan" restores saved choices from
 * PlayerPrefs in Start, repaints the model and marks the active options, and on Escape writes the
 * choices back and loads scene 0. Every other copy reacts only to clicks on its own object. Those
 * clicks change static members of AnaMenu, which all copies share, toggle renderers and recolour
 * five shared materials. LogoSec and Renklendir turn the Tema and part strings into visible logos
 * and colours, and LogolariGizle clears every logo before a brand is shown.
 */
using System;
using UnityEngine;

[Serializable]
public class Ayarlar : MonoBehaviour
{
    /// <summary>
    /// Role key read by Start, Update and OnMouseDown. The initializer applies only when the
    /// inspector holds no value, so each object's serialized value decides its role. "Arkaplan" is
    /// the only value that runs Start and the Escape handling. Other values match the case labels
    /// in OnMouseDown, and a value that matches none leaves the object doing nothing.
    /// </summary>
    public String NesneKimligi = "Arkaplan";

    /// <summary>
    /// Buttons for the three attachments. Whenever Start or an At* click sets them, exactly one is
    /// enabled: the one that matches AnaMenu.Aparat.
    /// </summary>
    public GUITexture ApKepce;
    public GUITexture ApKirici;
    public GUITexture ApMakas;

    /// <summary>
    /// Control-type indicators. The active type is tinted green and the other gray, both in Start
    /// and in the KontrolSAE and KontrolISO clicks.
    /// </summary>
    public GUITexture SAE_BN;
    public GUITexture ISO_BN;

    /// <summary>
    /// Root object that every part click turns back to heading 0 about y.
    /// </summary>
    public GameObject AnaGrup;
    /// <summary>
    /// One camera per part. A part click enables only its own camera and disables the other four.
    /// </summary>
    public Camera KameraDetail;
    public Camera KameraBody;
    public Camera KameraBoom;
    public Camera KameraStick;
    public Camera KameraBucket;

    /// <summary>
    /// BuyukCursor marks the chosen Tema button and is moved by LogoSec. KucukCursor marks the
    /// chosen part button, and its x position is the only thing the colour clicks read to decide
    /// which part to paint.
    /// </summary>
    public GUITexture BuyukCursor;
    public GUITexture KucukCursor;

    /// <summary>
    /// Tema buttons. Only their positions are read, as targets for BuyukCursor in LogoSec. NoLogo
    /// is the target used by the default branch there.
    /// </summary>
    public GUITexture NoLogo;
    public GUITexture Hidromek;
    public GUITexture Cat;
    public GUITexture Hitachi;
    public GUITexture Volvo;
    public GUITexture Liebherr;
    public GUITexture JCB;
    public GUITexture Hyundai;
    public GUITexture Deere;
    public GUITexture Komatsu;

    /// <summary>
    /// Part buttons. Their positions are targets for KucukCursor, and their x values are compared
    /// for exact equality with KucukCursor's x in the colour cases. If a button's x changes between
    /// a part click and a colour click, that part no longer matches.
    /// </summary>
    public GUITexture Detail;
    public GUITexture Body;
    public GUITexture Boom;
    public GUITexture Stick;
    public GUITexture Bucket;

    /// <summary>
    /// Materials painted by Renklendir, LogoSec and the colour clicks. Setting Material.color
    /// changes every renderer that shares the material, so one assignment recolours the whole part.
    /// </summary>
    public Material MaterialDetail;
    public Material MaterialBody;
    public Material MaterialBoom;
    public Material MaterialStick;
    public Material MaterialBucket;

    /// <summary>
    /// Attachment renderers. Claw goes with Kepce, Kiran and KiranUc go with Kirici, and the four
    /// Makas objects go with Makas. Each switch enables one group and disables the other two.
    /// </summary>
    public GameObject Claw;
    public GameObject Kiran;
    public GameObject KiranUc;
    public GameObject MakasSabit;
    public GameObject MakasGovde;
    public GameObject MakasOn;
    public GameObject MakasArka;

    /// <summary>
    /// Five logo renderers per brand across nine brands. LogolariGizle hides all 45, and each brand
    /// case in LogoSec shows only its own five.
    /// </summary>
    public GameObject Logo_CatSolYan;
    public GameObject Logo_CatSagYan;
    public GameObject Logo_CatArka;
    public GameObject Logo_CatSolKol;
    public GameObject Logo_CatSagKol;

    public GameObject Logo_HidromekSolYan;
    public GameObject Logo_HidromekSagYan;
    public GameObject Logo_HidromekArka;
    public GameObject Logo_HidromekSolKol;
    public GameObject Logo_HidromekSagKol;

    public GameObject Logo_DeereSolYan;
    public GameObject Logo_DeereSagYan;
    public GameObject Logo_DeereArka;
    public GameObject Logo_DeereSolKol;
    public GameObject Logo_DeereSagKol;

    public GameObject Logo_VolvoSolYan;
    public GameObject Logo_VolvoSagYan;
    public GameObject Logo_VolvoArka;
    public GameObject Logo_VolvoSolKol;
    public GameObject Logo_VolvoSagKol;

    public GameObject Logo_HitachiSolYan;
    public GameObject Logo_HitachiSagYan;
    public GameObject Logo_HitachiArka;
    public GameObject Logo_HitachiSolKol;
    public GameObject Logo_HitachiSagKol;

    public GameObject Logo_HyundaiSolYan;
    public GameObject Logo_HyundaiSagYan;
    public GameObject Logo_HyundaiArka;
    public GameObject Logo_HyundaiSolKol;
    public GameObject Logo_HyundaiSagKol;

    public GameObject Logo_KomatsuSolYan;
    public GameObject Logo_KomatsuSagYan;
    public GameObject Logo_KomatsuArka;
    public GameObject Logo_KomatsuSolKol;
    public GameObject Logo_KomatsuSagKol;

    public GameObject Logo_JCBSolYan;
    public GameObject Logo_JCBSagYan;
    public GameObject Logo_JCBArka;
    public GameObject Logo_JCBSolKol;
    public GameObject Logo_JCBSagKol;

    public GameObject Logo_LiebherrSolYan;
    public GameObject Logo_LiebherrSagYan;
    public GameObject Logo_LiebherrArka;
    public GameObject Logo_LiebherrSolKol;
    public GameObject Logo_LiebherrSagKol;


    /// <summary>
    /// Runs on every copy each frame, but only the "Arkaplan" copy acts. GetKeyDown is true only in
    /// the frame the key goes down, so one press saves once. It writes the same seven keys as the
    /// Kaydet click and then loads the scene at build index 0. AnaMenu.Aparat is not among these
    /// keys, because the attachment clicks store it themselves under a separate key.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && (NesneKimligi == "Arkaplan"))
        {
            PlayerPrefs.SetString("ExcavatorSimulatorTema", AnaMenu.Tema);
            PlayerPrefs.SetString("ExcavatorSimulatorDetail", AnaMenu.Detail);
            PlayerPrefs.SetString("ExcavatorSimulatorBody", AnaMenu.Body);
            PlayerPrefs.SetString("ExcavatorSimulatorBoom", AnaMenu.Boom);
            PlayerPrefs.SetString("ExcavatorSimulatorStick", AnaMenu.Stick);
            PlayerPrefs.SetString("ExcavatorSimulatorBucket", AnaMenu.Bucket);
            PlayerPrefs.SetString("ExcavatorSimulatorKontrolTipi", AnaMenu.KontrolTipi);
            // Flushes the seven keys to storage before the scene change below.
            PlayerPrefs.Save();

            Application.LoadLevel(0);
        }
    }


    /// <summary>
    /// Only the "Arkaplan" copy initialises the scene, and every other copy skips Start. The order
    /// of steps matters. LogoSec runs first with the Tema AnaMenu holds at that moment; for a
    /// brand, it paints that brand's preset and writes the preset names into the five part strings.
    /// The saved strings are then read with those names as defaults, and Renklendir repaints. So
    /// saved part colours win over the preset, and a part with no saved key keeps the preset.
    /// </summary>
    public virtual void Start()
    {
        if (NesneKimligi == "Arkaplan")
        {
            LogoSec();

            // Tema is read after LogoSec has already run, so the logos and BuyukCursor shown come
            // from the Tema held before this read. The value loaded here is what a later save
            // writes, unless a Tema click changes it first.
            AnaMenu.Tema = PlayerPrefs.GetString("ExcavatorSimulatorTema", AnaMenu.Tema);

            // Each default is the value LogoSec just left, so a part with no saved key keeps it.
            // Example: with Tema "Cat" on entry and no saved Body key, Body stays "Sari".
            AnaMenu.Detail = PlayerPrefs.GetString("ExcavatorSimulatorDetail", AnaMenu.Detail);
            AnaMenu.Body = PlayerPrefs.GetString("ExcavatorSimulatorBody", AnaMenu.Body);
            AnaMenu.Boom = PlayerPrefs.GetString("ExcavatorSimulatorBoom", AnaMenu.Boom);
            AnaMenu.Stick = PlayerPrefs.GetString("ExcavatorSimulatorStick", AnaMenu.Stick);
            AnaMenu.Bucket = PlayerPrefs.GetString("ExcavatorSimulatorBucket", AnaMenu.Bucket);

            // Only Start restores the control type. LogoSec and Renklendir never touch it.
            AnaMenu.KontrolTipi = PlayerPrefs.GetString("ExcavatorSimulatorKontrolTipi", AnaMenu.KontrolTipi);

            // Repaints from the strings just read. A string that is not one of the seven colour
            // names leaves that material as LogoSec painted it.
            Renklendir();

            // Any value other than "SAE", including empty, marks ISO as the active type.
            if (AnaMenu.KontrolTipi == "SAE")
            {
                SAE_BN.color = Color.green;
                ISO_BN.color = Color.gray;
            }
            else
            {
                SAE_BN.color = Color.gray;
                ISO_BN.color = Color.green;
            }

            // AnaMenu.Aparat is not read from PlayerPrefs here, so this shows the value held in
            // memory when the scene starts. A value other than the three names matches no branch
            // and leaves the buttons and renderers as the scene set them.
            if (AnaMenu.Aparat == "Kepce")
            {
                ApKepce.enabled = true;
                ApKirici.enabled = false;
                ApMakas.enabled = false;

                Claw.renderer.enabled = true;
                Kiran.renderer.enabled = false;
                KiranUc.renderer.enabled = false;
                MakasSabit.renderer.enabled = false;
                MakasGovde.renderer.enabled = false;
                MakasOn.renderer.enabled = false;
                MakasArka.renderer.enabled = false;
            }
            else if (AnaMenu.Aparat == "Kirici")
            {
                ApKepce.enabled = false;
                ApKirici.enabled = true;
                ApMakas.enabled = false;

                Claw.renderer.enabled = false;
                Kiran.renderer.enabled = true;
                KiranUc.renderer.enabled = true;
                MakasSabit.renderer.enabled = false;
                MakasGovde.renderer.enabled = false;
                MakasOn.renderer.enabled = false;
                MakasArka.renderer.enabled = false;
            }
            else if (AnaMenu.Aparat == "Makas")
            {
                ApKepce.enabled = false;
                ApKirici.enabled = false;
                ApMakas.enabled = true;

                Claw.renderer.enabled = false;
                Kiran.renderer.enabled = false;
                KiranUc.renderer.enabled = false;
                MakasSabit.renderer.enabled = true;
                MakasGovde.renderer.enabled = true;
                MakasOn.renderer.enabled = true;
                MakasArka.renderer.enabled = true;
            }
        }
    }


    /// <summary>
    /// Each copy reacts to a click on its own object, choosing its action by NesneKimligi.
    /// "Arkaplan" and unknown values match no case and do nothing. Changes go into the static
    /// AnaMenu members and the shared materials, so every copy sees them. Only the attachment cases
    /// and Kaydet write to PlayerPrefs.
    /// </summary>
    public virtual void OnMouseDown()
    {
        switch (NesneKimligi)
        {
            // Only the flag and the indicators change here. The choice reaches storage only
            // through Kaydet or Escape.
            case "KontrolSAE":
                AnaMenu.KontrolTipi = "SAE";
                SAE_BN.color = Color.green;
                ISO_BN.color = Color.gray;
                break;

            // Mirror of the SAE case. Start sets the same colours from the saved value.
            case "KontrolISO":
                AnaMenu.KontrolTipi = "ISO";
                SAE_BN.color = Color.gray;
                ISO_BN.color = Color.green;
                break;

            // The attachment cases form a cycle in which each label names the current attachment
            // and moves to the next: Kepce to Kirici, Kirici to Makas, Makas to Kepce. Each case
            // enables only the new attachment's button and renderers, then stores the new name and
            // saves at once.
            case "AtKepce":
                ApKepce.enabled = false;
                ApKirici.enabled = true;
                ApMakas.enabled = false;

                AnaMenu.Aparat = "Kirici";

                Claw.renderer.enabled = false;
                Kiran.renderer.enabled = true;
                KiranUc.renderer.enabled = true;
                MakasSabit.renderer.enabled = false;
                MakasGovde.renderer.enabled = false;
                MakasOn.renderer.enabled = false;
                MakasArka.renderer.enabled = false;

                // Written under a key that no other code in this class reads or writes.
                PlayerPrefs.SetString("ExcavatorSimulatorUc", AnaMenu.Aparat);
                PlayerPrefs.Save();
                break;

            // Second step of the cycle: Kirici to Makas, which shows all four Makas renderers.
            case "AtKirici":
                ApKepce.enabled = false;
                ApKirici.enabled = false;
                ApMakas.enabled = true;

                AnaMenu.Aparat = "Makas";

                Claw.renderer.enabled = false;
                Kiran.renderer.enabled = false;
                KiranUc.renderer.enabled = false;
                MakasSabit.renderer.enabled = true;
                MakasGovde.renderer.enabled = true;
                MakasOn.renderer.enabled = true;
                MakasArka.renderer.enabled = true;

                PlayerPrefs.SetString("ExcavatorSimulatorUc", AnaMenu.Aparat);
                PlayerPrefs.Save();
                break;

            // Last step of the cycle: Makas back to Kepce. The button toggles come in a different
            // order from the other cases but reach the same end state.
            case "AtMakas":
                ApMakas.enabled = false;
                ApKepce.enabled = true;
                ApKirici.enabled = false;

                AnaMenu.Aparat = "Kepce";

                Claw.renderer.enabled = true;
                Kiran.renderer.enabled = false;
                KiranUc.renderer.enabled = false;
                MakasSabit.renderer.enabled = false;
                MakasGovde.renderer.enabled = false;
                MakasOn.renderer.enabled = false;
                MakasArka.renderer.enabled = false;

                PlayerPrefs.SetString("ExcavatorSimulatorUc", AnaMenu.Aparat);
                PlayerPrefs.Save();
                break;

            // Tema cases only set the name and let LogoSec do the work. For a brand, LogoSec
            // overwrites all five part colours with that brand's preset. For "NoLogo", it reloads
            // the part colours last saved, so part changes made since the last save are dropped.
            case "NoLogo":
                AnaMenu.Tema = "NoLogo";

                LogoSec();
                break;

            // Every Tema label here must match a case in LogoSec. Otherwise the click falls to
            // LogoSec's default branch and Tema is reset to "NoLogo".
            case "Hidromek":
                AnaMenu.Tema = "Hidromek";

                LogoSec();
                break;

            case "Cat":
                AnaMenu.Tema = "Cat";

                LogoSec();
                break;

            case "Hitachi":
                AnaMenu.Tema = "Hitachi";

                LogoSec();
                break;

            case "Volvo":
                AnaMenu.Tema = "Volvo";

                LogoSec();
                break;

            case "Liebherr":
                AnaMenu.Tema = "Liebherr";

                LogoSec();
                break;

            case "JCB":
                AnaMenu.Tema = "JCB";

                LogoSec();
                break;

            case "Hyundai":
                AnaMenu.Tema = "Hyundai";

                LogoSec();
                break;

            case "Deere":
                AnaMenu.Tema = "Deere";

                LogoSec();
                break;

            case "Komatsu":
                AnaMenu.Tema = "Komatsu";

                LogoSec();
                break;

            // A part click moves the small cursor onto that part's button in two steps, x first
            // and then y. It enables only that part's camera and turns AnaGrup back to heading 0
            // about y, keeping its x and z angles.
            case "Detail":
                // Copying the button's x exactly is what the colour cases rely on, because they
                // find the chosen part by comparing the cursor's x for equality.
                KucukCursor.transform.position = new Vector3(Detail.transform.position.x, KucukCursor.transform.position.y, KucukCursor.transform.position.z);
                KucukCursor.transform.position = new Vector3(KucukCursor.transform.position.x, Detail.transform.position.y, KucukCursor.transform.position.z);

                KameraDetail.enabled = true;
                KameraBody.enabled = false;
                KameraBoom.enabled = false;
                KameraStick.enabled = false;
                KameraBucket.enabled = false;

                AnaGrup.transform.rotation = Quaternion.Euler(AnaGrup.transform.eulerAngles.x, 0, AnaGrup.transform.eulerAngles.z);
                break;

            // The part cases all follow one pattern and differ only in the button targeted and the
            // camera enabled. All five cameras are set each time, so exactly one stays on.
            case "Body":
                KucukCursor.transform.position = new Vector3(Body.transform.position.x, KucukCursor.transform.position.y, KucukCursor.transform.position.z);
                KucukCursor.transform.position = new Vector3(KucukCursor.transform.position.x, Body.transform.position.y, KucukCursor.transform.position.z);

                KameraDetail.enabled = false;
                KameraBody.enabled = true;
                KameraBoom.enabled = false;
                KameraStick.enabled = false;
                KameraBucket.enabled = false;

                AnaGrup.transform.rotation = Quaternion.Euler(AnaGrup.transform.eulerAngles.x, 0, AnaGrup.transform.eulerAngles.z);
                break;

            case "Boom":
                KucukCursor.transform.position = new Vector3(Boom.transform.position.x, KucukCursor.transform.position.y, KucukCursor.transform.position.z);
                KucukCursor.transform.position = new Vector3(KucukCursor.transform.position.x, Boom.transform.position.y, KucukCursor.transform.position.z);

                KameraDetail.enabled = false;
                KameraBody.enabled = false;
                KameraBoom.enabled = true;
                KameraStick.enabled = false;
                KameraBucket.enabled = false;

                AnaGrup.transform.rotation = Quaternion.Euler(AnaGrup.transform.eulerAngles.x, 0, AnaGrup.transform.eulerAngles.z);
                break;

            case "Stick":
                KucukCursor.transform.position = new Vector3(Stick.transform.position.x, KucukCursor.transform.position.y, KucukCursor.transform.position.z);
                KucukCursor.transform.position = new Vector3(KucukCursor.transform.position.x, Stick.transform.position.y, KucukCursor.transform.position.z);

                KameraDetail.enabled = false;
                KameraBody.enabled = false;
                KameraBoom.enabled = false;
                KameraStick.enabled = true;
                KameraBucket.enabled = false;

                AnaGrup.transform.rotation = Quaternion.Euler(AnaGrup.transform.eulerAngles.x, 0, AnaGrup.transform.eulerAngles.z);
                break;

            case "Bucket":
                KucukCursor.transform.position = new Vector3(Bucket.transform.position.x, KucukCursor.transform.position.y, KucukCursor.transform.position.z);
                KucukCursor.transform.position = new Vector3(KucukCursor.transform.position.x, Bucket.transform.position.y, KucukCursor.transform.position.z);

                KameraDetail.enabled = false;
                KameraBody.enabled = false;
                KameraBoom.enabled = false;
                KameraStick.enabled = false;
                KameraBucket.enabled = true;

                AnaGrup.transform.rotation = Quaternion.Euler(AnaGrup.transform.eulerAngles.x, 0, AnaGrup.transform.eulerAngles.z);
                break;

            // Colour cases paint the part whose button x equals KucukCursor's x, checked in the
            // order Detail, Body, Boom, Stick, Bucket, and the first match wins. If the cursor's x
            // matches no button, for example before any part click, the click changes nothing.
            // Sari is red 1, green 0.725, blue 0, fully opaque.
            case "Sari":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = new Color(1F, 0.725F, 0F, 1F);
                    // Only the name is saved, and Renklendir rebuilds the colour from it on the
                    // next load. The colour set here and the name written must therefore agree
                    // with Renklendir's table.
                    AnaMenu.Detail = "Sari";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                    AnaMenu.Body = "Sari";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
                    AnaMenu.Boom = "Sari";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
                    AnaMenu.Stick = "Sari";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);
                    AnaMenu.Bucket = "Sari";
                }
                break;

            // Same pattern as Sari, with Turuncu as red 1, green 0.317, blue 0, fully opaque.
            case "Turuncu":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = new Color(1F, 0.317F, 0F, 1F);
                    AnaMenu.Detail = "Turuncu";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = new Color(1F, 0.317F, 0F, 1F);
                    AnaMenu.Body = "Turuncu";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = new Color(1F, 0.317F, 0F, 1F);
                    AnaMenu.Boom = "Turuncu";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = new Color(1F, 0.317F, 0F, 1F);
                    AnaMenu.Stick = "Turuncu";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = new Color(1F, 0.317F, 0F, 1F);
                    AnaMenu.Bucket = "Turuncu";
                }
                break;

            // The remaining colour cases use Unity's named colours. The names written must be
            // spelled exactly as in Renklendir, or a reload will not restore the colour.
            case "Beyaz":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = Color.white;
                    AnaMenu.Detail = "Beyaz";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = Color.white;
                    AnaMenu.Body = "Beyaz";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = Color.white;
                    AnaMenu.Boom = "Beyaz";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = Color.white;
                    AnaMenu.Stick = "Beyaz";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = Color.white;
                    AnaMenu.Bucket = "Beyaz";
                }
                break;

            case "Siyah":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = Color.black;
                    AnaMenu.Detail = "Siyah";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = Color.black;
                    AnaMenu.Body = "Siyah";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = Color.black;
                    AnaMenu.Boom = "Siyah";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = Color.black;
                    AnaMenu.Stick = "Siyah";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = Color.black;
                    AnaMenu.Bucket = "Siyah";
                }
                break;

            case "Kirmizi":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = Color.red;
                    AnaMenu.Detail = "Kirmizi";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = Color.red;
                    AnaMenu.Body = "Kirmizi";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = Color.red;
                    AnaMenu.Boom = "Kirmizi";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = Color.red;
                    AnaMenu.Stick = "Kirmizi";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = Color.red;
                    AnaMenu.Bucket = "Kirmizi";
                }
                break;

            case "Gri":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = Color.gray;
                    AnaMenu.Detail = "Gri";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = Color.gray;
                    AnaMenu.Body = "Gri";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = Color.gray;
                    AnaMenu.Boom = "Gri";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = Color.gray;
                    AnaMenu.Stick = "Gri";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = Color.gray;
                    AnaMenu.Bucket = "Gri";
                }
                break;

            case "Yesil":
                if (KucukCursor.transform.position.x == Detail.transform.position.x)
                {
                    MaterialDetail.color = Color.green;
                    AnaMenu.Detail = "Yesil";
                }
                else if (KucukCursor.transform.position.x == Body.transform.position.x)
                {
                    MaterialBody.color = Color.green;
                    AnaMenu.Body = "Yesil";
                }
                else if (KucukCursor.transform.position.x == Boom.transform.position.x)
                {
                    MaterialBoom.color = Color.green;
                    AnaMenu.Boom = "Yesil";
                }
                else if (KucukCursor.transform.position.x == Stick.transform.position.x)
                {
                    MaterialStick.color = Color.green;
                    AnaMenu.Stick = "Yesil";
                }
                else if (KucukCursor.transform.position.x == Bucket.transform.position.x)
                {
                    MaterialBucket.color = Color.green;
                    AnaMenu.Bucket = "Yesil";
                }
                break;

            // Writes the same seven keys as Escape in Update, then loads scene 0. It acts from any
            // copy whose NesneKimligi is "Kaydet", not from "Arkaplan".
            case "Kaydet":
                PlayerPrefs.SetString("ExcavatorSimulatorTema", AnaMenu.Tema);
                PlayerPrefs.SetString("ExcavatorSimulatorDetail", AnaMenu.Detail);
                PlayerPrefs.SetString("ExcavatorSimulatorBody", AnaMenu.Body);
                PlayerPrefs.SetString("ExcavatorSimulatorBoom", AnaMenu.Boom);
                PlayerPrefs.SetString("ExcavatorSimulatorStick", AnaMenu.Stick);
                PlayerPrefs.SetString("ExcavatorSimulatorBucket", AnaMenu.Bucket);
                PlayerPrefs.SetString("ExcavatorSimulatorKontrolTipi", AnaMenu.KontrolTipi);
                PlayerPrefs.Save();

                Application.LoadLevel(0);
                break;
        }
    }


    /// <summary>
    /// Applies AnaMenu.Tema to the scene, called by Start and by every Tema click. Each brand case
    /// hides every logo first so that only that brand's five logos end up visible. It then moves
    /// BuyukCursor onto that brand's button and overwrites all five materials and part strings with
    /// a fixed preset. These presets are not saved here and reach storage only through Kaydet or
    /// Escape.
    /// </summary>
    public virtual void LogoSec()
    {
        switch (AnaMenu.Tema)
        {
            case "Hidromek":
                LogolariGizle();

                // The cursor moves in two assignments, x and then y, keeping its own z, as in the
                // part cases.
                BuyukCursor.transform.position = new Vector3(Hidromek.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Hidromek.transform.position.y, BuyukCursor.transform.position.z);

                Logo_HidromekSolYan.renderer.enabled = true;
                Logo_HidromekSagYan.renderer.enabled = true;
                Logo_HidromekArka.renderer.enabled = true;
                Logo_HidromekSolKol.renderer.enabled = true;
                Logo_HidromekSagKol.renderer.enabled = true;

                // Each part gets its colour and its name together. The name is what gets saved, so
                // both must agree with Renklendir's table.
                MaterialDetail.color = Color.black;
                MaterialBody.color = Color.white;
                MaterialBoom.color = Color.black;
                MaterialStick.color = Color.black;
                MaterialBucket.color = Color.black;

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Beyaz";
                AnaMenu.Boom = "Siyah";
                AnaMenu.Stick = "Siyah";
                AnaMenu.Bucket = "Siyah";
                break;

            case "Cat":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Cat.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Cat.transform.position.y, BuyukCursor.transform.position.z);

                Logo_CatSolYan.renderer.enabled = true;
                Logo_CatSagYan.renderer.enabled = true;
                Logo_CatArka.renderer.enabled = true;
                Logo_CatSolKol.renderer.enabled = true;
                Logo_CatSagKol.renderer.enabled = true;

                MaterialDetail.color = Color.black;
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Sari";
                AnaMenu.Stick = "Sari";
                AnaMenu.Bucket = "Sari";
                break;

            case "Hitachi":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Hitachi.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Hitachi.transform.position.y, BuyukCursor.transform.position.z);

                Logo_HitachiSolYan.renderer.enabled = true;
                Logo_HitachiSagYan.renderer.enabled = true;
                Logo_HitachiArka.renderer.enabled = true;
                Logo_HitachiSolKol.renderer.enabled = true;
                Logo_HitachiSagKol.renderer.enabled = true;

                MaterialDetail.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialBody.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialBucket.color = new Color(1F, 0.317F, 0F, 1F);

                AnaMenu.Detail = "Turuncu";
                AnaMenu.Body = "Turuncu";
                AnaMenu.Boom = "Turuncu";
                AnaMenu.Stick = "Turuncu";
                AnaMenu.Bucket = "Turuncu";
                break;

            case "Volvo":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Volvo.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Volvo.transform.position.y, BuyukCursor.transform.position.z);

                Logo_VolvoSolYan.renderer.enabled = true;
                Logo_VolvoSagYan.renderer.enabled = true;
                Logo_VolvoArka.renderer.enabled = true;
                Logo_VolvoSolKol.renderer.enabled = true;
                Logo_VolvoSagKol.renderer.enabled = true;

                MaterialDetail.color = Color.black;
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = Color.black;
                MaterialStick.color = Color.black;
                MaterialBucket.color = Color.black;

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Siyah";
                AnaMenu.Stick = "Siyah";
                AnaMenu.Bucket = "Siyah";
                break;

            case "Liebherr":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Liebherr.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Liebherr.transform.position.y, BuyukCursor.transform.position.z);

                Logo_LiebherrSolYan.renderer.enabled = true;
                Logo_LiebherrSagYan.renderer.enabled = true;
                Logo_LiebherrArka.renderer.enabled = true;
                Logo_LiebherrSolKol.renderer.enabled = true;
                Logo_LiebherrSagKol.renderer.enabled = true;

                MaterialDetail.color = Color.black;
                MaterialBody.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.317F, 0F, 1F);
                MaterialBucket.color = Color.black;

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Turuncu";
                AnaMenu.Boom = "Turuncu";
                AnaMenu.Stick = "Turuncu";
                AnaMenu.Bucket = "Siyah";
                break;

            case "JCB":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(JCB.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, JCB.transform.position.y, BuyukCursor.transform.position.z);

                Logo_JCBSolYan.renderer.enabled = true;
                Logo_JCBSagYan.renderer.enabled = true;
                Logo_JCBArka.renderer.enabled = true;
                Logo_JCBSolKol.renderer.enabled = true;
                Logo_JCBSagKol.renderer.enabled = true;

                MaterialDetail.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);

                AnaMenu.Detail = "Sari";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Sari";
                AnaMenu.Stick = "Sari";
                AnaMenu.Bucket = "Sari";
                break;

            case "Hyundai":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Hyundai.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Hyundai.transform.position.y, BuyukCursor.transform.position.z);

                Logo_HyundaiSolYan.renderer.enabled = true;
                Logo_HyundaiSagYan.renderer.enabled = true;
                Logo_HyundaiArka.renderer.enabled = true;
                Logo_HyundaiSolKol.renderer.enabled = true;
                Logo_HyundaiSagKol.renderer.enabled = true;

                MaterialDetail.color = Color.black;
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Sari";
                AnaMenu.Stick = "Sari";
                AnaMenu.Bucket = "Sari";
                break;

            case "Deere":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Deere.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Deere.transform.position.y, BuyukCursor.transform.position.z);

                Logo_DeereSolYan.renderer.enabled = true;
                Logo_DeereSagYan.renderer.enabled = true;
                Logo_DeereArka.renderer.enabled = true;
                Logo_DeereSolKol.renderer.enabled = true;
                Logo_DeereSagKol.renderer.enabled = true;

                MaterialDetail.color = Color.black;
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = Color.black;
                MaterialStick.color = Color.black;
                MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);

                AnaMenu.Detail = "Siyah";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Siyah";
                AnaMenu.Stick = "Siyah";
                AnaMenu.Bucket = "Sari";
                break;

            case "Komatsu":
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(Komatsu.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, Komatsu.transform.position.y, BuyukCursor.transform.position.z);

                Logo_KomatsuSolYan.renderer.enabled = true;
                Logo_KomatsuSagYan.renderer.enabled = true;
                Logo_KomatsuArka.renderer.enabled = true;
                Logo_KomatsuSolKol.renderer.enabled = true;
                Logo_KomatsuSagKol.renderer.enabled = true;

                MaterialDetail.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
                MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);

                AnaMenu.Detail = "Sari";
                AnaMenu.Body = "Sari";
                AnaMenu.Boom = "Sari";
                AnaMenu.Stick = "Sari";
                AnaMenu.Bucket = "Sari";
                break;

            // Any Tema not listed here, including "NoLogo", empty or an unknown saved name, lands
            // in this branch. It shows no logos, sets Tema to "NoLogo" and reloads the saved part
            // colours instead of painting a preset.
            default:
                // Clears every brand logo. "NoLogo" has no logo objects of its own, so nothing is
                // shown afterwards.
                LogolariGizle();

                BuyukCursor.transform.position = new Vector3(NoLogo.transform.position.x, BuyukCursor.transform.position.y, BuyukCursor.transform.position.z);
                BuyukCursor.transform.position = new Vector3(BuyukCursor.transform.position.x, NoLogo.transform.position.y, BuyukCursor.transform.position.z);

                // Tema names what is shown, so a brand saved earlier is not put back and a later
                // save stores "NoLogo".
                AnaMenu.Tema = "NoLogo";

                // Each default is the current string, so a part with no saved key keeps whatever
                // the last preset or click left. Example: after a Cat click, a NoLogo click with
                // nothing saved keeps Body at "Sari".
                AnaMenu.Detail = PlayerPrefs.GetString("ExcavatorSimulatorDetail", AnaMenu.Detail);
                AnaMenu.Body = PlayerPrefs.GetString("ExcavatorSimulatorBody", AnaMenu.Body);
                AnaMenu.Boom = PlayerPrefs.GetString("ExcavatorSimulatorBoom", AnaMenu.Boom);
                AnaMenu.Stick = PlayerPrefs.GetString("ExcavatorSimulatorStick", AnaMenu.Stick);
                AnaMenu.Bucket = PlayerPrefs.GetString("ExcavatorSimulatorBucket", AnaMenu.Bucket);

                // Needed because the reads above set only the strings. Without this call, the
                // materials would keep the previous brand's colours.
                Renklendir();
                break;
        }
    }


    /// <summary>
    /// Turns off the renderer of every brand logo: nine brands of five, 45 in all. LogoSec calls it
    /// before showing a brand so that switching brands never leaves two sets visible. Any logo
    /// object added to the fields must also be turned off here.
    /// </summary>
    public virtual void LogolariGizle()
    {
        Logo_CatSolYan.renderer.enabled = false;
        Logo_CatSagYan.renderer.enabled = false;
        Logo_CatArka.renderer.enabled = false;
        Logo_CatSolKol.renderer.enabled = false;
        Logo_CatSagKol.renderer.enabled = false;

        Logo_HidromekSolYan.renderer.enabled = false;
        Logo_HidromekSagYan.renderer.enabled = false;
        Logo_HidromekArka.renderer.enabled = false;
        Logo_HidromekSolKol.renderer.enabled = false;
        Logo_HidromekSagKol.renderer.enabled = false;

        Logo_DeereSolYan.renderer.enabled = false;
        Logo_DeereSagYan.renderer.enabled = false;
        Logo_DeereArka.renderer.enabled = false;
        Logo_DeereSolKol.renderer.enabled = false;
        Logo_DeereSagKol.renderer.enabled = false;

        Logo_VolvoSolYan.renderer.enabled = false;
        Logo_VolvoSagYan.renderer.enabled = false;
        Logo_VolvoArka.renderer.enabled = false;
        Logo_VolvoSolKol.renderer.enabled = false;
        Logo_VolvoSagKol.renderer.enabled = false;

        Logo_HitachiSolYan.renderer.enabled = false;
        Logo_HitachiSagYan.renderer.enabled = false;
        Logo_HitachiArka.renderer.enabled = false;
        Logo_HitachiSolKol.renderer.enabled = false;
        Logo_HitachiSagKol.renderer.enabled = false;

        Logo_HyundaiSolYan.renderer.enabled = false;
        Logo_HyundaiSagYan.renderer.enabled = false;
        Logo_HyundaiArka.renderer.enabled = false;
        Logo_HyundaiSolKol.renderer.enabled = false;
        Logo_HyundaiSagKol.renderer.enabled = false;

        Logo_KomatsuSolYan.renderer.enabled = false;
        Logo_KomatsuSagYan.renderer.enabled = false;
        Logo_KomatsuArka.renderer.enabled = false;
        Logo_KomatsuSolKol.renderer.enabled = false;
        Logo_KomatsuSagKol.renderer.enabled = false;

        Logo_JCBSolYan.renderer.enabled = false;
        Logo_JCBSagYan.renderer.enabled = false;
        Logo_JCBArka.renderer.enabled = false;
        Logo_JCBSolKol.renderer.enabled = false;
        Logo_JCBSagKol.renderer.enabled = false;

        Logo_LiebherrSolYan.renderer.enabled = false;
        Logo_LiebherrSagYan.renderer.enabled = false;
        Logo_LiebherrArka.renderer.enabled = false;
        Logo_LiebherrSolKol.renderer.enabled = false;
        Logo_LiebherrSagKol.renderer.enabled = false;
    }


    /// <summary>
    /// Maps each part string to its material colour, using the same seven names as the colour
    /// clicks and LogoSec. The five parts are handled independently. A string outside the seven,
    /// such as empty or misspelled, leaves that material's current colour. Called by Start after
    /// loading and by LogoSec's default branch.
    /// </summary>
    public virtual void Renklendir()
    {
        // Example: Detail "Turuncu" fails the first test and matches the second, which sets red 1,
        // green 0.317, blue 0.
        if (AnaMenu.Detail == "Sari")
            MaterialDetail.color = new Color(1F, 0.725F, 0F, 1F);
        else if (AnaMenu.Detail == "Turuncu")
            MaterialDetail.color = new Color(1F, 0.317F, 0F, 1F);
        else if (AnaMenu.Detail == "Beyaz")
            MaterialDetail.color = Color.white;
        else if (AnaMenu.Detail == "Siyah")
            MaterialDetail.color = Color.black;
        else if (AnaMenu.Detail == "Kirmizi")
            MaterialDetail.color = Color.red;
        else if (AnaMenu.Detail == "Gri")
            MaterialDetail.color = Color.gray;
        else if (AnaMenu.Detail == "Yesil")
            MaterialDetail.color = Color.green;

        if (AnaMenu.Body == "Sari")
            MaterialBody.color = new Color(1F, 0.725F, 0F, 1F);
        else if (AnaMenu.Body == "Turuncu")
            MaterialBody.color = new Color(1F, 0.317F, 0F, 1F);
        else if (AnaMenu.Body == "Beyaz")
            MaterialBody.color = Color.white;
        else if (AnaMenu.Body == "Siyah")
            MaterialBody.color = Color.black;
        else if (AnaMenu.Body == "Kirmizi")
            MaterialBody.color = Color.red;
        else if (AnaMenu.Body == "Gri")
            MaterialBody.color = Color.gray;
        else if (AnaMenu.Body == "Yesil")
            MaterialBody.color = Color.green;

        if (AnaMenu.Boom == "Sari")
            MaterialBoom.color = new Color(1F, 0.725F, 0F, 1F);
        else if (AnaMenu.Boom == "Turuncu")
            MaterialBoom.color = new Color(1F, 0.317F, 0F, 1F);
        else if (AnaMenu.Boom == "Beyaz")
            MaterialBoom.color = Color.white;
        else if (AnaMenu.Boom == "Siyah")
            MaterialBoom.color = Color.black;
        else if (AnaMenu.Boom == "Kirmizi")
            MaterialBoom.color = Color.red;
        else if (AnaMenu.Boom == "Gri")
            MaterialBoom.color = Color.gray;
        else if (AnaMenu.Boom == "Yesil")
            MaterialBoom.color = Color.green;

        if (AnaMenu.Stick == "Sari")
            MaterialStick.color = new Color(1F, 0.725F, 0F, 1F);
        else if (AnaMenu.Stick == "Turuncu")
            MaterialStick.color = new Color(1F, 0.317F, 0F, 1F);
        else if (AnaMenu.Stick == "Beyaz")
            MaterialStick.color = Color.white;
        else if (AnaMenu.Stick == "Siyah")
            MaterialStick.color = Color.black;
        else if (AnaMenu.Stick == "Kirmizi")
            MaterialStick.color = Color.red;
        else if (AnaMenu.Stick == "Gri")
            MaterialStick.color = Color.gray;
        else if (AnaMenu.Stick == "Yesil")
            MaterialStick.color = Color.green;

        // The order between parts does not matter, because each block writes a different material.
        if (AnaMenu.Bucket == "Sari")
            MaterialBucket.color = new Color(1F, 0.725F, 0F, 1F);
        else if (AnaMenu.Bucket == "Turuncu")
            MaterialBucket.color = new Color(1F, 0.317F, 0F, 1F);
        else if (AnaMenu.Bucket == "Beyaz")
            MaterialBucket.color = Color.white;
        else if (AnaMenu.Bucket == "Siyah")
            MaterialBucket.color = Color.black;
        else if (AnaMenu.Bucket == "Kirmizi")
            MaterialBucket.color = Color.red;
        else if (AnaMenu.Bucket == "Gri")
            MaterialBucket.color = Color.gray;
        else if (AnaMenu.Bucket == "Yesil")
            MaterialBucket.color = Color.green;
    }


    public virtual void Main()
    {
    }
}
