using UnityEngine;

public class UpsightInitializer : MonoBehaviour
{
	public string androidAppToken = "YOUR_ANDROID_APP_TOKEN";
	public string androidAppSecret = "YOUR_ANDROID_APP_SECRET";
	public string iosAppToken = "YOUR_IOS_APP_TOKEN";
	public string iosAppSecret = "YOUR_IOS_APP_SECRET";

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start()
	{
		//initialize the Upsight Unity plugin
		#if UNITY_IOS
		Upsight.init(iosAppToken, iosAppSecret);
		#elif UNITY_ANDROID
		Upsight.init(androidAppToken, androidAppSecret);
		#else
		Upsight.init(iosAppToken, iosAppSecret);
		#endif
		
		//let Upsight know that your app is opened
		Upsight.requestAppOpen();
		//send a content request to display an in-app notification placement if there is one available
		Upsight.sendContentRequest("app_launch");
	}
	/// <summary>
	/// Sent to all game objects when the player pauses.
	/// </summary>
	/// <param name="paused">If set to <c>true</c> the player is paused.</param>
	void OnApplicationPause(bool paused){
		if(!paused){
			Upsight.requestAppOpen();
		}
	}
}
