/*
 * Supplies the M_level table and maps an experience value to its row. It takes the downloaded rows
 * when their first entry is non-null and IsLocalDebug is off, and otherwise the cached Resources
 * asset. ReleaseUpdateTable makes the next Get parse the downloaded JSON again.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_level : DummyParameterBase
{
	static ParameterM_level Instance;							// インスタンスへの参照
	protected static M_level[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_level[] Table = new M_level[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_level");
		
		// The first JSON element is a header of column names, and their positions become the key
		// map handed to each row constructor. The remaining elements are data rows, shifted down
		// by one.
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
			UpdateTable = new M_level[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_level(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_level[1];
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
	public static M_level[] Get()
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
			string path = GetAssetsPath() + typeof(ParameterM_level).Name;
			Instance = Resources.Load<ParameterM_level>(path);			
		}
		
		return Instance.Table;
	}

    /// <summary>
    /// Returns the first row, in table order, whose start_exp to end_exp range includes _exp at
    /// both ends, or null when none does. With ranges 0 to 99 and 100 to 199, an exp of 100 picks
    /// the second.
    /// </summary>
    public static M_level Get(int _exp)
    {
        List<M_level> m_level_list = new List<M_level>( Get() );

        foreach ( M_level m_level in m_level_list )
        {
            if ( int.Parse(m_level.start_exp) <= _exp && _exp <= int.Parse(m_level.end_exp) )
            {
                return m_level;
            }
        }

        return null;
    }
}
