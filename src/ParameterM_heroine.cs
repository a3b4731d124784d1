/*
 * Supplies the M_heroine table, preferring rows parsed from downloaded JSON and falling back to a
 * ScriptableObject asset under Resources. Get fills the static UpdateTable through LoadUpdateTable
 * on first use. It returns that table while its first row is non-null and IsLocalDebug is off, and
 * otherwise loads the asset and caches it in Instance. ReleaseUpdateTable clears the parsed rows
 * so the next Get parses again.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_heroine : DummyParameterBase
{
	static ParameterM_heroine Instance;							// インスタンスへの参照
	protected static M_heroine[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_heroine[] Table = new M_heroine[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_heroine");
		
		// A missing or JSON-null object stores a one-slot array holding null, so UpdateTable stays
		// non-null, parsing is not retried on every Get, and Get falls back to the asset.
		if (jdObj != null && jdObj.IsTypeNull() == false)
		{
			// 初めの値はキーを格納しているだけ何もしない
			JsonData jdKey = jdObj[0];
			
			
			Dictionary<string, int> key = new Dictionary<string, int>(jdKey.Count);
			for (int i = 0; i < jdKey.Count; i++)
			{
				key.Add(jdKey[i].ToString(), i);
			}
			
			// それ以降のデータを格納していく
			// Only the header row gives tableCount 0, and an empty array gives -1, which throws
			// when the array is allocated.
			int tableCount = jdObj.Count - 1;
			UpdateTable = new M_heroine[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_heroine(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_heroine[1];
			UpdateTable[0] = null;
		}
	}
	
	/// <summary>
	/// テーブル情報を解放する.
	/// </summary>
	public static void ReleaseUpdateTable()
	{
		// ダウンロードしてきてあるテーブルをリリースして、常に最新のデータとする
		UpdateTable = null;
	}

	/// <summary>
	/// カテゴリテーブルを取得
	/// </summary>
	/// <returns></returns>
	public static M_heroine[] Get()
	{
		// ダウンロードしてきてあるデータが存在しているならロード
		if (UpdateTable == null)
		{
			LoadUpdateTable();
		}

		// ダウンロードしてきた値を常に優先する
		if (UpdateTable != null && UpdateTable.Length > 0 && UpdateTable[0] != null && !DummyParameterBase.IsLocalDebug)
		{
			Instance = null;
			return UpdateTable;
		}

		//-------------------------------------------------------------------------------
		// ローカルにあるAssetデータをLoadする
		// シングルトンパターンによる単一インスタンス化処理
		if (Instance == null)
		{
			string path = GetAssetsPath() + typeof(ParameterM_heroine).Name;
			Instance = Resources.Load<ParameterM_heroine>(path);			
		}
		
		return Instance.Table;
	}
}
