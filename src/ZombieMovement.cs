/*
 * Gives each zombie a random animation speed and turns it each frame, at up to 30 degrees per
 * second, toward the hero.
 */
using UnityEngine;

public class ZombieMovement : MonoBehaviour {
    void Start () {
        GetComponent<Animator>().speed = Random.Range(0.75f, 1.5f);
	}
	
	void Update () {
        Transform target = GameObject.Find("Hero").transform;
        Vector3 targetDir = Vector3.Exclude(Vector3.up, target.position - transform.position).normalized;
        transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(targetDir), 30 * Time.deltaTime);
	}
}
