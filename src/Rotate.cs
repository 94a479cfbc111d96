/*
 * Rotates the object 30 degrees about its own z axis on each F press.
 */
using UnityEngine;

[System.Serializable]
public partial class Rotate : MonoBehaviour {
	public float speed;
	
	public Rotate () {
	speed =1;
	}
	
	void Update () {
			if (Input.GetKeyDown(KeyCode.F)){
			transform.Rotate(0,0,30);
		}
	}
	
	
	void Main () {
		
	}
	
}
