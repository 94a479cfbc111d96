using UnityEngine;

[System.Serializable]
public partial class lightintensity : MonoBehaviour {
	int S;
	
	void Update () {
		if(S==0){
			light.intensity = 0;
			
		}
		if(Input.GetKeyDown(KeyCode.F)){
			// Truncation makes each press add exactly one: 0 to 1, 5 to 6.
			S= (int) (S+1.3f);
			if(S<6){
			light.intensity = S;
			}
		if(S==6){
			light.intensity = S;
			S=0;
		}
		}
	}
	
	
	void Main () {
		
	}
	
}
