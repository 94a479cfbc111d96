/*
 * Keeps the light at intensity 0 until F is pressed, then raises it by one per press up to 6
 * before starting over.
 */
using UnityEngine;

[System.Serializable]
public partial class lightintensity : MonoBehaviour {
	int step;
	
	void Update () {
		if(step==0){
			light.intensity = 0;
			
		}
		if(Input.GetKeyDown(KeyCode.F)){
			step++;
			if(step<6){
			light.intensity = step;
			}
		if(step==6){
			light.intensity = step;
			// With step back at 0, the check at the top sets intensity to 0 on the next frame.
			step=0;
		}
		}
	}
	
	
	void Main () {
		
	}
	
}
