using UnityEngine;

[System.Serializable]
public partial class lightcookie : MonoBehaviour {
	int S;
	public Texture newCookie, newCookie1, newCookie2, newCookie3;
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.H)){
			S++;
			// Presses one to three pick newCookie1 to newCookie3; the fourth restores newCookie.
			if(S==1)
				light.cookie = newCookie1;
			if(S==2)
				light.cookie = newCookie2;
			if(S==3)
				light.cookie = newCookie3;
			if(S==4)
			{
				light.cookie = newCookie;
				S=0;
			}
			if(S==0)
				light.cookie = newCookie;
		}
	}
	
	void Main () {
		
	}
	
}
