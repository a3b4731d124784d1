// Does the part of the game's scripts: stores a folder of downloaded tables, merges them, reads
// every table, then makes the three Android plugin calls.
using System;
using System.IO;

static class Program
{
	static int Main(string[] args)
	{
		// The program needs exactly one argument, and it must be an existing folder; otherwise it
		// prints the usage line to standard error and returns exit code 1.
		if (args.Length != 1 || !Directory.Exists(args[0]))
		{
			Console.Error.WriteLine("usage: Example <folder of downloaded tables>");
			return 1;
		}

		// Deleting the old update folder first keeps tables from an earlier run out of this merge.
		// The folder is then recreated empty.
		if (ParameterUpdateManager.IsExistsUpdateDirectory())
		{
			ParameterUpdateManager.DeleteUpdateDirectory();
		}
		ParameterUpdateManager.CreateUpdateDirectory();
		// Each file is stored under its bare file name, so a file named M_level feeds
		// ParameterM_level, as the tests store it.
		foreach (string file in Directory.GetFiles(args[0]))
		{
			ParameterUpdateManager.SaveLocalTable(Path.GetFileName(file), File.ReadAllText(file));
		}
		// SaveAll merges every stored table, and its true or false result is printed as is.
		Console.WriteLine("SaveAll: " + ParameterUpdateManager.SaveAll());

		// These reads come after SaveAll, so each count reflects the freshly merged tables.
		Console.WriteLine("M_heroine: " + ParameterM_heroine.Get().Length);
		Console.WriteLine("M_heroine_level: " + ParameterM_heroine_level.Get().Length);
		Console.WriteLine("M_level: " + ParameterM_level.Get().Length);
		Console.WriteLine("M_mission: " + ParameterM_mission.Get().Length);
		Console.WriteLine("M_mission_bingo: " + ParameterM_mission_bingo.Get().Length);
		Console.WriteLine("M_mission_bingo_sheet: " + ParameterM_mission_bingo_sheet.Get().Length);
		Console.WriteLine("M_mission_type: " + ParameterM_mission_type.Get().Length);
		Console.WriteLine("M_panel: " + ParameterM_panel.Get().Length);
		Console.WriteLine("M_skill_level: " + ParameterM_skill_level.Get().Length);

		NativeAlarmNotifyPlugin.StartAlarmNotify("Title", "Body", 60, "com.example.app");
		NativeAlarmNotifyPlugin.ClearNotify();
		NativeEditDialogPlugin.ShowEditDialog("Canvas", "OnEdit", "Your name?");
		return 0;
	}
}
