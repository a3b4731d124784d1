/*
 * Supplies M_heroine_level rows with the same download-first, asset-fallback caching as the other
 * parameter tables, plus lookups by experience and by level. Both lookups go through Get, so they
 * see whichever source Get picks, and they parse string fields with int.Parse, which throws on
 * non-numeric text.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_heroine_level : DummyParameterBase
{
	static ParameterM_heroine_level Instance;							// インスタンスへの参照
	protected static M_heroine_level[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_heroine_level[] Table = new M_heroine_level[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_heroine_level");
		
		if (jdObj != null && jdObj.IsTypeNull() == false)
		{
			// 初めの値はキーを格納しているだけ何もしない
			JsonData jdKey = jdObj[0];
			
			
			// Each header name maps to its column index, and a repeated name makes Dictionary.Add
			// throw. A header plus two data rows gives Count 3 and tableCount 2, with the rows
			// read from JSON indices 1 and 2.
			Dictionary<string, int> key = new Dictionary<string, int>(jdKey.Count);
			for (int i = 0; i < jdKey.Count; i++)
			{
				key.Add(jdKey[i].ToString(), i);
			}
			
			// それ以降のデータを格納していく
			int tableCount = jdObj.Count - 1;
			UpdateTable = new M_heroine_level[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_heroine_level(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_heroine_level[1];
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
	public static M_heroine_level[] Get()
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
			string path = GetAssetsPath() + typeof(ParameterM_heroine_level).Name;
			Instance = Resources.Load<ParameterM_heroine_level>(path);			
		}
		
		return Instance.Table;
	}

    /// <summary>
    /// Walks the rows in table order, remembering the last one seen, and stops at the first whose
    /// end_exp is at least _exp. A value beyond every row therefore returns the last row, and an
    /// empty table returns null. With end_exp 100 and 250, _exp 150 gives the second row, and 300
    /// also gives the second.
    /// </summary>
    public static M_heroine_level Get(int _exp)
    { 
        List<M_heroine_level> m_character_level_list = new List<M_heroine_level>(Get ());
        M_heroine_level m_character_level = null;

        foreach ( M_heroine_level _m_character_level in m_character_level_list )
        {
            m_character_level = _m_character_level;
            if( _exp <= int.Parse( _m_character_level.end_exp ) )
            {
                break;
            }
        }

        return m_character_level;
    }

    /// <summary>
    /// Returns the first row whose level parses to _level, or null when none match.
    /// </summary>
    public static M_heroine_level GetByLevel(int _level)
    {
        M_heroine_level[] tables = Get();
        foreach(M_heroine_level table in tables)
        {
            if( _level == int.Parse( table.level ) ) 
            {
                return table;
            }
        }
        return null;
    }
}
