/*
 * Runs the level's match layer. It watches fifteen enemy packs, walks the player along a scripted
 * path, draws the HUD, pause and game-over panels, and plays random ambient sound. Update polls
 * each named pack. Once a pack has no CapsuleCollider left, it hides the fire button, raises
 * PlayerAutoMove.isPlayerMoveActive and cross-fades the player's matching Waypoint clip. OnGUI
 * reads the static maxHealth to fire breathing cues, to show the game-over panel at zero, or
 * otherwise to size the health bar. The pause and game-over panels share a ShowAds latch, and
 * their buttons put static state back before reloading a scene, because statics keep their values
 * across a scene load.
 */
using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour
{
	public GUISkin guiSkin;
	public GUIStyle pauseTexture;
	public Texture healthBGTexture ;
	public Texture healthFGTexture ;
	public Texture stopGameTexture;
	public Texture pauseBgTexture;
	public Texture overBgTexture;
	public GUIStyle menuGameTexture;
	public GUIStyle resumeGameTexture;
	public GUIStyle restartGameTexture;
	public Texture botomStripTexture;
	public Texture bulletCounterTexture;
	public Texture xpStatsTexture;
	public GameObject moveController;
	public GameObject rotateController;
	public GameObject fireButton;
	/// <summary>
	/// Statics shared with other scripts and kept across scene loads. Start clears the pause and
	/// breathing-cue flags, and the menu and restart buttons restore health and, for restart, the
	/// kill count.
	/// </summary>
	public static bool isPause;
	public static bool isHealthFall;
	public static bool isHealthEnd;
	public static bool isHealthFallStart;
	public static float reduceHealth =0.21f;
	/// <summary>
	/// Health value that the HUD, the breathing cues and the game-over check read. Being static, it
	/// keeps its value when a scene reloads, so each menu and restart button sets it back to 100.
	/// </summary>
	public static float maxHealth = 100;
	public static int NUMBER_OF_XP_LEVEL =1;
	public WeaponScript weaponScript;
	public AudioClip breath1Sound;
	public AudioClip breath2Sound;
	public AudioClip birdSound;
	public AudioClip crowSound;
	public AudioClip windStretSound;
	public AudioClip wolfSound;
	public AudioClip longWolfSound;
	
	public AudioClip windStartSound;
	public AudioClip templeWindSound;
	public AudioClip dog4Sound;
	public AudioClip dog5Sound;
	public AudioClip winderShortSound;
	public AudioClip woldfHowlSound;
	
	public AudioClip zombieHorrerSound;
	public AudioClip nightInsectSound;
	public AudioClip nightmareSewerSound;
	
	public float clockFGMaxWidth;
	/// <summary>
	/// Copy of maxHealth taken on each GUI pass just before the bar width is computed from it.
	/// </summary>
	public float currentHealth;
	private float startTime;
	/// <summary>
	/// Health bar frame in pixels, fixed in Start from screen height so the bar scales with
	/// resolution.
	/// </summary>
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
		
	/// <summary>
	/// Set once the matching ambient timer has been scheduled in Start.
	/// </summary>
	private bool isCharmSound;
	private bool isMixedSound;
	private bool isHorreSound;
	/// <summary>
	/// Volume scales passed to PlayOneShot for each ambient group. They multiply the source's
	/// volume, so 2 makes the horror clips twice as loud as the 1.0 mixed set.
	/// </summary>
	private float charmSoundFactor =0.7f;
	private float mixedSoundFactor =1;
	private float horrerSoundFactor =2;
	
	public static float NUMBER_OF_ENEMY_KILL;
	public static float NUMBER_OF_XP_POINT_EARNED;
	
	/// <summary>
	/// Set when a pause or game-over panel has opened ads, so ShowAd runs once per panel instead of
	/// on every OnGUI call. Resume and restart clear it.
	/// </summary>
	private bool ShowAds;
	/// <summary>
	/// One trigger latch per enemy pack. Index i is set when pack i+1 is cleared, so its waypoint
	/// animation starts only once.
	/// </summary>
	private bool [] isMovingEnemy = new bool[16];
	
	void Start ()
	{
		// Clears every pack latch so that a freshly loaded scene can trigger each waypoint again.
		for (int i = 0; i<16 ;i++ )
		{
			isMovingEnemy[i] = false;
		}
		
		
		// Static flags survive a reload, so they are cleared here to unpause and re-arm both
		// breathing cues.
		isPause = false;
		isHealthFallStart = false;
		isHealthEnd = false;
		ShowAds = false;
		startTime = 10f;
		clockFGMaxWidth = healthFGTexture.width;
		currentHealth = 100;
		// With a 720-pixel-high screen, truncation gives a width of 239, a height of 30 and an
		// inset of 14 on both axes.
		btnHealthWidth = (int)(Screen.height * 0.332f);
		btnHealthHeight = (int)(Screen.height * 0.043f);
		btnHealthX = (int)(Screen.height * 0.02f);
		btnHealthY = (int)(Screen.height *0.02f ) ;
	
	if(!isCharmSound)
	{
		// InvokeRepeating finds the method by its string name, so renaming any of the three sound
		// methods would silently stop that sound. Calm clips start after 1 s and repeat every 4 s,
		// the mixed set starts at once and repeats every 8 s, and horror clips repeat every 31 s
		// after 1 s.
		InvokeRepeating ("CharmingSound" , 1 , 4);
		isCharmSound = true;
	}
		
	if(!isMixedSound)
	{
		InvokeRepeating ("MixedSound" , 0 , 8);
		isMixedSound = true;
	}
	
	if(!isHorreSound)
	{
		InvokeRepeating ("HorrerSound" , 1 , 31);
		isHorreSound = true;
	}
	
	// The sound preference is stored as the text "True". Any other stored value mutes the
	// listener.
	string isSoundOn = PlayerPrefs.GetString("SoundOn");
		
		if(isSoundOn =="True")
			AudioListener.volume = 1f;
		else
			AudioListener.volume = 0;
		AdsManager.HideBannerTC();
	}
	
	
	void Update ()
	{
		// A pack counts as cleared when GetComponentsInChildren finds no CapsuleCollider under it.
		// The latch stops this block from firing again on later frames while the pack stays empty.
		if(GameObject.Find("EnemyPack1").GetComponentsInChildren(typeof (CapsuleCollider)).Length== 0 && !isMovingEnemy[0]  )
		{
			
			print("Point 1:");
			fireButton.SetActive(false);
			isMovingEnemy[0] = true;
			// Raising this static hands movement to PlayerAutoMove. OnGUI also reads it to hide
			// the pause button and ammo readout during the walk.
			PlayerAutoMove.isPlayerMoveActive = true;
			
			// Layer 5 ranks this clip above clips on lower layers, so CrossFade blends it in over
			// them.
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint1"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint1");
		}
		
		
		// Packs 2 to 15 repeat the same steps with their own latch index and clip. Each is skipped
		// while its object can't be found, so it can still trigger once it appears later.
		if(GameObject.Find("EnemyPack2") != null &&  GameObject.Find("EnemyPack2").GetComponentsInChildren(typeof (CapsuleCollider)).Length == 0  && !isMovingEnemy[1]  )
		{
			print("Point 2:");
			fireButton.SetActive(false);
			isMovingEnemy[1] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
		
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint2"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint2");
		}
		
		if((GameObject.Find("EnemyPack3") != null) && (GameObject.Find("EnemyPack3").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[2]  )
		{
			
			print("Point 3:");
			
			fireButton.SetActive(false);
			isMovingEnemy[2] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint3"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint3");
		}
		
		if((GameObject.Find("EnemyPack4") != null) && (GameObject.Find("EnemyPack4").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[3]  )
		{
			print("Point 4:");
			fireButton.SetActive(false);
			isMovingEnemy[3] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint4"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint4");
		}
		
		if((GameObject.Find("EnemyPack5") != null) && (GameObject.Find("EnemyPack5").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[4]  )
		{
			print("Point 5:");
			
			fireButton.SetActive(false);
			isMovingEnemy[4] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint5"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint5");
		}
		
		if((GameObject.Find("EnemyPack6") != null) && (GameObject.Find("EnemyPack6").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[5]  )
		{
			print("Point 6:");
			
			fireButton.SetActive(false);
			isMovingEnemy[5] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint6"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint6");
		}
		
		if((GameObject.Find("EnemyPack7") != null) && (GameObject.Find("EnemyPack7").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[6]  )
		{
			
			print("Point 7:");
			
			fireButton.SetActive(false);
			isMovingEnemy[6] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint7"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint7");
		}
		
		
		if((GameObject.Find("EnemyPack8") != null) && (GameObject.Find("EnemyPack8").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[7]  )
		{
			print("Point 8:");
			
			fireButton.SetActive(false);
			isMovingEnemy[7] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint8"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint8");
		}
		
		if((GameObject.Find("EnemyPack9") != null) && (GameObject.Find("EnemyPack9").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[8]  )
		{
			print("Point 9:");
			
			fireButton.SetActive(false);
			isMovingEnemy[8] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint9"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint9");
		}
		
		if((GameObject.Find("EnemyPack10") != null) && (GameObject.Find("EnemyPack10").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[9]  )
		  {
			print("Point 10:");
			
			fireButton.SetActive(false);
			isMovingEnemy[9] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint10"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint10");
		  }
		
		if((GameObject.Find("EnemyPack11") != null) && (GameObject.Find("EnemyPack11").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[10]  )
		{
			print("Point 11:");
			
			fireButton.SetActive(false);
			isMovingEnemy[10] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint11"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint11");
		}
		
		if((GameObject.Find("EnemyPack12") != null) && (GameObject.Find("EnemyPack12").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[11] )
		{
			print("Point 12:");
			
			fireButton.SetActive(false);
			isMovingEnemy[11] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint12"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint12");
		}
		
		if((GameObject.Find("EnemyPack13") != null) && (GameObject.Find("EnemyPack13").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[12]  )
		{
			print("Point 13:");
			
			fireButton.SetActive(false);
			isMovingEnemy[12] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint13"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint13");
		}
		
		if((GameObject.Find("EnemyPack14") != null) && (GameObject.Find("EnemyPack14").GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)  && !isMovingEnemy[13]  )
		{
			print("Point 14:");
			fireButton.SetActive(false);
			isMovingEnemy[13] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint14"].layer = 5;
		    GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint14");
		}
		
		if((GameObject.Find("EnemyPack15") != null) && (GameObject.Find("EnemyPack15").GetComponentsInChildren(typeof(CapsuleCollider)).Length== 0)  && !isMovingEnemy[14]  )
		{
			print("Point 15:");
			
			fireButton.SetActive(false);
			isMovingEnemy[14] = true;
			PlayerAutoMove.isPlayerMoveActive = true;
			
			GameObject.Find("Player").GetComponent<Animation>()["Waypoint15"].layer = 5;
			GameObject.Find("Player").GetComponent<Animation>().CrossFade("Waypoint15");
		}
		
	}
	
	
	
	void OnGUI ()
	{
		// Font sizes follow screen height on every call. At 720 pixels, integer division gives 25,
		// 21 and 27.
		guiSkin.customStyles[4].fontSize = Screen.height / 28;
		guiSkin.customStyles[5].fontSize = Screen.height / 33;
		guiSkin.customStyles[1].fontSize = Screen.height / 26;
		
		// This cue fires only on a frame where maxHealth lies above 80 and at most 82. A drop that
		// jumps past that band skips it.
		if(maxHealth > 80 && maxHealth <= 82 && !isHealthFallStart)
		{
			// Start clears these latches, so each run plays each cue once.
			isHealthFallStart = true;
			GetComponent<AudioSource>().PlayOneShot(breath1Sound, 5);
		}
		if(maxHealth <=40 && !isHealthEnd)
		{
			isHealthEnd = true;
			GetComponent<AudioSource>().PlayOneShot(breath2Sound, 5);
		}
	
		// The game-over block runs on every GUI event while health is at or below zero, so its
		// panel, mute and camera tilt are reapplied each time.
		if(maxHealth <=0)
		{

			if(!ShowAds)
			{
				ShowAds = true;
				AdsManager.ShowBannerTC();
				AdsManager.ShowAd();
			}

			AudioListener.volume =0;
			// Setting the camera root's pitch to 60 degrees on every call keeps the view tipped
			// over while the panel shows.
			int reclineAngle = 60;
			Vector3 cameraRoot= GameObject.Find("MainCameraRoot").transform.eulerAngles;
		
			cameraRoot  .x = reclineAngle;
			GameObject.Find("MainCameraRoot").transform.eulerAngles = cameraRoot;
		
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.5f),overBgTexture);
			// The labels read the static kill and XP totals, placed at 30% of screen width with
			// their values at 60%.
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.52f,Screen.width*0.1f,Screen.height*0.1f),"XP Earned",guiSkin.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.46f,Screen.width*0.1f,Screen.height*0.1f),"Zombies killed",guiSkin.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.52f,Screen.width*0.1f,Screen.height*0.1f),NUMBER_OF_XP_POINT_EARNED.ToString(),guiSkin.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.6f,Screen.height*0.46f,Screen.width*0.1f,Screen.height*0.1f),NUMBER_OF_ENEMY_KILL.ToString(),guiSkin.customStyles[5]);
		
			// Menu loads scene 0 and restores health only, leaving the kill count as it is.
			if(GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.6f,Screen.width*0.11f,Screen.height*0.11f),"",menuGameTexture))
			{
				Application.LoadLevel(0);
				maxHealth = 100;
			}
		
			// Restart also zeroes the kill count and the ads latch and hides the banner. XP earned
			// is not reset here.
			if(GUI.Button(new Rect(Screen.width*0.625f,Screen.height*0.6f,Screen.width*0.11f,Screen.height*0.11f),"",restartGameTexture))
			{
				Application.LoadLevel(Application.loadedLevel);
				maxHealth = 100;
				NUMBER_OF_ENEMY_KILL =0;
				ShowAds = false;
				AdsManager.HideBannerTC();
			}
		
		}
	
		// Pause panel. Its menu and restart buttons use the same rectangles as the game-over ones.
		if(isPause)
		{
			AudioListener.volume =0;
			if(!ShowAds)
			{
				ShowAds = true;
				AdsManager.ShowBannerTC();
				AdsManager.ShowAd();
			}
		
		
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.5f),pauseBgTexture);
			guiSkin.customStyles[2].fontSize = Screen.height/5;
			if(GUI.Button(new Rect(Screen.width*0.27f,Screen.height*0.6f,Screen.width*0.11f,Screen.height*0.11f),"",menuGameTexture))
			{
				Application.LoadLevel(0);
				maxHealth = 100;
			}
		
			if(GUI.Button(new Rect(Screen.width*0.625f,Screen.height*0.6f,Screen.width*0.11f,Screen.height*0.11f),"",restartGameTexture))
			{
				GameObject.Find("BreathAnim").SetActive(false);
			    Application.LoadLevel(Application.loadedLevel);
			
				maxHealth = 100;
				NUMBER_OF_ENEMY_KILL =0;
				AdsManager.HideBannerTC();
				ShowAds = false;
			}
		
			// Resume only clears the flags and the banner. Volume comes back on the next GUI call
			// through the else branch, which reapplies the sound preference.
			if(GUI.Button(new Rect(Screen.width*0.41f,Screen.height*0.45f,Screen.width*0.18f,Screen.height*0.11f),"",resumeGameTexture))
			{
				isPause = false;
				AdsManager.HideBannerTC();
				ShowAds = false;
			}	
		}
		else
		{
			// The listener volume is set from the preference on every call, which undoes the pause
			// mute as soon as the panel closes.
			if(!isPause && maxHealth > 0)
			{
				string isSoundOn = PlayerPrefs.GetString("SoundOn");
				if(isSoundOn =="True")
					AudioListener.volume = 1f;
				else
					AudioListener.volume = 0;
		
				// During a scripted walk, the pause button and ammo readout are hidden.
				if(!PlayerAutoMove.isPlayerMoveActive)
				{
				if(GUI.Button(new Rect(Screen.width*0.94f,Screen.height*0.01f,Screen.height*0.1f,Screen.height*0.1f),"",pauseTexture))
					isPause =true;
		
				GUI.DrawTexture(new Rect(Screen.width*0.88f,Screen.height*0.93f,Screen.width*0.11f,Screen.height*0.08f),bulletCounterTexture);
				// Ammo reads as bullets left over magazines, for example 12/3.
				GUI.Label(new Rect(Screen.width*0.92f,Screen.height*0.95f,Screen.width*0.1f,Screen.height*0.1f),weaponScript.bulletsLeft.ToString()+"/"+ weaponScript.magazines.ToString(),guiSkin.customStyles[1]);
				}
				// Bar width is health as a fraction of 100, times the frame width, divided by
				// 1.23. At 720 pixels and health 50: 0.5 × 239 / 1.23 ≈ 97.2, drawn 5 pixels wider
				// at about 102.
				float healthBarWidth;
				if(maxHealth == 100)
				{
					currentHealth = maxHealth;
					healthBarWidth = (currentHealth /100)* btnHealthWidth/1.23f;
				}
				else
				{
					currentHealth = maxHealth;
					healthBarWidth = (currentHealth /100)* btnHealthWidth/1.23f;
				}
				GUI.DrawTexture( new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight+2), healthBGTexture); 
				// The fill sits inside the frame at x = 5.9% of screen height and y = btnHealthY ×
				// 2.8, for example 42.5 and 39.2 at 720 pixels.
				GUI.DrawTexture( new Rect((Screen.height*0.059f), btnHealthY+(btnHealthY*1.8f), healthBarWidth+5, btnHealthHeight - (btnHealthHeight*1.6f)), healthFGTexture);
			}
		}
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so 0 to 3 pick one of the four calm
	/// clips with equal odds.
	/// </summary>
	void CharmingSound()
	{
		int random = Random.Range(0,4);
		
		if(random == 0)
			GetComponent<AudioSource>().PlayOneShot(birdSound, charmSoundFactor);
		else if(random == 1)
			GetComponent<AudioSource>().PlayOneShot(windStretSound, charmSoundFactor);
		else if(random == 2)
			GetComponent<AudioSource>().PlayOneShot(crowSound, charmSoundFactor);
		else if(random == 3)
			GetComponent<AudioSource>().PlayOneShot(wolfSound, charmSoundFactor);
	}
	
	/// <summary>
	/// Seven clips, indices 0 to 6, each equally likely on every 8-second tick at full scale.
	/// </summary>
	void MixedSound()
	{
		int random = Random.Range(0,7);
		
		if(random == 0)
			GetComponent<AudioSource>().PlayOneShot(longWolfSound, mixedSoundFactor);
		else if(random == 1)
			GetComponent<AudioSource>().PlayOneShot(dog4Sound, mixedSoundFactor);
		else if(random == 2)
			GetComponent<AudioSource>().PlayOneShot(woldfHowlSound, mixedSoundFactor);
		else if(random == 3)
			GetComponent<AudioSource>().PlayOneShot(windStartSound, mixedSoundFactor);
		else if(random == 4)
			GetComponent<AudioSource>().PlayOneShot(templeWindSound, mixedSoundFactor);
		else if(random == 5)
			GetComponent<AudioSource>().PlayOneShot(dog5Sound, mixedSoundFactor);
		else if(random == 6)
			GetComponent<AudioSource>().PlayOneShot(winderShortSound, mixedSoundFactor);
	}
	
	/// <summary>
	/// One of three horror clips on each 31-second tick, at twice the source volume.
	/// </summary>
	void HorrerSound()
	{
		int random = Random.Range(0,3);
		
		if(random == 0)
			GetComponent<AudioSource>().PlayOneShot(zombieHorrerSound, horrerSoundFactor);
		else if(random == 1)
			GetComponent<AudioSource>().PlayOneShot(nightInsectSound, horrerSoundFactor);
		else if(random == 2)
			GetComponent<AudioSource>().PlayOneShot(nightmareSewerSound, horrerSoundFactor);
	}
}
