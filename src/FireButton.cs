/*
 * Runs an on-screen fire button. Update hit-tests each touch against rectFire, posts a
 * "CheckFireSemi" notification and plays the "Breath2" animation on the object named "BreathAnim".
 * OnGUI repeats the hit test, using the mouse in the macOS editor, and draws the button. istexFire
 * is cleared by a press and set again after one enlarged draw. Both methods do nothing while
 * paused or when health is zero or below.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class FireButton: MonoBehaviour{
	int touchCount;
	
	public Texture2D FireTexture;
	public Texture2D FireNot;
	bool istexFire = true;
	/// <summary>
	/// These are read once when the component is constructed, so later resolution changes don't
	/// move the button.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;
    Rect rectFire ;

	// Use this for initialization
	public virtual void  Start (){
		// The rectangle is in screen coordinates with the origin at the bottom left, as touch
		// positions are. At SH = 720 it starts 72 px up and is about 155.5 px square.
		rectFire = new Rect(SW - SH*0.237f, SH - SH*0.9f, SH*0.216f, SH*0.216f);

		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.x = Screen.width * 0.8f;
		inset.y = Screen.height*0.1f;
		inset.width = Screen.width*0.1f;
		inset.height = Screen.width*0.1f;
		GetComponent<GUITexture>().pixelInset = inset;
	}
	
	//fire semi
	public virtual void  Update (){
        if (GameController.isPause ||  GameController.maxHealth <= 0) return;

        for (int i = 0; i < Input.touchCount; i++) {
            Touch t = Input.GetTouch(i);
            if(rectFire.Contains(t.position) && Input.touchCount > 0){
                istexFire = false;

                NotificationCenter.DefaultCenter().PostNotification(this, "CheckFireSemi");


                GameObject.Find("BreathAnim").GetComponent<Animation>().Play("Breath2");
            }
        }
 	}

	public virtual void  OnGUI (){
        if (GameController.isPause || GameController.maxHealth <= 0) return;

		//test editor
		if (Application.platform == RuntimePlatform.OSXEditor){
			// In the editor the left mouse button stands in for a touch, and no notification is
			// posted.
			if (rectFire.Contains (Input.mousePosition) && Input.GetMouseButtonDown(0)){
			  	istexFire = false;
		  		GameObject.Find("BreathAnim").GetComponent<Animation>().Play("Breath2");
			}
		} else {
			for (int i = 0; i < Input.touchCount; i++) 
			{
				Touch t = Input.GetTouch(i);
				if(rectFire.Contains (t.position) && Input.touchCount > 0){
					istexFire = false;
					GameObject.Find("BreathAnim").GetComponent<Animation>().Play("Breath2");
				}
			}
		} 
		
		
		if(!istexFire){	

			istexFire = true;				
			// The pressed look is shifted 5 px up and left and drawn 0.02 * SH larger for one GUI
			// pass. istexFire is already reset, so the next pass draws the normal size unless
			// another touch arrives.
			GUI.DrawTexture(new Rect(SW - SH*0.237f-5, SH*0.7f-5, SH*0.236f, SH*0.236f), FireTexture);	
		} else {
			GUI.DrawTexture(new Rect(SW - SH*0.237f, SH*0.7f, SH*0.216f, SH*0.216f), FireTexture);	
		}	
	}
}
