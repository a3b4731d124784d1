/*
 * Supplies the M_mission table and a lookup by id. Get parses the downloaded JSON once into
 * UpdateTable and returns it while it has a non-null first row and IsLocalDebug is false.
 * Otherwise it loads the Resources asset named after this class and keeps it in Instance. Clearing
 * Instance when the download wins makes a later fallback reload the asset.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_mission : DummyParameterBase
{
	static ParameterM_mission Instance;							// インスタンスへの参照
	protected static M_mission[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_mission[] Table = new M_mission[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_mission");
		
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
			// A header-only array gives an empty table, which Get treats like no download and
			// answers from the asset.
			UpdateTable = new M_mission[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_mission(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_mission[1];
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
	public static M_mission[] Get()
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
			string path = GetAssetsPath() + typeof(ParameterM_mission).Name;
			Instance = Resources.Load<ParameterM_mission>(path);			
		}
		
		return Instance.Table;
	}

    /// <summary>
    /// A linear search that returns the first row whose id equals the argument by ordinal string
    /// comparison, or null if no row matches.
    /// </summary>
    public static M_mission Get(string id)
    {
        M_mission[] table = ParameterM_mission.Get();
        for (int cnt = 0; cnt < table.Length; ++cnt)
        {
            if (table[cnt].id == id)
            {
                return table[cnt];
            }
        }
        return null;
    }
}
