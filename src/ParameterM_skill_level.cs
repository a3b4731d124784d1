/*
 * Supplies M_skill_level rows with the same download-first, asset-fallback caching as the other
 * tables, and selects the rows for one heroine. The heroine lookup reads skill_level_id from the
 * table returned by ParameterM_heroine.Get. It then keeps the skill rows with that id, in table
 * order, and the experience lookup searches only those rows.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParameterM_skill_level : DummyParameterBase
{
	static ParameterM_skill_level Instance;							// インスタンスへの参照
	protected static M_skill_level[] UpdateTable;					// ダウンロード済みパラメータテーブル
	public M_skill_level[] Table = new M_skill_level[0];				// テーブル

	/// <summary>
	/// ダウンロード済みのパラメータの読み込みをします.
	/// </summary>
	static void LoadUpdateTable()
	{		
		JsonData jdObj = ParameterUpdateManager.GetJsonObj("M_skill_level");
		
		if (jdObj != null && jdObj.IsTypeNull() == false)
		{
			// 初めの値はキーを格納しているだけ何もしない
			JsonData jdKey = jdObj[0];
			
			
			// A repeated column name in the header makes Dictionary.Add throw.
			Dictionary<string, int> key = new Dictionary<string, int>(jdKey.Count);
			for (int i = 0; i < jdKey.Count; i++)
			{
				key.Add(jdKey[i].ToString(), i);
			}
			
			// それ以降のデータを格納していく
			int tableCount = jdObj.Count - 1;
			UpdateTable = new M_skill_level[tableCount];
			for (int jdDataIndex = 0; jdDataIndex < tableCount; jdDataIndex++)
			{
				UpdateTable[jdDataIndex] = new M_skill_level(jdObj[jdDataIndex + 1], key);
			}
		}
		else
		{
			UpdateTable = new M_skill_level[1];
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
    /// _heroineIndex is an array index into the heroine table, and an out-of-range value
    /// throws.
    /// </summary>
    public static M_skill_level[] Get( int _heroineIndex )
    {
        string skill_level_id = ParameterM_heroine.Get()[_heroineIndex].skill_level_id;
        List<M_skill_level> skill_level_list = new List<M_skill_level>( Get () );
        List<M_skill_level> return_skill_level = new List<M_skill_level>();
        // Matching uses ordinal string equality on id, so every row in the heroine's group is
        // returned, not just the first.
        foreach ( M_skill_level _skill_level in skill_level_list )
        {
            if( _skill_level.id == skill_level_id )
            {
                return_skill_level.Add( _skill_level );
            }

        }
        return return_skill_level.ToArray();
    }

    /// <summary>
    /// Returns the first row whose start_exp to end_exp range contains _exp. A value below the
    /// first row's start is clamped to the first row, and a value above the last row's end to the
    /// last row. A value that falls in a gap between rows returns null. With rows 0 to 99 and 200
    /// to 299, -5 gives the first row, 400 the last, and 150 null.
    /// </summary>
    public static M_skill_level Get( int _heroineIndex, int _exp )
    {
        List<M_skill_level> m_skill_level_list = new List<M_skill_level>(Get( _heroineIndex ));
        
        foreach (M_skill_level m_skill_level in m_skill_level_list)
        {
            if (int.Parse(m_skill_level.start_exp) <= _exp && _exp <= int.Parse(m_skill_level.end_exp))
            {
                return m_skill_level;
            }
        }

        // If no rows share the heroine's skill_level_id, the list is empty and this index throws
        // ArgumentOutOfRangeException.
        if ( _exp < int.Parse( m_skill_level_list[0].start_exp ) ) 
        {
            return m_skill_level_list[0];
        }

        if ( int.Parse( m_skill_level_list[ m_skill_level_list.Count - 1 ].end_exp ) < _exp ) 
        {
            return m_skill_level_list[ m_skill_level_list.Count - 1 ];
        }

        return null;
    }

	/// <summary>
	/// カテゴリテーブルを取得
	/// </summary>
	/// <returns></returns>
	public static M_skill_level[] Get()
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
			string path = GetAssetsPath() + typeof(ParameterM_skill_level).Name;
			Instance = Resources.Load<ParameterM_skill_level>(path);			
		}
		
		return Instance.Table;
	}
}
