// Stands in for the Unity engine's Application: the data folder that the engine gives a player.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// The folder persistentData under the program's own output folder, created once read.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(AppContext.BaseDirectory, "persistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}
