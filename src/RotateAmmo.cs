/*
 * Spins the object about its vertical axis at 20 degrees per second while holding its x angle at
 * 270 and z at 0.
 */
using UnityEngine;
[System.Serializable]
public class RotateAmmo : MonoBehaviour {

	// Update is called once per frame
    public void Update () {
		Vector3 angles = transform.eulerAngles;
		angles.y = transform.eulerAngles.y + Time.deltaTime*20;
		transform.eulerAngles = angles;
		angles = transform.eulerAngles;
		angles.x = 270;
		transform.eulerAngles = angles;
		angles = transform.eulerAngles;
		angles.z = 0;
		transform.eulerAngles = angles;
	}
}
