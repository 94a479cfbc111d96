using UnityEngine;

[System.Serializable]
public partial class lightcolor : MonoBehaviour {
	int S;
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.F)){
			S++;
		// Presses one to five give green, six to eleven red; twelve restarts.
		if(S<6)
			light.color = Color.green;
		if(5<S)
			light.color = Color.red;
		if(S==12){
			light.color = Color.green;
			S=0;
		}
		}
	}
	
	
	
	void Main () {
		
	}
	
}
