/*
 * Thin wrappers that call static methods of an Android Java plugin class, passing the current
 * Unity activity from NativePlugin first; they only work in Android builds.
 */
using UnityEngine;

public class NativeAlarmNotifyPlugin
{
	public static void	StartAlarmNotify(string title, string content, int laterTime, string openPackage)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.soltazo.alarmnotifyplugin.AlarmNotifyPlugin");
		jc.CallStatic("StartAlarmNotify", NativePlugin.GetActivity(), title, content, laterTime, openPackage);
	}

	public static void	ClearNotify()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.soltazo.alarmnotifyplugin.AlarmNotifyPlugin");
		jc.CallStatic("ClearNotify", NativePlugin.GetActivity());
	}
}
