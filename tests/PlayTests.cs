/*
 * Exercises the play scene, scene 3, in which Kepce scripts move the machine. The tests set
 * AnaMenu's statics, Carpismalar.Engel, tilt or stick positions, run frames with Host.Run or
 * Host.Hold, and then check transforms, GUI texts, cameras, sounds and the time scale. Loading
 * leaves the time scale at 0, and FixedUpdate runs only while it is above 0, so Play presses
 * Escape first. Each running frame adds 0.02 s, so 50 frames make one second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayTests : SceneTest
{
    /// <summary>Loads the play scene and closes the task dialog with Escape, so time runs.</summary>
    void Play()
    {
        host.Load(3);
        host.Hold(KeyCode.Escape, 1);
    }

    /// <summary>The angle in degrees of a turn about one axis, from the rotation's component on that axis.</summary>
    static float Degrees(float component) => (float)(2 * Math.Asin(component) * 180 / Math.PI);
    float Yaw(string name) => Degrees(Part(name).rotation.y);
    /// <summary>
    /// This is the raw quaternion component, not an angle: 0.02 is a turn of about 2.29°.
    /// </summary>
    float X(string name) => Part(name).localRotation.x;
    AudioSource Sound(string name) => host.Get(name).GetComponent<AudioSource>();
    void Hit(string message) => host.Get("Kepce").SendMessage(message, new Collision());

    class Close : IEqualityComparer<float>
    {
        public bool Equals(float a, float b) => Math.Abs(a - b) < 0.001f;
        /// <summary>
        /// Every float gets the same hash, so Equals alone decides, and values within 0.001 of each
        /// other compare equal.
        /// </summary>
        public int GetHashCode(float f) => 0;
    }

    static void Near(float[] expected, params float[] actual) => Assert.Equal(expected, actual, new Close());

    void AssertAims(string from, string to)
    {
        // The part's forward is its rotation applied to +z. Matching it, to three decimals,
        // against the unit vector toward the target shows that LookAt aimed the part.
        var forward = Part(from).TransformDirection(Vector3.forward);
        var d = Part(to).position - Part(from).position;
        var length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        Assert.Equal(d.x / length, forward.x, 3);
        Assert.Equal(d.y / length, forward.y, 3);
        Assert.Equal(d.z / length, forward.z, 3);
    }

    [Fact]
    public void Start_FreezesTimeResetsTheMachineAimsPistonsAndShowsThemeAndColours()
    {
        AnaMenu.MotorGucu = 3;
        AnaMenu.Yakit = 5;
        Carpismalar.Engel = true;
        AnaMenu.Tema = "Komatsu";
        AnaMenu.Detail = "Gri";
        AnaMenu.Body = "Turuncu";
        AnaMenu.Boom = "Yesil";
        AnaMenu.Stick = "Beyaz";
        AnaMenu.Bucket = "Kirmizi";

        host.Load(3);

        // Start brings the engine power back to 2, the fuel to 100 and the collision flag to
        // false, whatever they held before the load.
        Assert.Equal((0f, 2, 100f, false), (Time.timeScale, AnaMenu.MotorGucu, AnaMenu.Yakit, Carpismalar.Engel));
        AssertAims("BoomPiston", "BoomHidrolik");
        AssertAims("KovaElUstu", "KovaHidrolik");
        // When the tool is not the shear, the middle stick is parked at y 5000; the next test
        // shows that the shear keeps it in place.
        Assert.Equal(5000f, Part("OrtaJoystick").position.y);
        Assert.True(host.Get("Logo_KomatsuArka").renderer.enabled);
        Assert.False(host.Get("Logo_CatArka").renderer.enabled);
        Assert.Equal(new[] { Color.gray, Turuncu, Color.green, Color.white, Color.red }, Paints());
        Assert.True(Sound("PelvisMetali").isPlaying);
    }

    [Fact]
    public void Start_WithTheShearAndSoundOff_KeepsTheMiddleStickAndMakesNoSound()
    {
        AnaMenu.Aparat = "Makas";
        AnaMenu.SesVarmi = 0;
        // The volume is read before Play, which shows that turning the sound off leaves the volume
        // unchanged rather than lowering it.
        var volume = Sound("PelvisMetali").volume;

        Play();
        host.Hold(KeyCode.Y, 5);

        Assert.NotEqual(5000f, Part("OrtaJoystick").position.y);
        Assert.False(Sound("PelvisMetali").isPlaying || Sound("Kepce").isPlaying);
        Assert.Equal(volume, Sound("PelvisMetali").volume);
    }

    [Fact]
    public void Escape_ClosesTheTaskDialog_TogglesPause_AndKontakPauses()
    {
        host.Load(3);
        Assert.True(Shown("GorevDialog"));

        host.Hold(KeyCode.Escape, 1);
        // The first Escape closes the task dialog and starts time running.
        Assert.Equal((false, false, true, 1f), (Shown("GorevDialog"), Shown("GorevDialogExit"), Shown("KontakResmi"), Time.timeScale));

        host.Hold(KeyCode.Escape, 1);
        Assert.Equal((true, true, true, false, false, 0f), (Shown("PauseDialog"), Shown("PauseContinoe"), Shown("PauseExit"), Shown("KontakResmi"), Shown("KameraIkon"), Time.timeScale));

        host.Hold(KeyCode.Escape, 1);
        Assert.Equal((false, false, false, true, true, 1f), (Shown("PauseDialog"), Shown("PauseContinoe"), Shown("PauseExit"), Shown("KontakResmi"), Shown("KameraIkon"), Time.timeScale));

        // Clicking the ignition icon pauses the game just as Escape does.
        host.Click("KontakResmi");
        Assert.Equal((true, false, 0f), (Shown("PauseDialog"), Shown("KameraIkon"), Time.timeScale));
    }

    [Fact]
    public void KameraClickOrC_SwitchesBetweenOutsideAndInsideCameras()
    {
        Play();

        host.Click("KameraIkon");
        Assert.Equal((true, false), (host.Get<Camera>("IcKamera").enabled, host.Get<Camera>("DisKamera").enabled));

        host.Hold(KeyCode.C, 1);
        Assert.Equal((false, true), (host.Get<Camera>("IcKamera").enabled, host.Get<Camera>("DisKamera").enabled));
    }

    [Fact]
    public void PhysicsStep_ShowsSecondsPlayedAndBurnsFuel()
    {
        Play();
        AnaMenu.Yakit = 87.6f;

        host.Run(98);

        // Play's two frames and these 98 each add 0.02 s, 2.00 s in all, shown as 2. The fuel was
        // set after Play, so only these 98 frames burn: 87.6 − 0.0588 = 87.5412, shown as 88%.
        Assert.Equal("2", host.Get<GUIText>("Saat").text);
        Assert.Equal(87.6f - 98 * 0.0006f, AnaMenu.Yakit, 3);
        Assert.Equal("88%", host.Get<GUIText>("YakitGosterge").text);
    }

    [Fact]
    public void Clock_DoesNotCountPausedTime()
    {
        Play();
        host.Run(48);
        host.Hold(KeyCode.Escape, 1);
        host.Run(100);
        host.Hold(KeyCode.Escape, 1);

        // The clock reaches 1.00 s after Play and 48 frames. It stays there through the pausing
        // Escape, its release frame and the 100 paused frames. The unpausing Escape and its
        // release add 0.04 s, 1.04 s in all, shown as 1.
        Assert.Equal("1", host.Get<GUIText>("Saat").text);
    }

    [Fact]
    public void Joysticks_MoveArmBoomBucketSwingTheShearAndDrive()
    {
        AnaMenu.Aparat = "Makas";
        Play();
        var start = Part("Kepce").position;

        Stick("SolJoystick", 0, 1);
        host.Run(5);
        Stick("SolJoystick", 1, 0);
        host.Run(10);
        Stick("SolJoystick", 0, 0);
        Stick("SagJoystick", 0, 1);
        host.Run(5);
        Stick("SagJoystick", 1, 0);
        host.Run(5);
        Stick("SagJoystick", 0, 0);
        Stick("OrtaJoystick", 1, 1);
        host.Run(10);
        Stick("OrtaJoystick", 0, 0);
        // Arm, boom and bucket values are raw x components and the yaws are degrees.
        Near(new[] { -0.04f, 5f, 0.02f, -0.05f, -0.05f }, X("Arm"), Yaw("Govde"), X("Boom"), X("Kova"), X("KovaBilek"));
        Near(new[] { 30f, 10f, -10f }, Yaw("MakasGovde"), Degrees(X("MakasOn")), Degrees(X("MakasArka")));

        Stick("SolUstJoystick", 0, 1);
        Stick("SagUstJoystick", 0, 1);
        host.Run(30);
        // At engine power 2, each step drives 1/30 of a unit, so 30 steps move the machine one
        // unit.
        Assert.Equal(start.z + 1, Part("Kepce").position.z, 3);
        Assert.True(Kepce.Ileri);
        Stick("SolUstJoystick", 0, -1);
        Stick("SagUstJoystick", 0, -1);
        host.Run(30);
        Assert.Equal(start.z, Part("Kepce").position.z, 3);
        Stick("SagUstJoystick", 0, 1);
        host.Run(10);
        // The left track is still backward and the right forward, so the machine turns; 0.3° a
        // step for ten steps gives 3°.
        Assert.Equal(-3f, Yaw("Kepce"), 3);
        Stick("SolUstJoystick", 0, 0);
        // A single frame with a track stick at rest clears every drive flag.
        host.Run(1);
        Assert.False(Kepce.Ileri || Kepce.Geri || Kepce.Sol || Kepce.Sag);
    }

    [Theory]
    [InlineData("SAE", "Arm", -0.008f, "Boom", 0.004f)]
    [InlineData("ISO", "Boom", 0.004f, "Arm", -0.008f)]
    public void SticksUp_FollowTheControlScheme(string scheme, string leftPart, float leftStep, string rightPart, float rightStep)
    {
        // Under SAE the left stick moves the arm by −0.008 a step; under ISO it moves the boom by
        // 0.004, and the right stick moves the other part.
        AnaMenu.KontrolTipi = scheme;
        Play();

        Stick("SolJoystick", 0, 1);
        host.Run(5);
        Near(new[] { 5 * leftStep, 0f }, X(leftPart), X(rightPart));

        Stick("SolJoystick", 0, 0);
        Stick("SagJoystick", 0, 1);
        host.Run(5);
        Near(new[] { 5 * leftStep, 5 * rightStep }, X(leftPart), X(rightPart));
    }

    [Fact]
    public void Movement_StopsAtItsLimitAndReaimsItsPistons()
    {
        Play();
        // The hydraulic end is moved before any key is held, so the final AssertAims shows that
        // the piston is re-aimed while its part moves.
        Part("ArmHidrolik").position = new Vector3(-7, 3, 9);

        host.Hold(KeyCode.E, 100);
        host.Hold(KeyCode.W, 100);
        host.Hold(KeyCode.A, 100);

        // Each hold far outlasts its part's travel. Each range is about one step wide, so the part
        // stopped at its limit, give or take its last step.
        Assert.InRange(X("Boom"), -0.1041f, -0.0999f);
        Assert.InRange(X("Arm"), -0.4681f, -0.4599f);
        Assert.InRange(X("Kova"), 0.3999f, 0.4101f);
        AssertAims("ArmPiston", "ArmHidrolik");

        // From about −0.1, 200 steps of D carry the boom to its other limit, near 0.33.
        host.Hold(KeyCode.D, 200);
        Assert.InRange(X("Boom"), 0.3299f, 0.3341f);
    }

    [Theory]
    [InlineData(1, 40f, 0.3f, 0.2f, 0.0003f, 0.5f, 0.25f)]
    [InlineData(2, 30f, 0.5f, 0.3f, 0.0006f, 0.9f, 0.25f)]
    [InlineData(3, 20f, 1f, 0.4f, 0.001f, 1.2f, 0.4f)]
    public void EnginePower_SetsTravelSwingTurnFuelBurnAndEnginePitch(int power, float travelDivisor, float swing, float turn, float burn, float pitch, float volume)
    {
        Play();
        // These are set after Play because Start puts the power back to 2 and the fuel back to
        // 100. For example, at power 2 ten steps drive 10/30 of a unit, swing 5° and burn 0.006 of
        // fuel.
        AnaMenu.MotorGucu = power;
        AnaMenu.Yakit = 100;
        var start = Part("Kepce").position.z;

        Stick("SolUstJoystick", 0, 1);
        Stick("SagUstJoystick", 0, 1);
        Stick("SolJoystick", 1, 0);
        host.Run(10);
        Near(new[] { 10 / travelDivisor, 10 * swing, 100 - 10 * burn }, Part("Kepce").position.z - start, Yaw("Govde"), AnaMenu.Yakit);
        Assert.Equal((pitch, volume), (Sound("PelvisMetali").pitch, Sound("PelvisMetali").volume));

        // The left track stays forward and the right goes backward, so the machine turns by 10 ×
        // turn degrees.
        Stick("SagUstJoystick", 0, -1);
        host.Run(10);
        Assert.Equal(10 * turn, Yaw("Kepce"), 3);
    }

    [Fact]
    public void Keys_MoveBoomArmBucketSwingAndDrive()
    {
        Play();
        var start = Part("Kepce").position;

        // The steps run in order, each starting where the one before left off: E for 5 steps
        // reaches −0.02, then D for 10 steps passes zero and reaches 0.02. The release frame of
        // each hold moves nothing.
        var steps = new (KeyCode key, int frames, Func<float> read, float expected)[]
        {
            (KeyCode.E, 5, () => X("Boom"), -0.02f), (KeyCode.D, 10, () => X("Boom"), 0.02f),
            (KeyCode.W, 5, () => X("Arm"), -0.04f), (KeyCode.S, 10, () => X("Arm"), 0.04f),
            (KeyCode.Q, 5, () => X("Kova"), -0.05f), (KeyCode.A, 10, () => X("Kova"), 0.05f),
            (KeyCode.Y, 10, () => Yaw("Govde"), -5f), (KeyCode.U, 20, () => Yaw("Govde"), 5f),
            (KeyCode.UpArrow, 30, () => Part("Kepce").position.z - start.z, 1f), (KeyCode.DownArrow, 30, () => Part("Kepce").position.z - start.z, 0f),
            (KeyCode.RightArrow, 10, () => Yaw("Kepce"), 3f), (KeyCode.LeftArrow, 10, () => Yaw("Kepce"), 0f),
        };
        foreach (var (key, frames, read, expected) in steps)
        {
            host.Hold(key, frames);
            Assert.True(Math.Abs(read() - expected) < 0.001f, $"{key}: {read()} is not {expected}");
        }
        Assert.False(Kepce.Ileri || Kepce.Geri || Kepce.Sol || Kepce.Sag);
    }

    [Fact]
    public void Tilt_OrbitsTheFocusOrTurnsTheInsideCameraToItsLimit_OnlyWithNoFingerDown()
    {
        Play();
        iPhoneInput.acceleration = new Vector3(0.5f, 0, 0);
        host.Run(10);
        Assert.Equal(20f, Yaw("FokusKubu"), 2);

        Input.touchCount = 1;
        // With a finger down, tilt is ignored while C switches to the inside camera.
        host.Hold(KeyCode.C, 1);
        host.Run(10);
        Assert.Equal(0f, Part("IcKamera").localRotation.y);

        Input.touchCount = 0;
        host.Run(100);
        // A y component of 0.5 is a 60° turn; the range leaves room for the last step past that
        // limit.
        Assert.InRange(Part("IcKamera").localRotation.y, 0.4999f, 0.5081f);
        Assert.Equal(20f, Yaw("FokusKubu"), 2);

        Input.touchCount = 3;
        // Three fingers down set the inside camera's turn back to zero within a single frame.
        host.Run(1);
        Assert.Equal(0f, Part("IcKamera").localRotation.y);
    }

    [Fact]
    public void Collision_BlocksForwardDrivingAndRightStickUpAndLiftsTheBoom()
    {
        Play();
        var start = Part("Kepce").position.z;

        // Carpismalar sets Engel, which stops forward driving and stops the right stick from
        // raising the boom.
        Hit("OnCollisionEnter");
        Stick("SolUstJoystick", 0, 1);
        Stick("SagUstJoystick", 0, 1);
        Stick("SagJoystick", 0, 1);
        host.Run(10);
        Assert.Equal((start, 0f), (Part("Kepce").position.z, X("Boom")));

        Stick("SolJoystick", 0, 1);
        host.Run(5);
        // The left stick still lifts the boom while Engel is set: 5 steps of −0.004 give −0.02.
        Assert.Equal(-0.02f, X("Boom"), 4);

        Hit("OnCollisionExit");
        Stick("SolJoystick", 0, 0);
        host.Run(5);
        Assert.False(Carpismalar.Engel);
        // Once the obstacle is gone, five forward steps of 1/30 add 1/6. The right stick, still
        // up, brings the boom from −0.02 back to 0 in five steps of 0.004.
        Near(new[] { start + 5 / 30f, 0f }, Part("Kepce").position.z, X("Boom"));
    }

    [Fact]
    public void Sound_EnginePitchByPowerAndSwingSoundWhileSoundIsOn()
    {
        Play();
        // The pitch and volume match the power-2 row of the engine-power theory, since Start sets
        // the power to 2.
        Assert.Equal((true, 0.9f, 0.25f), (Sound("PelvisMetali").isPlaying, Sound("PelvisMetali").pitch, Sound("PelvisMetali").volume));
        Assert.False(Sound("Kepce").isPlaying);

        // Swinging with U starts the sound on Kepce.
        host.Hold(KeyCode.U, 1);

        Assert.True(Sound("Kepce").isPlaying);
    }
}
