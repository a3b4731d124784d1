/*
 * Supplies the M_mission_type table, choosing between rows parsed from downloaded JSON and a
 * ScriptableObject asset under Resources. The downloaded rows win when the first is non-null and
 * IsLocalDebug is false. Both sources are cached in statics, and ReleaseUpdateTable discards only
 * the downloaded one.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_mission_type : DummyParameterBase
{
	static ParameterM_mission_type Instance;							// インスタンスへの参照
	protected static M_mission_type[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_mission_type[] Table = new M_mission_type[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_mission_type");
		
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
			int tableCount = jdObj.Count - 1;
			// For example, a header plus three data rows gives Count 4 and tableCount 3, with data
			// read from JSON indices 1 to 3 into slots 0 to 2.
			UpdateTable = new M_mission_type[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_mission_type(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_mission_type[1];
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
	public static M_mission_type[] Get()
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
			// Resolves to parameter/ParameterM_mission_type, built from GetAssetsPath and this
			// class's name.
			string path = GetAssetsPath() + typeof(ParameterM_mission_type).Name;
			Instance = Resources.Load<ParameterM_mission_type>(path);			
		}
		
		return Instance.Table;
	}
}
