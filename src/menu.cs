/*
 * Runs the main menu: music and sound flags are kept in PlayerPrefs as "True" or "False" strings,
 * and OnGUI draws toggle, mission, more-apps and rate buttons, or an exit dialog that Escape
 * opens. Start first normalises both flags. Update then switches MenuAudio from the music flag
 * each frame, while the OnGUI buttons flip the flags and save them. Ads are started and shown each
 * time the component is enabled.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class menu : MonoBehaviour {
	private bool isPause = false;
	public static bool isQuit = false;
	public GUISkin mySkin;

	public GUIStyle missionBtn;
	public GUIStyle musicOnText;
	public GUIStyle musicOffText;
	public static bool isPlay = false;

	public GUIStyle texShare;
	public GUIStyle texApp;
	public GUIStyle texSoundOn;
	public GUIStyle texSoundOff;
	public Texture texTitle;
	public Texture texBGQuit;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	/// <summary>
	/// Screen size is read once when the component is created, so later resolution changes do not
	/// move the layout.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	private Rect rectTryMe = new Rect(0,Screen.height - Screen.height*0.256f, Screen.height*0.256f, Screen.height*0.256f);
	private bool istexTryMe = true;

	public int playerHealth;

	public GameObject MenuAudio;

	// Use this for initialization
		
	public void Start () {

		// Any stored value other than "False", including no value at all, is rewritten as "True",
		// so later checks only ever compare against these two strings.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}

		LoadMyResources();

	
	}
	public void OnEnable ()
	{
		AdsManager.GetInstance().InitiateAds();
		AdsManager.ShowBannerTC();
		AdsManager.ShowAd();
	}
	// Update is called once per frame
	public void Update () {
		// Escape flips between the menu and the exit dialog; the dialog's No button sets this back
		// to false.
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;

		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			MenuAudio.SetActive(true);
		}

		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			MenuAudio.SetActive(false);
		}
	}
	public void OnGUI(){

		if (!isQuit) {
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.2f,  SW*0.5f, SH*0.2f), texTitle);
			
			if(PlayerPrefs.GetString("MusicOn") == "True"){
			// A click only rewrites the flag; Update switches MenuAudio to match on the next
			// frame.
			if(GUI.Button(new Rect(SW-SW*0.18f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,musicOnText)){
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}else{
				if(GUI.Button(new Rect(SW-SW*0.18f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,musicOffText)){
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect(SW-SW*0.34f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,texSoundOn))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
				
			}
			else
			{
				if(GUI.Button(new Rect(SW-SW*0.34f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,texSoundOff))
				{
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
			

			//for Mission
			if(GUI.Button(new Rect(SW*0.36f,SH*0.6f, SW*0.28f, SH*0.13f),string.Empty,missionBtn)){
				// Starts the activity indicator, then loads scene 1 and sets the static isPlay
				// flag.
				StartCoroutine(Load());
				Application.LoadLevel(1);
				isPlay = true;
			}
		

			if(GUI.Button(new Rect(SW*0.05f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,texApp)){
				AdsManager.ShowMore();
			}

			if(GUI.Button(new Rect(SW*0.21f,SH*0.85f, SW*0.13f, SH*0.13f),string.Empty,texShare)){
				AdsManager.ShowRate();
			}
		} else {
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.25f,  SW*0.55f, SH*0.55f), texBGQuit);
			if(GUI.Button(new Rect(SW*0.30f,SH*0.3f + SH*0.3f, SW*0.13f, SH*0.13f),string.Empty,texQuit)){
				Application.Quit();
			}
			if(GUI.Button(new Rect(SW*0.30f + SW*0.325f,SH*0.3f + SH*0.3f, SW*0.13f, SH*0.13f),string.Empty,texNo)){
				isQuit = false;
			}
		}

	}

	public void LoadMyResources(){

		// Style backgrounds are filled from Resources by name, with hover and pressed states
		// sharing one image. The explicit Texture2D cast throws if the asset found under a name is
		// of another type.
		missionBtn.normal.background=(Texture2D)Resources.Load("missionBtn");
		missionBtn.hover.background=(Texture2D)Resources.Load("missionBtn1");
		missionBtn.active.background=(Texture2D)Resources.Load("missionBtn1");

		musicOnText.normal.background=(Texture2D)Resources.Load("musicOn");

		musicOffText.normal.background=(Texture2D)Resources.Load("musicOff");

		texShare.normal.background = (Texture2D)Resources.Load ("texShare");
		texShare.hover.background = (Texture2D)Resources.Load ("texShare1");
		texShare.active.background = (Texture2D)Resources.Load ("texShare1");

		texApp.normal.background = (Texture2D)Resources.Load ("texApp");
		texApp.hover.background = (Texture2D)Resources.Load ("texApp1");
		texApp.active.background = (Texture2D)Resources.Load ("texApp1");
		texSoundOn.normal.background = (Texture2D)Resources.Load ("texSoundOn");
		
		texSoundOff.normal.background = (Texture2D)Resources.Load ("texSoundOff");

		// These overwrite any texture assigned in the Inspector.
		texTitle = (Texture) Resources.Load ("texTitle", typeof(Texture));

		texBGQuit = (Texture) Resources.Load ("texQuit", typeof(Texture));

		texQuit.normal.background=(Texture2D)Resources.Load("exit");
		texQuit.hover.background=(Texture2D)Resources.Load("exit-selector");
		texQuit.active.background=(Texture2D)Resources.Load("exit-selector");

		texNo.normal.background=(Texture2D)Resources.Load("no");
		texNo.hover.background=(Texture2D)Resources.Load("no-selector");
		texNo.active.background =(Texture2D)Resources.Load("no-selector");

	}

	public IEnumerator Load () {
		
		// Uses the large indicator style and yields for zero seconds, so the coroutine finishes on
		// the next frame.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
		Handheld.StartActivityIndicator();
		
		yield return new WaitForSeconds(0);
		

	}
}
