/*
 * Shows a full-screen splash image with a "Loading..." label and a progress bar whose filled part
 * grows with elapsed time, then loads the scene at build index 1. Start runs as a coroutine that
 * waits delayTime seconds before switching scenes, while OnGUI redraws the whole screen on every
 * GUI event without depending on Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimatedSplash: MonoBehaviour
{
    public   Texture2D emptyProgressBar;
    public   Texture2D fullProgressBar;
    public   Texture2D splahTexture;
    public   float delayTime=5;
    int totalProgressLength;
    private  float progressNumber;

    public GUISkin guiSkin;

    public virtual IEnumerator Start()
    {
        totalProgressLength = (int)(Screen.width*0.8f);
        yield return new WaitForSeconds(delayTime);
        Application.LoadLevel(1);
    }

    public virtual void OnGUI()
    {
        // Font size follows screen height with integer division, e.g. 1080 / 25 = 43; the skin
        // must have at least three custom styles.
        guiSkin.customStyles[2].fontSize = Screen.height/25;

        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splahTexture);
        GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.95f,Screen.width*0.1f,Screen.height*0.1f),"Loading...",guiSkin.customStyles[2]);
        GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.9f,Screen.width*0.8f,Screen.height*0.05f),emptyProgressBar);
        GUI.BeginGroup(new Rect(Screen.width*0.1f,Screen.height*0.9f,Screen.width*0.8f,Screen.height*0.05f));
        GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.9f,Screen.width*0.8f,Screen.height*0.05f),fullProgressBar);
        // The clip width grows as Screen.width * Time.time * 0.08. At width 1000, the clip is 400
        // px wide after 5 s, which is half of the 800 px bar, and 800 px after 10 s.
        GUI.BeginGroup(new Rect(0,0, Screen.width* Time.time*0.08f, Screen.height*0.05f));
        GUI.DrawTexture(new Rect(0,0,Screen.width*0.8f,Screen.height*0.05f),fullProgressBar);
        GUI.EndGroup();
        GUI.EndGroup();
    }
}
