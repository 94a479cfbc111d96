using UnityEngine;
using System.Collections;

[System.Serializable]
public class Animations : MonoBehaviour {
	
	void Update () {
		
		//We will check if the respective keys are being pressed and play the respective animations
		
		//Press the z key to play animation #1
		if (Input.GetKeyDown(KeyCode.Z)){
			animation.CrossFade("ArmatureAction");
		}
		
		//Press x key to play animation #2
		if (Input.GetKeyDown(KeyCode.X)){
			animation.CrossFade("ArmatureAction_001");
		}
		
		//Press the c key to play animation #3
		if (Input.GetKeyDown(KeyCode.C)){
			// After this cross-fade, Animation1 is queued to start only once every other playing
			// animation has completed.
			animation.CrossFade("ArmatureAction_002");
			
		//Queue another animation to play after the current one

			animation.PlayQueued("Animation1",QueueMode.CompleteOthers);
		}
	}
	
	
	void Main () {
      animation.Stop();
	}
	
}
