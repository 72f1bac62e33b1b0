/*
 * Drives a jointed machine model in a Unity scene, with one component attached to several objects
 * and NesneKimligi choosing each one's role: "Kepce" for the machine itself, "PelvisMetali" for
 * the engine sound, and "Kamera" and "Kontak" for clickable icons. On the "Kepce" instance, Start
 * resets shared AnaMenu values, freezes time, lines up the hydraulic parts and applies the chosen
 * colors and logo set. Update handles Escape for the pause and task dialogs. FixedUpdate reads
 * sticks, tilt, touches and keys each physics step and routes them to the joint and travel
 * methods. Those methods step rotations by fixed amounts picked from AnaMenu.MotorGucu, re-aim the
 * pistons with LookAt, and set the static movement flags.
 */
using System;
using UnityEngine;

[Serializable]
public class Kepce : MonoBehaviour
{
	/// <summary>
	/// Every callback compares this against fixed strings, so a value matching none of "Kepce",
	/// "PelvisMetali", "Kamera" or "Kontak" makes the component do nothing.
	/// </summary>
	public string NesneKimligi = "Kepce";
	/// <summary>
	/// Read through their position field; FixedUpdate only tests each axis against a threshold, so
	/// how far a stick is pushed past it does not change the speed.
	/// </summary>
	public Joystick SolJoystick;
	public Joystick SagJoystick;
	public Joystick SolUstJoystick;
	public Joystick SagUstJoystick;
	public Joystick OrtaJoystick;
	/// <summary>
	/// Both texts are rewritten every fixed step on the "Kepce" instance.
	/// </summary>
	public GUIText Saat;
	public GUIText YakitGosterge;
	/// <summary>
	/// The enabled flags of these textures are the dialog state that the Escape handling in Update
	/// branches on.
	/// </summary>
	public GUITexture PauseDialog;
	public GUITexture PauseContinoe;
	public GUITexture PauseExit;
	public GUITexture KontakResmi;
	public GUITexture KameraIkon;
	public GUITexture GorevBn;
	public GUITexture GorevDialog;
	public GUITexture GorevDialogExit;
	/// <summary>
	/// Parts whose raw local quaternion x component the joint methods step, each within its own
	/// limits.
	/// </summary>
	public GameObject Boom;
	public GameObject Arm;
	public GameObject Kova;
	public GameObject Govde;
	public GameObject MakasGovde;
	public GameObject MakasOn;
	public GameObject MakasArka;
	/// <summary>
	/// Re-aimed with LookAt after every joint step so they follow the moved parts.
	/// </summary>
	public GameObject BoomPiston;
	public GameObject BoomHidrolik;
	public GameObject BoomNoktasi;
	public GameObject ArmPiston;
	public GameObject ArmHidrolik;
	public GameObject KovaPiston;
	public GameObject KovaHidrolik;
	public GameObject KovaBilek;
	public GameObject KovaElUstu;
	/// <summary>
	/// KameraDegistir always leaves exactly one of these enabled, and FixedUpdate uses
	/// IcKamera.enabled to decide what tilt rotates.
	/// </summary>
	public Camera DisKamera;
	public Camera IcKamera;
	/// <summary>
	/// Spun about y by tilt while IcKamera is disabled.
	/// </summary>
	public GameObject FokusKubu;
	/// <summary>
	/// Static, so they can be read without a reference to this component; the travel methods set
	/// them and FixedUpdate or key release clears them.
	/// </summary>
	public static bool Ileri;
	public static bool Geri;
	public static bool Sol;
	public static bool Sag;
	public AudioClip DonusSesi;
	/// <summary>
	/// Recolored in Start; changing a material's color affects every renderer that shares it.
	/// </summary>
	public Material MaterialDetail;
	public Material MaterialBody;
	public Material MaterialBoom;
	public Material MaterialStick;
	public Material MaterialBucket;
	/// <summary>
	/// Nine sets of five logo objects; LogoSec leaves at most one set visible.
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

	public virtual void Start()
	{
		// The engine sound instance starts its AudioSource only when AnaMenu.SesVarmi is 1.
		if (NesneKimligi == "PelvisMetali" && AnaMenu.SesVarmi == 1)
		{
			audio.Play();
		}
		if (NesneKimligi == "Kepce")
		{
			// With timeScale 0, FixedUpdate stops, so input, fuel use and the clock all wait until
			// timeScale is set back to 1, as the Escape handling in Update does.
			Time.timeScale = 0f;
			Carpismalar.Engel = false;
			// Shared values are reset on every scene start, so MotorGucu begins at level 2 and
			// fuel at 100.
			AnaMenu.MotorGucu = 2;
			AnaMenu.Yakit = 100;
			AnaMenu.Moloz = 0;
			AnaMenu.MolozKamyondaki = 0;
			// Lines up the pistons once before anything moves, because the joint methods only
			// re-aim them after a step.
			BoomPiston.transform.LookAt(BoomHidrolik.transform);
			BoomHidrolik.transform.LookAt(BoomNoktasi.transform);
			ArmPiston.transform.LookAt(ArmHidrolik.transform);
			ArmHidrolik.transform.LookAt(ArmPiston.transform);
			KovaPiston.transform.LookAt(KovaHidrolik.transform);
			KovaHidrolik.transform.LookAt(KovaPiston.transform);
			KovaElUstu.transform.LookAt(KovaHidrolik.transform);
			// Only the "Makas" attachment keeps OrtaJoystick where it was placed; FixedUpdate
			// still reads its position either way.
			if (AnaMenu.Aparat != "Makas")
			{
				Vector3 position = OrtaJoystick.transform.position;
				position.y = 5000;
				OrtaJoystick.transform.position = position;
			}
			// LogoSec reads AnaMenu.Tema; if the theme is not listed there, every logo is hidden.
			LogoSec();
			// The five switches map the same color names to the same colors; a name not listed
			// leaves that material's color unchanged.
			switch (AnaMenu.Detail)
			{
				case "Sari":
					MaterialDetail.color = new Color(1f, 0.725f, 0f);
					break;
				case "Turuncu":
					MaterialDetail.color = new Color(1f, 0.317f, 0f);
					break;
				case "Beyaz":
					MaterialDetail.color = Color.white;
					break;
				case "Siyah":
					MaterialDetail.color = Color.black;
					break;
				case "Kirmizi":
					MaterialDetail.color = Color.red;
					break;
				case "Gri":
					MaterialDetail.color = Color.gray;
					break;
				case "Yesil":
					MaterialDetail.color = Color.green;
					break;
			}
			switch (AnaMenu.Body)
			{
				case "Sari":
					MaterialBody.color = new Color(1f, 0.725f, 0f);
					break;
				case "Turuncu":
					MaterialBody.color = new Color(1f, 0.317f, 0f);
					break;
				case "Beyaz":
					MaterialBody.color = Color.white;
					break;
				case "Siyah":
					MaterialBody.color = Color.black;
					break;
				case "Kirmizi":
					MaterialBody.color = Color.red;
					break;
				case "Gri":
					MaterialBody.color = Color.gray;
					break;
				case "Yesil":
					MaterialBody.color = Color.green;
					break;
			}
			switch (AnaMenu.Boom)
			{
				case "Sari":
					MaterialBoom.color = new Color(1f, 0.725f, 0f);
					break;
				case "Turuncu":
					MaterialBoom.color = new Color(1f, 0.317f, 0f);
					break;
				case "Beyaz":
					MaterialBoom.color = Color.white;
					break;
				case "Siyah":
					MaterialBoom.color = Color.black;
					break;
				case "Kirmizi":
					MaterialBoom.color = Color.red;
					break;
				case "Gri":
					MaterialBoom.color = Color.gray;
					break;
				case "Yesil":
					MaterialBoom.color = Color.green;
					break;
			}
			switch (AnaMenu.Stick)
			{
				case "Sari":
					MaterialStick.color = new Color(1f, 0.725f, 0f);
					break;
				case "Turuncu":
					MaterialStick.color = new Color(1f, 0.317f, 0f);
					break;
				case "Beyaz":
					MaterialStick.color = Color.white;
					break;
				case "Siyah":
					MaterialStick.color = Color.black;
					break;
				case "Kirmizi":
					MaterialStick.color = Color.red;
					break;
				case "Gri":
					MaterialStick.color = Color.gray;
					break;
				case "Yesil":
					MaterialStick.color = Color.green;
					break;
			}
			switch (AnaMenu.Bucket)
			{
				case "Sari":
					MaterialBucket.color = new Color(1f, 0.725f, 0f);
					break;
				case "Turuncu":
					MaterialBucket.color = new Color(1f, 0.317f, 0f);
					break;
				case "Beyaz":
					MaterialBucket.color = Color.white;
					break;
				case "Siyah":
					MaterialBucket.color = Color.black;
					break;
				case "Kirmizi":
					MaterialBucket.color = Color.red;
					break;
				case "Gri":
					MaterialBucket.color = Color.gray;
					break;
				case "Yesil":
					MaterialBucket.color = Color.green;
					break;
			}
		}
	}

	/// <summary>
	/// Escape has three outcomes, chosen by which dialogs are open: with neither open it opens the
	/// pause dialog, with only the task dialog open it closes that, and with the pause dialog open
	/// it closes it.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && NesneKimligi == "Kepce")
		{
			// Opening pause hides the ignition and camera icons and freezes time.
			if (!PauseDialog.enabled && !GorevDialog.enabled)
			{
				PauseDialog.enabled = true;
				PauseContinoe.enabled = true;
				PauseExit.enabled = true;
				KontakResmi.enabled = false;
				KameraIkon.enabled = false;
				Time.timeScale = 0f;
			}
			else if (!PauseDialog.enabled && GorevDialog.enabled)
			{
				// Here only the task dialog is open, so Escape closes it and resumes time instead
				// of opening pause.
				KontakResmi.enabled = true;
				KameraIkon.enabled = true;
				GorevDialog.enabled = false;
				GorevDialogExit.enabled = false;
				Time.timeScale = 1f;
			}
			else
			{
				// The pause dialog is open: closing it resumes time whether or not the task dialog
				// is also shown.
				PauseDialog.enabled = false;
				PauseContinoe.enabled = false;
				PauseExit.enabled = false;
				KontakResmi.enabled = true;
				KameraIkon.enabled = true;
				Time.timeScale = 1f;
			}
		}
	}

	public virtual void FixedUpdate()
	{
		if (NesneKimligi == "PelvisMetali" && AnaMenu.SesVarmi == 1)
		{
			float pitch = 0f;
			float volume = 0f;
			// MotorGucu 1–3 picks the pitch and volume; any other value leaves both at 0, which
			// silences the engine.
			switch (AnaMenu.MotorGucu)
			{
				case 1:
					pitch = 0.5f;
					volume = 0.25f;
					break;
				case 2:
					pitch = 0.9f;
					volume = 0.25f;
					break;
				case 3:
					pitch = 1.2f;
					volume = 0.4f;
					break;
			}
			audio.volume = volume;
			audio.pitch = pitch;
		}
		if (NesneKimligi == "Kepce")
		{
			// Skor holds whole seconds since the level loaded, so 12.6 becomes 13.
			AnaMenu.Skor = (int)Mathf.Round(Time.timeSinceLevelLoad);
			Saat.text = AnaMenu.Skor.ToString();
			// Tilt is ignored while any finger touches the screen. Past 0.35 it nudges the
			// interior camera's raw quaternion y by 0.008 toward the cap, or spins FokusKubu 2
			// degrees per step.
			if (iPhoneInput.acceleration.x > 0.35f && Input.touchCount == 0)
			{
				if (IcKamera.enabled)
				{
					// The caps of ±0.5 apply to the quaternion component, not to an angle in
					// degrees.
					if (IcKamera.transform.localRotation.y < 0.5f)
					{
						Quaternion localRotation = IcKamera.transform.localRotation;
						localRotation.y += 0.008f;
						IcKamera.transform.localRotation = localRotation;
					}
				}
				else
				{
					FokusKubu.transform.Rotate(0f, 2, 0f);
				}
			}
			else if (iPhoneInput.acceleration.x < -0.35f && Input.touchCount == 0)
			{
				if (IcKamera.enabled)
				{
					if (IcKamera.transform.localRotation.y > -0.5f)
					{
						Quaternion localRotation = IcKamera.transform.localRotation;
						localRotation.y -= 0.008f;
						IcKamera.transform.localRotation = localRotation;
					}
				}
				else
				{
					FokusKubu.transform.Rotate(0f, -2, 0f);
				}
			}
			// Three fingers set the interior camera's y component back to 0, even while the
			// exterior camera is showing.
			if (Input.touchCount == 3)
			{
				Quaternion localRotation = IcKamera.transform.localRotation;
				localRotation.y = 0;
				IcKamera.transform.localRotation = localRotation;
			}
			// Fuel drops by a fixed amount per physics step, not per second. At MotorGucu 2, the
			// 100 set in Start lasts about 166,667 steps, and a MotorGucu outside 1–3 burns
			// nothing.
			float yakitTuketimi = 0f;
			switch (AnaMenu.MotorGucu)
			{
				case 1:
					yakitTuketimi = 0.0003f;
					break;
				case 2:
					yakitTuketimi = 0.0006f;
					break;
				case 3:
					yakitTuketimi = 0.001f;
					break;
			}
			AnaMenu.Yakit -= yakitTuketimi;
			// The gauge shows the fuel rounded to a whole percent, so 87.4 fuel shows as "87%".
			YakitGosterge.text = Mathf.Round(AnaMenu.Yakit).ToString() + "%";
			// The y axis takes priority, so x 0.8 with y 0.6 runs only the y branch, and a swing
			// needs y within ±0.5. KontrolTipi "SAE" sends y to the Arm methods and any other
			// value sends it to the Boom methods. While Carpismalar.Engel is set, BoomYukari also
			// runs, which in the non-SAE downward case means two BoomYukari steps.
			if (SolJoystick.position.y > 0.5f)
			{
				if (AnaMenu.KontrolTipi == "SAE")
				{
					ArmYukari();
				}
				else
				{
					BoomAsagi();
				}
				if (Carpismalar.Engel)
				{
					BoomYukari();
				}
			}
			else if (SolJoystick.position.y < -0.5f)
			{
				if (AnaMenu.KontrolTipi == "SAE")
				{
					ArmAsagi();
				}
				else
				{
					BoomYukari();
				}
				if (Carpismalar.Engel)
				{
					BoomYukari();
				}
			}
			else if (SolJoystick.position.x > 0.7f)
			{
				GovdeyiSagaDonder();
			}
			else if (SolJoystick.position.x < -0.7f)
			{
				GovdeyiSolaDonder();
			}
			// The SAE swap here runs the other way. The y > 0.7 branch is skipped while Engel is
			// set, so that push falls through to the x tests: y 0.8 with x 0.6 then runs
			// KovaYukari plus BoomYukari.
			if (SagJoystick.position.y > 0.7f && !Carpismalar.Engel)
			{
				if (AnaMenu.KontrolTipi == "SAE")
				{
					BoomAsagi();
				}
				else
				{
					ArmYukari();
				}
			}
			else if (SagJoystick.position.y < -0.7f)
			{
				if (AnaMenu.KontrolTipi == "SAE")
				{
					BoomYukari();
				}
				else
				{
					ArmAsagi();
				}
			}
			else if (SagJoystick.position.x > 0.5f)
			{
				KovaYukari();
				if (Carpismalar.Engel)
				{
					BoomYukari();
				}
			}
			else if (SagJoystick.position.x < -0.5f)
			{
				KovaAsagi();
				if (Carpismalar.Engel)
				{
					BoomYukari();
				}
			}
			// The axes are tested separately, so a diagonal turns MakasGovde and the Makas pair in
			// the same step; MakasOn and MakasArka always turn by opposite 1-degree amounts.
			if (OrtaJoystick.position.x > 0.8f)
			{
				MakasGovde.transform.Rotate(0f, 3, 0f);
			}
			if (OrtaJoystick.position.x < -0.8f)
			{
				MakasGovde.transform.Rotate(0f, -3, 0f);
			}
			if (OrtaJoystick.position.y > 0.5f)
			{
				MakasOn.transform.Rotate(1, 0f, 0f);
				MakasArka.transform.Rotate(-1, 0f, 0f);
			}
			if (OrtaJoystick.position.y < -0.5f)
			{
				MakasOn.transform.Rotate(-1, 0f, 0f);
				MakasArka.transform.Rotate(1, 0f, 0f);
			}
			// Travel needs both upper sticks past 0.5: the same direction on both moves the
			// machine, opposite directions turn it. Any other combination clears all four flags,
			// and the keyboard checks below can set them again in the same step.
			if (SolUstJoystick.position.y > 0.5f && SagUstJoystick.position.y > 0.5f && !Carpismalar.Engel)
			{
				IleriGit();
			}
			else if (SolUstJoystick.position.y < -0.5f && SagUstJoystick.position.y < -0.5f)
			{
				GeriGel();
			}
			else if (SolUstJoystick.position.y > 0.5f && SagUstJoystick.position.y < -0.5f)
			{
				SagaDon();
			}
			else if (SolUstJoystick.position.y < -0.5f && SagUstJoystick.position.y > 0.5f)
			{
				SolaDon();
			}
			else
			{
				Ileri = false;
				Geri = false;
				Sol = false;
				Sag = false;
			}
			// Keys are checked after the sticks and add to them, so a key and a stick acting on
			// the same joint give two steps in one FixedUpdate.
			if (Input.GetKey(KeyCode.E))
			{
				BoomYukari();
			}
			if (Input.GetKey(KeyCode.D))
			{
				BoomAsagi();
			}
			if (Input.GetKey(KeyCode.W))
			{
				ArmYukari();
			}
			if (Input.GetKey(KeyCode.S))
			{
				ArmAsagi();
			}
			if (Input.GetKey(KeyCode.Q))
			{
				KovaYukari();
			}
			if (Input.GetKey(KeyCode.A))
			{
				KovaAsagi();
			}
			if (Input.GetKey(KeyCode.Y))
			{
				GovdeyiSolaDonder();
			}
			if (Input.GetKey(KeyCode.U))
			{
				GovdeyiSagaDonder();
			}
			if (Input.GetKey(KeyCode.UpArrow) && !Carpismalar.Engel)
			{
				IleriGit();
			}
			// Releasing a key clears only the flag that key's method sets.
			if (Input.GetKeyUp(KeyCode.UpArrow))
			{
				Ileri = false;
			}
			if (Input.GetKey(KeyCode.DownArrow))
			{
				GeriGel();
			}
			if (Input.GetKeyUp(KeyCode.DownArrow))
			{
				Geri = false;
			}
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				SolaDon();
			}
			if (Input.GetKeyUp(KeyCode.LeftArrow))
			{
				Sol = false;
			}
			if (Input.GetKey(KeyCode.RightArrow))
			{
				SagaDon();
			}
			if (Input.GetKeyUp(KeyCode.RightArrow))
			{
				Sag = false;
			}
			if (Input.GetKeyDown(KeyCode.C))
			{
				KameraDegistir();
			}
		}
	}

	/// <summary>
	/// "Kamera" swaps the cameras. "Kontak" opens the pause dialog the same way the first Escape
	/// branch does, so that instance needs its own references to the dialog and icon textures.
	/// </summary>
	public virtual void OnMouseDown()
	{
		switch (NesneKimligi)
		{
			case "Kamera":
				KameraDegistir();
				break;
			case "Kontak":
				PauseDialog.enabled = true;
				PauseContinoe.enabled = true;
				PauseExit.enabled = true;
				KontakResmi.enabled = false;
				KameraIkon.enabled = false;
				Time.timeScale = 0f;
				break;
		}
	}

	/// <summary>
	/// Lowers Boom's raw quaternion x by 0.004 unless it is already at or below -0.1. The test runs
	/// before the step, so the limit can be overshot by part of a step: -0.098 becomes -0.102, and
	/// later calls do nothing.
	/// </summary>
	public virtual void BoomYukari()
	{
		if (!(Boom.transform.localRotation.x <= -0.1f))
		{
			Quaternion localRotation = Boom.transform.localRotation;
			localRotation.x -= 0.004f;
			Boom.transform.localRotation = localRotation;
			BoomPiston.transform.LookAt(BoomHidrolik.transform);
			BoomHidrolik.transform.LookAt(BoomNoktasi.transform);
		}
	}

	/// <summary>
	/// Raises Boom's x by 0.004 until it reaches 0.33, overshooting the same way: 0.328 becomes
	/// 0.332. It then re-aims the boom pistons just as BoomYukari does.
	/// </summary>
	public virtual void BoomAsagi()
	{
		if (!(Boom.transform.localRotation.x >= 0.33f))
		{
			Quaternion localRotation = Boom.transform.localRotation;
			localRotation.x += 0.004f;
			Boom.transform.localRotation = localRotation;
			BoomPiston.transform.LookAt(BoomHidrolik.transform);
			BoomHidrolik.transform.LookAt(BoomNoktasi.transform);
		}
	}

	/// <summary>
	/// Steps Arm's x down by 0.008 until it reaches -0.46; the arm piston pair then aim at each
	/// other.
	/// </summary>
	public virtual void ArmYukari()
	{
		if (!(Arm.transform.localRotation.x <= -0.46f))
		{
			Quaternion localRotation = Arm.transform.localRotation;
			localRotation.x -= 0.008f;
			Arm.transform.localRotation = localRotation;
			ArmPiston.transform.LookAt(ArmHidrolik.transform);
			ArmHidrolik.transform.LookAt(ArmPiston.transform);
		}
	}

	/// <summary>
	/// Steps Arm's x up by 0.008 until it reaches 0.3, then re-aims the arm pair.
	/// </summary>
	public virtual void ArmAsagi()
	{
		if (!(Arm.transform.localRotation.x >= 0.3f))
		{
			Quaternion localRotation = Arm.transform.localRotation;
			localRotation.x += 0.008f;
			Arm.transform.localRotation = localRotation;
			ArmPiston.transform.LookAt(ArmHidrolik.transform);
			ArmHidrolik.transform.LookAt(ArmPiston.transform);
		}
	}

	/// <summary>
	/// Steps Kova's x down by 0.01 until it reaches -0.5. KovaBilek moves by the same amount but is
	/// checked against no limit of its own, and KovaElUstu is aimed at KovaHidrolik with the piston
	/// pair.
	/// </summary>
	public virtual void KovaYukari()
	{
		if (!(Kova.transform.localRotation.x <= -0.5f))
		{
			Quaternion localRotation = Kova.transform.localRotation;
			localRotation.x -= 0.01f;
			Kova.transform.localRotation = localRotation;
			Quaternion bilekRotation = KovaBilek.transform.localRotation;
			bilekRotation.x -= 0.01f;
			KovaBilek.transform.localRotation = bilekRotation;
			KovaPiston.transform.LookAt(KovaHidrolik.transform);
			KovaHidrolik.transform.LookAt(KovaPiston.transform);
			KovaElUstu.transform.LookAt(KovaHidrolik.transform);
		}
	}

	/// <summary>
	/// Steps Kova and KovaBilek up by 0.01 until Kova's x reaches 0.4, then re-aims the three
	/// bucket linkage parts.
	/// </summary>
	public virtual void KovaAsagi()
	{
		if (!(Kova.transform.localRotation.x >= 0.4f))
		{
			Quaternion localRotation = Kova.transform.localRotation;
			localRotation.x += 0.01f;
			Kova.transform.localRotation = localRotation;
			Quaternion bilekRotation = KovaBilek.transform.localRotation;
			bilekRotation.x += 0.01f;
			KovaBilek.transform.localRotation = bilekRotation;
			KovaPiston.transform.LookAt(KovaHidrolik.transform);
			KovaHidrolik.transform.LookAt(KovaPiston.transform);
			KovaElUstu.transform.LookAt(KovaHidrolik.transform);
		}
	}

	/// <summary>
	/// Turns Govde about y by 0.3, 0.5 or 1 degree per call for MotorGucu 1–3 and starts this
	/// object's AudioSource if it is idle and sound is on. With any other MotorGucu the sound still
	/// starts but Govde does not turn.
	/// </summary>
	public virtual void GovdeyiSolaDonder()
	{
		if (!audio.isPlaying && AnaMenu.SesVarmi == 1)
		{
			audio.Play();
		}
		float y = 0f;
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				y = -0.3f;
				break;
			case 2:
				y = -0.5f;
				break;
			case 3:
				y = -1f;
				break;
		}
		Govde.transform.Rotate(0f, y, 0f);
	}

	/// <summary>
	/// Mirror of GovdeyiSolaDonder with positive angles.
	/// </summary>
	public virtual void GovdeyiSagaDonder()
	{
		if (!audio.isPlaying && AnaMenu.SesVarmi == 1)
		{
			audio.Play();
		}
		float y = 0f;
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				y = 0.3f;
				break;
			case 2:
				y = 0.5f;
				break;
			case 3:
				y = 1f;
				break;
		}
		Govde.transform.Rotate(0f, y, 0f);
	}

	/// <summary>
	/// Moves the whole object along its own forward axis and sets Ileri.
	/// </summary>
	public virtual void IleriGit()
	{
		float bolen = 0f;
		// Travel per step is one unit divided by bolen: 1/40 = 0.025, 1/30 ≈ 0.033 and 1/20 = 0.05
		// for MotorGucu 1–3, so a higher level means faster travel. MotorGucu must stay within
		// 1–3, because bolen would otherwise stay 0 and divide by zero.
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				bolen = 40f;
				break;
			case 2:
				bolen = 30f;
				break;
			case 3:
				bolen = 20f;
				break;
		}
		transform.position = transform.position + transform.TransformDirection(Vector3.forward) / bolen;
		Ileri = true;
	}

	/// <summary>
	/// Uses the same divisor table as IleriGit along the local back direction, so MotorGucu 3 moves
	/// 0.05 units back per call; it sets Geri.
	/// </summary>
	public virtual void GeriGel()
	{
		float bolen = 0f;
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				bolen = 40f;
				break;
			case 2:
				bolen = 30f;
				break;
			case 3:
				bolen = 20f;
				break;
		}
		transform.position = transform.position + transform.TransformDirection(Vector3.back) / bolen;
		Geri = true;
	}

	/// <summary>
	/// Turns the whole object, not Govde, by 0.2, 0.3 or 0.4 degrees about y per call. Sol is set
	/// even when MotorGucu is outside 1–3 and the angle stays 0.
	/// </summary>
	public virtual void SolaDon()
	{
		float y = 0f;
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				y = -0.2f;
				break;
			case 2:
				y = -0.3f;
				break;
			case 3:
				y = -0.4f;
				break;
		}
		transform.Rotate(0f, y, 0f);
		Sol = true;
	}

	/// <summary>
	/// Mirror of SolaDon with positive angles; it sets Sag.
	/// </summary>
	public virtual void SagaDon()
	{
		float y = 0f;
		switch (AnaMenu.MotorGucu)
		{
			case 1:
				y = 0.2f;
				break;
			case 2:
				y = 0.3f;
				break;
			case 3:
				y = 0.4f;
				break;
		}
		transform.Rotate(0f, y, 0f);
		Sag = true;
	}

	/// <summary>
	/// Decides from IcKamera.enabled alone, so whatever DisKamera's state, the call ends with
	/// exactly one camera enabled.
	/// </summary>
	public virtual void KameraDegistir()
	{
		if (IcKamera.enabled)
		{
			DisKamera.enabled = true;
			IcKamera.enabled = false;
		}
		else
		{
			DisKamera.enabled = false;
			IcKamera.enabled = true;
		}
	}

	/// <summary>
	/// Disables the renderers of all 45 logo objects; LogoSec calls this first.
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
	/// Hides every logo, then shows the five whose set matches AnaMenu.Tema; a null or unlisted
	/// Tema falls to default and shows none.
	/// </summary>
	public virtual void LogoSec()
	{
		switch (AnaMenu.Tema)
		{
			case "Hidromek":
				LogolariGizle();
				Logo_HidromekSolYan.renderer.enabled = true;
				Logo_HidromekSagYan.renderer.enabled = true;
				Logo_HidromekArka.renderer.enabled = true;
				Logo_HidromekSolKol.renderer.enabled = true;
				Logo_HidromekSagKol.renderer.enabled = true;
				break;
			case "Cat":
				LogolariGizle();
				Logo_CatSolYan.renderer.enabled = true;
				Logo_CatSagYan.renderer.enabled = true;
				Logo_CatArka.renderer.enabled = true;
				Logo_CatSolKol.renderer.enabled = true;
				Logo_CatSagKol.renderer.enabled = true;
				break;
			case "Hitachi":
				LogolariGizle();
				Logo_HitachiSolYan.renderer.enabled = true;
				Logo_HitachiSagYan.renderer.enabled = true;
				Logo_HitachiArka.renderer.enabled = true;
				Logo_HitachiSolKol.renderer.enabled = true;
				Logo_HitachiSagKol.renderer.enabled = true;
				break;
			case "Volvo":
				LogolariGizle();
				Logo_VolvoSolYan.renderer.enabled = true;
				Logo_VolvoSagYan.renderer.enabled = true;
				Logo_VolvoArka.renderer.enabled = true;
				Logo_VolvoSolKol.renderer.enabled = true;
				Logo_VolvoSagKol.renderer.enabled = true;
				break;
			case "Liebherr":
				LogolariGizle();
				Logo_LiebherrSolYan.renderer.enabled = true;
				Logo_LiebherrSagYan.renderer.enabled = true;
				Logo_LiebherrArka.renderer.enabled = true;
				Logo_LiebherrSolKol.renderer.enabled = true;
				Logo_LiebherrSagKol.renderer.enabled = true;
				break;
			case "JCB":
				LogolariGizle();
				Logo_JCBSolYan.renderer.enabled = true;
				Logo_JCBSagYan.renderer.enabled = true;
				Logo_JCBArka.renderer.enabled = true;
				Logo_JCBSolKol.renderer.enabled = true;
				Logo_JCBSagKol.renderer.enabled = true;
				break;
			case "Hyundai":
				LogolariGizle();
				Logo_HyundaiSolYan.renderer.enabled = true;
				Logo_HyundaiSagYan.renderer.enabled = true;
				Logo_HyundaiArka.renderer.enabled = true;
				Logo_HyundaiSolKol.renderer.enabled = true;
				Logo_HyundaiSagKol.renderer.enabled = true;
				break;
			case "Deere":
				LogolariGizle();
				Logo_DeereSolYan.renderer.enabled = true;
				Logo_DeereSagYan.renderer.enabled = true;
				Logo_DeereArka.renderer.enabled = true;
				Logo_DeereSolKol.renderer.enabled = true;
				Logo_DeereSagKol.renderer.enabled = true;
				break;
			case "Komatsu":
				LogolariGizle();
				Logo_KomatsuSolYan.renderer.enabled = true;
				Logo_KomatsuSagYan.renderer.enabled = true;
				Logo_KomatsuArka.renderer.enabled = true;
				Logo_KomatsuSolKol.renderer.enabled = true;
				Logo_KomatsuSagKol.renderer.enabled = true;
				break;
			default:
				LogolariGizle();
				break;
		}
	}
}
