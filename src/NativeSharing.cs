/*
 * Shares the inspector-set message through IOSSocialManager when the mouse is released over this
 * object, and shows a native popup reporting whether a Facebook or Twitter post succeeded or
 * failed.
 */
using UnityEngine;

public class NativeSharing : MonoBehaviour {


	public string message;
	static string dynamicMessage;

	Rect originalPixelInset;


	void Awake() {
		
		// Facebook and Twitter events share one success handler and one failure handler.
		IOSSocialManager.instance.addEventListener("facebook_post_success", OnPostSuccess);
		IOSSocialManager.instance.addEventListener("twitter_post_success", OnPostSuccess);

		IOSSocialManager.instance.addEventListener("facebook_post_failed", OnPostFailed);
		IOSSocialManager.instance.addEventListener("twitter_post_failed", OnPostFailed);
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown() {
	}

	/// <summary>
	/// Sharing happens on release, not on press.
	/// </summary>
	void OnMouseUp() {
		ShareIt(message);
	}



	void ShareIt(string text) {
		print("Sharing it...");
		IOSSocialManager.instance.ShareMedia(text);

	}



	void OnPostFailed() {
		IOSNativePopUpManager.showMessage("Positng example", "Zensalio Post Failed :(");
	}

	void OnPostSuccess() {
		IOSNativePopUpManager.showMessage("Positng example", "Zensalio Post Success!");
	}
}
