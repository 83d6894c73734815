using UnityEngine;

/// <summary>
/// On the Player. GameController starts a waypoint walk when a pack is cleared; the walk ends when the
/// Player's waypoint clip has played, and the zombies wait while it is on.
/// </summary>
[System.Serializable]
public class PlayerAutoMove : MonoBehaviour
{
	public static bool isPlayerMoveActive;
	public static bool isRotationComplete;
	// The object that GameController hides for the walk.
	public GameObject fireButton;

	void Start ()
	{
		isPlayerMoveActive = false;
		isRotationComplete = true;
	}

	void Update ()
	{
		if (!isPlayerMoveActive)
			return;

		isRotationComplete = false;
		if (GetComponent<Animation>().isPlaying)
			return;

		isPlayerMoveActive = false;
		fireButton.SetActive(true);
		isRotationComplete = true;
	}

	// Sent upwards by ZombiesAI from the Player's collider.
	void PlayerDamage (float damage)
	{
		GameController.maxHealth -= damage;
	}
}
