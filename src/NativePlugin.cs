/*
 * Returns the current Android activity through UnityPlayer's static currentActivity field, for use
 * by other plugin calls.
 */
using UnityEngine;

public class NativePlugin
{
	public static AndroidJavaObject	GetActivity()
	{
		var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		return jc.GetStatic<AndroidJavaObject>("currentActivity");
	}
}
