using System;
using System.IO;
using Xunit;

public class NativePluginTests
{
	/// <summary>
	/// Swaps Console.Out for a StringWriter while the call runs, then restores the real console in
	/// finally, so it is back even if the call throws. Trim drops the newline that Debug.Log's
	/// WriteLine adds.
	/// </summary>
	static string Output(Action call)
	{
		TextWriter stdout = Console.Out;
		var writer = new StringWriter();
		Console.SetOut(writer);
		try
		{
			call();
		}
		finally
		{
			Console.SetOut(stdout);
		}
		return writer.ToString().Trim();
	}

	/// <summary>
	/// The activity argument prints as this text because GetStatic names its object after the class
	/// and the field it reads.
	/// </summary>
	const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";

	[Fact]
	public void StartAlarmNotifyPassesActivityTitleContentTimeAndPackage()
	{
		Assert.Equal("com.soltazo.alarmnotifyplugin.AlarmNotifyPlugin.StartAlarmNotify(" + Activity + ", Title, Body, 60, com.example.app)",
			Output(() => NativeAlarmNotifyPlugin.StartAlarmNotify("Title", "Body", 60, "com.example.app")));
	}

	[Fact]
	public void ClearNotifyPassesActivity()
	{
		Assert.Equal("com.soltazo.alarmnotifyplugin.AlarmNotifyPlugin.ClearNotify(" + Activity + ")",
			Output(() => NativeAlarmNotifyPlugin.ClearNotify()));
	}

	[Fact]
	public void ShowEditDialogPassesMessageBeforeObjectAndFunction()
	{
		// The message comes first in the Java call, before the object and the function, although
		// ShowEditDialog takes it last.
		Assert.Equal("com.soltazo.alertdialogplugin.AlertDialogPlugin.showDialog(" + Activity + ", Your name?, Canvas, OnEdit)",
			Output(() => NativeEditDialogPlugin.ShowEditDialog("Canvas", "OnEdit", "Your name?")));
	}
}
