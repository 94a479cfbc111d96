using UnityEngine;

[System.Serializable]
public partial class lightintensity : MonoBehaviour {
	int S;
	
	void Update () {
		if(S==0){
			light.intensity = 0;
			
		}
		if(Input.GetKeyDown(KeyCode.F)){
			S++;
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
