/*
 * Handles one zombie's sounds and death. Start plays a random walking sound from the "Sound" pool.
 * Damage acts only on the first hit. It counts the kill, puts blood at the first contact point and
 * plays a hit sound. It then hands the body to the Ragdoll component. Attack plays a random ending
 * sound.
 */
using UnityEngine;
using PathologicalGames;

[RequireComponent(typeof(Ragdoll))]
public class ZombieLogic : MonoBehaviour {
    public bool dead;
    public Transform head;
    public ParticleSystem bloodParticle;
    public AudioSource[] walkingSounds;
    public AudioSource[] hitSounds;
    public AudioSource[] endingSounds;

	void Start () 
    {
	    dead = false;

        if(walkingSounds.Length>0)
        {
            var i = Random.Range(0, walkingSounds.Length);
            PoolManager.Pools["Sound"].Spawn(walkingSounds[i], transform);
        }
    }

	void Update () 
    {
	}

    public void Damage(Collision collision)
    {
        // Later collisions on a dead zombie neither count again nor spawn more blood.
        if(!dead)
        {
            dead = true;
            GameManager.zombiesKilled++;
            
            ParticleSystem blood = PoolManager.Pools["Blood"].Spawn(bloodParticle, collision.contacts[0].point, Quaternion.LookRotation(collision.contacts[0].normal));
            // Parenting makes the blood move with the object that hit.
            blood.transform.parent = collision.collider.transform;

            if (hitSounds.Length > 0)
            {
                var i = Random.Range(0, hitSounds.Length);
                PoolManager.Pools["Sound"].Spawn(hitSounds[i], transform);
            }
            
            this.GetComponent<Ragdoll>().ActivateRagdoll();
        }
    }

    public void Attack()
    {
        if (endingSounds.Length > 0)
        {
            var i = Random.Range(0, endingSounds.Length);
            PoolManager.Pools["Sound"].Spawn(endingSounds[i], transform);
        }
    }
}
