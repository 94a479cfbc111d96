/*
 * Turns the object -25 degrees about z on each H press; after four turns it swings back.
 */
using UnityEngine;

[System.Serializable]
public partial class Rotate1 : MonoBehaviour {
	int turns;
	
	void Update () {
		if (turns<4){
			if(Input.GetKeyDown(KeyCode.H)){
				transform.Rotate(0,0,-25);
				turns++;
			}
	}
		else{
			turns=0;
			// Four -25 turns add up to -100, so this restores the starting angle.
			transform.Rotate(0,0,100);
		}
}

	
	
	void Main () {
		
	}
	
}
