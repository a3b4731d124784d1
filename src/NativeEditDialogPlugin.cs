/*
 * Forwards to a static Java dialog method, passing the current activity, then msg ahead of
 * objectName and functionName.
 */
using UnityEngine;

public class NativeEditDialogPlugin
{
	public static void ShowEditDialog(string objectName, string functionName, string msg)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.soltazo.alertdialogplugin.AlertDialogPlugin");

		jc.CallStatic("showDialog", NativePlugin.GetActivity(), msg, objectName, functionName);
	}
}
