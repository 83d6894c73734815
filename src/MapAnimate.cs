/*
 * Draws a pannable level map with level buttons, plus a fixed header holding a back button and an
 * XP bar. OnGUI both draws the map and reads touches, and each drag changes xPos and yPos, which
 * offset the map group on later draws. The level-2 and back buttons remove the "Audio Camera"
 * object before switching scenes.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MapAnimate : MonoBehaviour {

	public GUISkin guiSkin;
	public Texture mapTexture;
	public Texture homeTexture;
	public Texture headorTexture;
	public Texture level1Texture;
	public Texture level2Texture;
	public Texture level3lTexture;
	public Texture level4lTexture;
	public Texture level5lTexture;
	public Texture level6lTexture;
	public Texture backTexture;
	public Texture xpFGTexture;
	public Texture xpBGTexture;
	public static float xpPoint;
	public MapAnimate mapAnimate;
	private float xPos;
	private float yPos;
	private int xLerpPos;
	private int yLerpPos;
	private double counterDead = 1000050006;

	/// <summary>
	/// Shows the handheld activity indicator, waits one second, then loads scene index 3.
	/// </summary>
	public IEnumerator Load () {

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);

		Handheld.StartActivityIndicator();

		yield return new WaitForSeconds(1);

		StopCoroutine("Load");

		Application.LoadLevel(3);
	}

    public void OnGUI ()
	{
		// Integer division scales text with screen height, e.g. 720 / 35 gives size 20 for style
		// 1.
		guiSkin.customStyles[1].fontSize =  Screen.height / 35;
		guiSkin.customStyles [2].fontSize = Screen.height/55;
		guiSkin.customStyles [3].fontSize = Screen.height/25;
		// The group is offset by xPos and minus yPos, so panning moves everything drawn inside it,
		// and content past the group's 1.6 × 1.3 screen size is clipped.
		GUI.BeginGroup(new Rect (xPos, -yPos, Screen.width+Screen.width*0.6f, Screen.height+Screen.height*0.3f));
		GUI.DrawTexture (new Rect (0,0, Screen.width + Screen.width * 0.7f, Screen.height + Screen.height * 0.4f), mapTexture);
		// Drops by 10 on every OnGUI call, and OnGUI runs once per GUI event, so it can drop more
		// than 10 in one frame.
		counterDead-=10;
		GUI.Label (new Rect ((Screen.height*0.01f), (Screen.height*0.2f), (Screen.width*1), (Screen.height*1)), counterDead.ToString (), guiSkin.customStyles [2]);
		GUI.Button (new Rect ((Screen.width * 0.2f), (Screen.height * 0.2f), (Screen.width*0.2f), (Screen.height*0.2f)), level1Texture,guiSkin.customStyles[0]);
		if (GUI.Button (new Rect ((Screen.width * 0.6f), (Screen.height * 0.45f), (Screen.width*0.2f), (Screen.height*0.2f)), level2Texture,guiSkin.customStyles[0])) {
			GUI.DrawTexture (new Rect ((Screen.width * 0.6f), (Screen.height * 0.45f), (Screen.width*0.23f), (Screen.height*0.23f)), level2Texture);
		
			// Removes the shared audio object, if present, before scene 3 loads.
			if(GameObject.Find("Audio Camera")!=null)
				Destroy(GameObject.Find("Audio Camera"));
			
			Invoke("MapScriptDisable",2);
			Application.LoadLevel(3);
		}
		GUI.Button (new Rect ((Screen.width * 0.4f), (Screen.height * 0.8f), (Screen.width*0.2f), (Screen.height*0.2f)), homeTexture,guiSkin.customStyles[0]);
		GUI.Button (new Rect ((Screen.width * 0.9f), (Screen.height * 0.6f), (Screen.width*0.2f), (Screen.height*0.2f)), level3lTexture,guiSkin.customStyles[0]);
		GUI.Button (new Rect ((Screen.width * 0.7f), (Screen.height * 0.25f), (Screen.width*0.2f), (Screen.height*0.2f)), level4lTexture,guiSkin.customStyles[0]);
		GUI.Button (new Rect ((Screen.width * 1.22f), (Screen.height * 0.41f), (Screen.width*0.2f), (Screen.height*0.2f)), level5lTexture,guiSkin.customStyles[0]);
		GUI.Button (new Rect ((Screen.width * 1.05f), (Screen.height * 0.35f), (Screen.width*0.2f), (Screen.height*0.2f)), level6lTexture,guiSkin.customStyles[0]);
		GUI.EndGroup ();
		// Drawn after EndGroup, so the header, back button and XP bar stay fixed while the map
		// pans.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height * 0.12f), headorTexture);

		if (GUI.Button (new Rect ((Screen.width*0.01f), (Screen.height*0.035f), (Screen.width * 0.1f), (Screen.height*0.1f)),backTexture ,guiSkin.customStyles [0])) {
			if(GameObject.Find("Audio Camera")!=null)
				Destroy(GameObject.Find("Audio Camera"));
			Application.LoadLevel(1);
		}
		GUI.Label(new Rect((Screen.width*0.75f), (Screen.height*0.04f), (Screen.width*1), (Screen.height*1)), "XP", guiSkin.customStyles[3]);
		GUI.DrawTexture (new Rect ((Screen.width*0.8f), (Screen.height*0.033f), (Screen.width*0.15f), (Screen.height*0.05f)),xpBGTexture);
		// Fill width is xpPoint times screen width, e.g. 0.1 on a 1000-pixel screen gives 100
		// pixels, against a 150-pixel background.
		GUI.DrawTexture (new Rect ((Screen.width*0.807f), (Screen.height*0.046f), (Screen.width*xpPoint),( Screen.height*0.025f)),xpFGTexture);
		
		// Read in the Repaint pass alone, which comes once per frame, so each drag is added once.
		if (Input.touchCount > 0 && Event.current.type == EventType.Repaint) {
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved) {
				print("xPos"+xPos+"yPos"+yPos);
				xPos+=touch.deltaPosition.x;
				// Touch y grows upward while GUI y grows downward, which is why the group uses
				// -yPos: a 30-pixel upward drag raises yPos by 30 and moves the map 30 pixels up.
				yPos+=touch.deltaPosition.y;
				xLerpPos = (int)xPos;
				yLerpPos = (int)yPos;
				// The clamp runs after the delta is added, keeping xPos in -520..13 and yPos in
				// -10..250, while xLerpPos and yLerpPos keep the truncated values from before the
				// clamp.
				if(xPos<=-520) xPos=-520;
				if(xPos>=13) xPos=13;
				if(yPos<=-10) yPos=-10;
				if(yPos>=250) yPos=250;
			}
		}
	}

	public void MapScriptDisable()
	{
		mapAnimate.enabled = false;
	}
}
