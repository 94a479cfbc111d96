/*
 * Spawns a random prefab from the "Zombies" pool every `time` seconds and places it `radio` units
 * behind the hero, at height zero, turned around the hero by up to 90 degrees either way and
 * facing it. Start must run first, because it finds the hero and the pool. Stop ends spawning for
 * good.
 */
using UnityEngine;
using PathologicalGames;

public class ZombieGenerator : MonoBehaviour {
    public float radio = 50f;
    public float time = 3f;
    public Transform[] zombieProtos;

    Transform hero;
    SpawnPool zombiesSpawnPool;

    float accum;
    bool stopped = false;

	void Start () {
        hero = GameObject.Find("Hero").transform;
        zombiesSpawnPool = PoolManager.Pools["Zombies"];
	}
	
	void Update () {
        if (!stopped)
        {
            accum += Time.deltaTime;

            if (accum > time)
            {
                // Subtracting keeps the overshoot, so with time 3 and accum 3.02 the next spawn
                // comes 2.98 seconds later.
                accum -= time;

                var i = Random.Range(0, zombieProtos.Length);
                Transform zombie = zombiesSpawnPool.Spawn(zombieProtos[i]);

                if (zombie)
                {
                    zombie.position = hero.transform.position - hero.transform.forward * radio;
                    zombie.position = new Vector3(
                        zombie.position.x,
                        0,
                        zombie.position.z);

                    // The range keeps spawns on the half circle behind the hero.
                    float angle = Random.Range(-90f, 90f);
                    zombie.RotateAround(hero.transform.position, Vector3.up, angle);
                    zombie.LookAt(hero.transform.position);
                }
            }
        }
	}

    public void Stop()
    {
        stopped = true;
        zombiesSpawnPool.DespawnAll();
    }
}
