/*
 * Draws the main menu with Unity's immediate-mode GUI: a title image, music and sound toggle
 * buttons, and a start button. Both choices are saved in PlayerPrefs as "ON"/"OFF", read in Start
 * and rewritten on each toggle. Muting music zeroes the global AudioListener volume, while sound
 * only flips the static isSound flag.
 */
using UnityEngine;

[System.Serializable]
public class MainMenue : MonoBehaviour{
	public GUISkin guiSkin;
	public Texture startBtnTexture;
	public Texture soundOnBtnTexture;
	public Texture soundOffBtnTexture;
	public Texture musicOnBtnTexture;
	public Texture musicOffBtnTexture;

	public Texture textureTitle;
	public Texture stripTexture;
	private bool isMusic = true;
	private bool isMusicOFF;
	[System.NonSerialized]
	public static bool isSound = true;

	public SmoothLookAt script;
	public MainMenue mainGUIScript;

	public void  Awake (){
		DontDestroyOnLoad(gameObject);
	}

	public void  Start (){
		var musicStatus = PlayerPrefs.GetString("MusicStatus");

		// Any stored value other than "OFF", including a missing key, counts as on.
		if(musicStatus == "OFF"){
			isMusic = false;
			AudioListener.volume =0f;
		}
		else{
			isMusic = true;
		}

		var soundStatus = PlayerPrefs.GetString("SoundStatus");

		if(soundStatus == "OFF")
			isSound = false;
		else
			isSound = true;
	}
	
	public void  OnGUI (){
		GUI.skin = guiSkin;
		GUI.DrawTexture(new Rect((Screen.width  * 0.30f), (Screen.height * 0.05f), (Screen.width  * 0.40f), (Screen.height * 0.40f)), textureTitle);

		if(isMusic){
			// Rects are screen fractions, so on 1920x1080 this button sits at (1632, 529) and is
			// 326x184.
			if(GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.49f, Screen.width * 0.17f, Screen.height * 0.17f), musicOnBtnTexture, guiSkin.customStyles[0])){
				isMusic = false;
				AudioListener.volume =0f;
				PlayerPrefs.SetString("MusicStatus", "OFF");
				PlayerPrefs.Save();
			}
		}
		else{
			if(GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.49f, Screen.width * 0.17f, Screen.height * 0.17f), musicOffBtnTexture, guiSkin.customStyles[0])){
				isMusic = true;
				AudioListener.volume =1f;
				PlayerPrefs.SetString("MusicStatus", "ON");
				PlayerPrefs.Save();
			}
		}

		if(isSound){
			if(GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.19f, Screen.width * 0.17f, Screen.height * 0.17f), soundOnBtnTexture, guiSkin.customStyles[0])){
				isSound = false;
				PlayerPrefs.SetString("SoundStatus", "OFF");
				PlayerPrefs.Save();
			}
		}
		else{
			if(GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.19f, Screen.width * 0.17f, Screen.height * 0.17f), soundOffBtnTexture, guiSkin.customStyles[0])){
				isSound = true;
				PlayerPrefs.SetString("SoundStatus", "ON");
				PlayerPrefs.Save();
			}
		}

		if (GUI.Button( new Rect( Screen.width * 0.43f, Screen.height * 0.4f, Screen.width * 0.16f, Screen.height * 0.16f), startBtnTexture, guiSkin.customStyles[0])){
			// Disabling a MainMenue stops its OnGUI, so the object kept by DontDestroyOnLoad draws
			// nothing after scene 2 loads.
			script.enabled = false;
			mainGUIScript.enabled = false;

			Application.LoadLevel(2);
		}
	}
}
