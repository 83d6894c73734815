/*
 * Tracks a zombie's hit points. ApplyDamage subtracts incoming damage, and the hit that reaches
 * zero calls Replace. Replace plays the death clip on a higher layer and plays one of two death
 * sounds through a temporary AudioSource. It also schedules DieEnemy 0.9 s later, which destroys
 * the zombie and increments the global kill count.
 */
using UnityEngine;

[System.Serializable]
public class ZombiesDamage : MonoBehaviour {
    public  float hitPoints = 100f;
    public  Rigidbody deadReplacement;
    public  AnimationClip  DieAnim;
    public Transform model;

    //audio
    public AudioClip zombieDie1;
    public AudioClip zombieDie2;

    bool isZombieDie;



    public virtual void  Start (){
        model.GetComponent<Animation>()[DieAnim.name].wrapMode=WrapMode.Once;
      
    }

    //when get damage
    public virtual void ApplyDamage (float damage){
        // The positive guard makes Replace run once. From 100, two hits of 60 leave 40 and then
        // -20, which triggers Replace; a third hit is ignored.
        if (hitPoints   >   0)
        {
            hitPoints -= damage;
            if (hitPoints   <=  0){
                    Replace();	
            }
        }
    }

    //zombie replace
    public virtual void  Replace (){
        // Layer 2 ranks the die clip above the run, attack1 and walk clips, which are set to layer
        // 1 below.
        model.GetComponent<Animation>()[DieAnim.name].layer=2;
		
        if (!model.GetComponent<Animation>().IsPlaying("run") || !model.GetComponent<Animation>().IsPlaying("attack1") || !model.GetComponent<Animation>().IsPlaying("walk")){
            model.GetComponent<Animation>()["run"].layer=1;
            model.GetComponent<Animation>()["attack1"].layer=1;
            model.GetComponent<Animation>()["walk"].layer=1;
        }
        model.GetComponent<Animation>().Play(DieAnim.name);

        	Invoke("DieEnemy",0.9f);

        if(!isZombieDie)
        {
            isZombieDie = true;

            int rand=Random.Range(0,2);
            if (rand == 0) 
                PlayAudioClip(zombieDie1,transform.position,0.7f);
            else
                PlayAudioClip(zombieDie2,transform.position,0.7f);
        }
    }

    public virtual void  DieEnemy (){
        Destroy(gameObject);
        GameController.NUMBER_OF_ENEMY_KILL += 1;

        // Destroy is deferred to the end of the frame, so these lines still run.
        isZombieDie = false;
    }


    // audio
    public virtual void  PlayAudioClip ( AudioClip clip ,   Vector3 position ,   float   volume){
        // A separate object keeps the sound playing after the zombie is destroyed; it removes
        // itself after clip.length seconds.
        var audioPlayObject =  new GameObject ("Stone Door");
        audioPlayObject.transform.position = position ;
        AudioSource audioSource = audioPlayObject.AddComponent ( typeof (AudioSource )) as AudioSource;
        // The clip plays at full volume within 100 units of the position.
        audioSource.minDistance = 100;
        audioSource.clip = clip ;
        audioSource.volume = volume;
        audioSource.Play ();
        Destroy (audioPlayObject , clip.length);
    }
}
