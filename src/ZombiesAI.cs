/*
 * Drives one zombie that chases and attacks the player. Each Update first checks pause and death:
 * then it stops animation, freezes the Rigidbody and cancels pending sound invokes. When
 * PlayerAutoMove.isRotationComplete is set, it turns toward the player, moves forward through the
 * Rigidbody, and loops the move animation with a delayed footstep sound. Within attackDist it
 * stops and calls Attack, which plays the attack clip and may deal damage. The static
 * isZombieHitPlayer is shared by every zombie.
 */
using UnityEngine;

[System.Serializable]
public class ZombiesAI: MonoBehaviour
{
    public  float attackDist = 5;
    public  Transform player;
    public  AnimationClip moveAnim;
    public  AnimationClip attackAnim;
    public  AnimationClip idleAnim;

    //audio
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;

    public Transform model;
    Transform _me;
    float startSpeed;
    public int localSpeed = 9;

    bool isZombieHit;
    bool isZombieRun;
    [System.NonSerialized]
    public static bool isZombieHitPlayer;

    float damage = 0.5f;

    public virtual void  Start ()
    {
        // A GameObject named "Player" must exist, or Find returns null and .transform throws.
        player = GameObject.Find("Player").transform;
        startSpeed = localSpeed;
        if (!_me)
            _me = transform;

        // The model's Animation must contain the assigned clips.
        model.GetComponent<Animation>()[moveAnim.name].wrapMode=WrapMode.Loop;
        model.GetComponent<Animation>()[attackAnim.name].wrapMode=WrapMode.Once;
      
    }

    public virtual void  Update ()
    {
        if (GameController.maxHealth <=0 || GameController.isPause)
        {
            model.GetComponent<Animation>().Stop();
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

            CancelInvoke("ZombieRun");
            CancelInvoke("ZombieHitPlayer");
        }
        else
        {
            if (PlayerAutoMove.isRotationComplete)
            {
                if(!model.GetComponent<Animation>().IsPlaying("hit1") && !model.GetComponent<Animation>().IsPlaying("fallBack"))
                {
                    //zombie walk forwards
                    isZombieHitPlayer = false;
                    // The Slerp factor is deltaTime * 9, so at 60 fps about 15% of the remaining
                    // angle is turned each frame.
                    _me.rotation=Quaternion.Slerp(_me.rotation,Quaternion.LookRotation(player.position-_me.position),Time.deltaTime*9);
                    // Only yaw is kept, so the zombie stays upright even when the player is higher
                    // or lower.
                    _me.eulerAngles=new Vector3(0, _me.eulerAngles.y, 0);
                    // This is the forward direction scaled to localSpeed units per second in world
                    // space.
                    Vector3 velocity=_me.TransformDirection(0,0,localSpeed);
                    GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position+velocity*Time.deltaTime);

                    model.GetComponent<Animation>().Play(moveAnim.name);

                    // isZombieRun is set false only in Attack, so a footstep is scheduled once
                    // after start and once after each attack, not every frame.
                    if (!isZombieRun)
                    {
                        isZombieRun = true;
                        Invoke("ZombieRun", 0.1f);
                    }
                }

                if (Vector3.Distance(_me.position, player.position) <= attackDist)
                {
                    // startSpeed keeps the starting speed, so the else branch restores it when the
                    // player leaves range.
                    localSpeed = 0;
                    Attack();
                    GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                }
                else
                {
                    // Layer -1 keeps the attack clip below the move clip while out of range.
                    // Attack raises it to 1.
                    model.GetComponent<Animation>()[attackAnim.name].layer=-1;

					// startSpeed holds the int localSpeed as a float, so the cast restores the
					// exact value.
					localSpeed = (int)startSpeed;//zombie run to move 
                }
            }
        }
    }

    public virtual void  Attack ()
    {
        if (!model.GetComponent<Animation>().IsPlaying(attackAnim.name))
            model.GetComponent<Animation>()[attackAnim.name].layer=1;

       
        model.GetComponent<Animation>().Play(attackAnim.name);
     

        isZombieRun = false;

        Vector3 zombieHit=Camera.main.transform.position-transform.position;
        RaycastHit hit;
        // The integer Range excludes the upper bound, giving 0 to 4, so each in-range frame has a
        // 1 in 5 chance to hit.
        int newrand=Random.Range(0, 5);
        // The ray points from the zombie toward the main camera, and whatever collider it meets
        // first gets the damage message.
        if (Physics.Raycast(transform.position, zombieHit, out hit) && newrand == 0)
                
        {
            isZombieHitPlayer = true;
            // DontRequireReceiver means no error occurs when nothing up the hierarchy handles
            // PlayerDamage.
            hit.collider.SendMessageUpwards("PlayerDamage", damage, SendMessageOptions.DontRequireReceiver);
            Vector3 pt = hit.point - transform.position;
            // The reflected direction is used only for the debug drawing below.
            Vector3 rdir=Vector3.Reflect(pt, hit.normal);

            Debug.DrawLine(transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, rdir, Color.green);

            //zombie hit player
            if (!isZombieHit)
            {
                isZombieHit = true; //play this animation only one time
                Invoke("ZombieHitPlayer", 0.5f);
            }
        }
    }

    public virtual void  ZombieHitPlayer ()
    {
     
        // The result is 0 or 1, so each attack sound has an even chance, played at volume scale 2.
        int rand=Random.Range(0, 2);
        if (rand == 0) 
                GetComponent<AudioSource>().PlayOneShot(zombieAttack1,2);
        else
                GetComponent<AudioSource>().PlayOneShot(zombieAttack2,2);
        
       
    }

    public virtual void  ZombieRun()
    {
        GetComponent<AudioSource>().PlayOneShot(zombieFootStep,5);
    }
}
