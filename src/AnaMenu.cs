/*
 * Drives the main menu: the same script sits on the controller object (NesneGorevi left at "YOK")
 * and on each clickable button, whose NesneGorevi string picks the action in OnMouseDown. The
 * controller's Start loads the saved score, sound and excavator settings from PlayerPrefs into
 * static fields, which every instance and later scenes read and write. Escape and the Exit, ExitNO
 * and AboutOK buttons swap between the menu buttons and the dialogs by toggling each GUITexture's
 * enabled flag.
 */
using System;
using UnityEngine;

[Serializable]
public class AnaMenu : MonoBehaviour
{	
	public GUITexture PlayBn;
	public GUITexture AboutBn;
	public GUITexture ShareBn;
	public GUITexture ScoreBn;
	public GUITexture SettingsBn;
	public GUITexture ExitBn;	
	public GUITexture AboutDlg;
	public GUITexture AboutOK;
	public GUITexture KapatDlg;
	public GUITexture KapatYes;	
	public GUITexture KapatNo;
	public GUITexture SesVar;
	public GUITexture SesYok;		
	/// <summary>
	/// Role of this instance: "YOK" marks the menu controller, other values are matched in
	/// OnMouseDown, and a value no case matches makes clicks do nothing.
	/// </summary>
	public string NesneGorevi = "YOK";
	/// <summary>
	/// These statics are shared by all instances and keep their values across scene loads.
	/// </summary>
	public static int Moloz = 0;
	public static int MolozKamyondaki = 0;
	public static int Skor = 0;
	public static String Tema = "NoLogo";
	public static String Detail = "Siyah";
	public static String Body = "Sari";
	public static String Boom = "Sari";
	public static String Stick = "Sari";
	public static String Bucket = "Sari";
	public static String KontrolTipi = "SAE";
	public static String Aparat = "Kepce";
	public static int MotorGucu = 2;
	public static float Yakit = 100;	
	public static bool OyunModu = true;
	/// <summary>
	/// 1 means sound on; Start treats any other stored value as off.
	/// </summary>
	public static int SesVarmi = 1;
	
	void Start () 
	{		
		if(NesneGorevi =="YOK")
		{
			// Time.timeScale is global, so it is set back to normal speed here whatever the
			// previous scene left it at.
			Time.timeScale = 1;			
			Skor = PlayerPrefs.GetInt("ExcavatorSimulatorScore",0);
			SesVarmi = PlayerPrefs.GetInt("ExcavatorSimulatorSes",1);
			Aparat = PlayerPrefs.GetString("ExcavatorSimulatorUc","Kepce");			
			KontrolTipi = PlayerPrefs.GetString("ExcavatorSimulatorKontrolTipi","SAE");
			Tema = PlayerPrefs.GetString("ExcavatorSimulatorTema","NoLogo");
			Detail = PlayerPrefs.GetString("ExcavatorSimulatorDetail","Siyah");
			Body = PlayerPrefs.GetString("ExcavatorSimulatorBody","Sari");
			Boom = PlayerPrefs.GetString("ExcavatorSimulatorBoom","Sari");
			Stick = PlayerPrefs.GetString("ExcavatorSimulatorStick","Sari");
			Bucket = PlayerPrefs.GetString("ExcavatorSimulatorBucket","Sari");				
			// Icons are switched only when muted; when sound is on, they stay as they are.
			if(SesVarmi != 1){SesVar.enabled = false; SesYok.enabled = true;}						
		}	
	}
	
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape) && NesneGorevi =="YOK")
		{		
			// KapatDlg's enabled flag doubles as the dialog's open state: Escape opens it when it
			// is hidden, and closes it and restores the buttons when it is shown.
			if(!KapatDlg.enabled)
			{ 				
				PlayBn.enabled=false;
				AboutBn.enabled=false;
				ShareBn.enabled=false;
				ScoreBn.enabled=false;
				ExitBn.enabled=false;
				SettingsBn.enabled=false;				
				KapatDlg.enabled=true;
				KapatYes.enabled=true;
				KapatNo.enabled=true;		 		
			}
			else
			{				
				PlayBn.enabled=true;
				AboutBn.enabled=true;
				ShareBn.enabled=true;
				ScoreBn.enabled=true;
				ExitBn.enabled=true;
				SettingsBn.enabled=true;
				KapatDlg.enabled=false;
				KapatYes.enabled=false;
				KapatNo.enabled=false;				
			}						
		}						
	}
	void OnMouseDown()
	{   
		switch(NesneGorevi)
		{
			case "Play":				
				Time.timeScale = 1;
				OyunModu = true;
				// Scenes are loaded by build index, so reordering scenes in the build settings
				// changes which scene each button opens.
				Application.LoadLevel(3);
			break;
			
			case "Ses":					
				if(SesVarmi == 1)
				{
					SesVarmi = 0;
					SesYok.enabled = true;
					SesVar.enabled = false;
				}	
				else
				{
					SesVarmi = 1;
					SesYok.enabled = false;
					SesVar.enabled = true;
				}				
				// Saved at once under the key Start reads, so the choice survives a restart.
				PlayerPrefs.SetInt("ExcavatorSimulatorSes",SesVarmi);	
			break;	
			
			case "FB":					
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.excavatorsimulatorpro");
			break;	
				
			case "About":					
				Application.LoadLevel(4);			
			break;
			
			case "Settings":					
				Application.LoadLevel(2);					
			break;
			
			case "Score":				
			break;
			
			case "Exit":				
				PlayBn.enabled=false;
				AboutBn.enabled=false;
				ShareBn.enabled=false;
				ScoreBn.enabled=false;
				ExitBn.enabled=false;
				SettingsBn.enabled=false;				
				KapatDlg.enabled=true;
				KapatYes.enabled=true;
				KapatNo.enabled=true;
			break;	
			
			case "AboutOK":			
				PlayBn.enabled=true;
				AboutBn.enabled=true;
				ShareBn.enabled=true;
				ScoreBn.enabled=true;
				SettingsBn.enabled=true;				
				AboutDlg.enabled=false;
				AboutOK.enabled=false;
			break;
                  
			case "ExitYES":			
				KapatDlg.enabled=false;
				KapatYes.enabled=false;
				KapatNo.enabled=false;		
				// Application.Quit has no effect when running inside the editor.
				Application.Quit();					
			break;
			
			case "ExitNO":				
				PlayBn.enabled=true;
				AboutBn.enabled=true;
				ShareBn.enabled=true;
				SettingsBn.enabled=true;
				ScoreBn.enabled=true;    
				ExitBn.enabled=true;				
				KapatDlg.enabled=false;
				KapatYes.enabled=false;
				KapatNo.enabled=false;
			break;						
		}		
	}
}
