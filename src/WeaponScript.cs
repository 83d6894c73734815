using UnityEngine;

/// <summary>
/// The player's gun, on the main camera. FireButton posts "CheckFireSemi" each frame it is held; the
/// gun fires at most once per fireRate seconds and refills an empty magazine from the spare ones.
/// </summary>
[System.Serializable]
public class WeaponScript : MonoBehaviour
{
	public int bulletsPerMagazine = 30;
	public int bulletsLeft = 30;
	public int magazines = 5;
	// Four hits kill a 100-hitpoint zombie, as ZombiesDamage expects.
	public float damage = 30f;
	public float fireRate = 0.1f;
	float nextFireTime;

	void Start ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "CheckFireSemi");
	}

	void CheckFireSemi ()
	{
		if (bulletsLeft == 0 || Time.time < nextFireTime)
			return;

		nextFireTime = Time.time + fireRate;
		bulletsLeft--;
		if (bulletsLeft == 0 && magazines > 0)
		{
			magazines--;
			bulletsLeft = bulletsPerMagazine;
		}

		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.TransformDirection(0, 0, 1), out hit))
			hit.collider.SendMessageUpwards("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
	}
}
