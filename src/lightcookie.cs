/*
 * Each H press moves the light's cookie to the next texture in the order newCookie1, newCookie2,
 * newCookie3, newCookie, and the order then repeats.
 */
using UnityEngine;

[System.Serializable]
public partial class lightcookie : MonoBehaviour {
	int step;
	public Texture newCookie, newCookie1, newCookie2, newCookie3;
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.H)){
			step++;
			if(step==1)
				light.cookie = newCookie1;
			if(step==2)
				light.cookie = newCookie2;
			if(step==3)
				light.cookie = newCookie3;
			// On the fourth press step returns to 0, so the next press picks newCookie1 again.
			if(step==4)
			{
				light.cookie = newCookie;
				step=0;
			}
			if(step==0)
				light.cookie = newCookie;
		}
	}
	
	void Main () {
		
	}
	
}
