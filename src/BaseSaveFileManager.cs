/*
 * BaseSaveFileManager.cs
 */
using UnityEngine;
using System;
using System.IO;

public class BaseSaveFileManager
{
	public static readonly string PATH = Application.persistentDataPath;

	protected BaseSaveFileManager()
	{
		Debug.Log("public BaseSaveFileManager()");
	}

	static BaseSaveFileManager()
	{
		Debug.Log("static BaseSaveFileManager()");
	}

	/// <summary>
	/// Overwrites the file at PATH, a slash and file with the whole text and returns true; any
	/// exception, such as a missing directory, is swallowed and gives false.
	/// </summary>
	protected static bool _Write(string file, string text)
	{
		/// 保存可能かどうか
		var result = true;

		try
		{
			using var sw = new StreamWriter(PATH + "/" + file, false);

			// 一気に書き出す
			sw.Write(text);
			sw.Flush();
			// ディスクに書き出し
			sw.Close();
		}
		catch (Exception)
		{
			result = false;
		}
		finally
		{
		}

		return (result);
	}

	protected static string _Read(string file)
	{
		var result = string.Empty;

		// Returns the empty string when the file does not exist; errors while reading an existing
		// file are not caught here.
		if (File.Exists(PATH + "/" + file))
		{
			var sr = new StreamReader(PATH + "/" + file);

			// ファイル終端まで一気に読み出す
			result += sr.ReadToEnd();

			sr.Close();
		}

		return (result);
	}
}
