/*
 * Counts F presses: presses 1 to 5 make the light green, 6 to 11 make it red, and press 12 makes
 * it green and restarts the count.
 */
using UnityEngine;

[System.Serializable]
public partial class lightcolor : MonoBehaviour {
	int step;
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.F)){
			step++;
		if(step<6)
			light.color = Color.green;
		if(5<step)
			light.color = Color.red;
		if(step==12){
			light.color = Color.green;
			step=0;
		}
		}
	}
	
	
	
	void Main () {
		
	}
	
}
