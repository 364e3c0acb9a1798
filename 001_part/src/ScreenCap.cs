using UnityEngine;

public class ScreenCap : MonoBehaviour
{
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Return))
				{
					// The saved counter makes names unique across sessions so earlier shots are
					// not overwritten; 5 renders at five times screen resolution.
					Application.CaptureScreenshot ("Screen"+PlayerPrefs.GetInt("Screen") + ".png",5);
					PlayerPrefs.SetInt ("Screen" ,PlayerPrefs.GetInt("Screen") +1 );
				}	
	
	}
}
