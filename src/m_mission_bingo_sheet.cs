/*
 * Row type for a bingo sheet holding its id and reward name text, built from values, a copy, or a
 * JSON row.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_mission_bingo_sheet : ParamBase
{
    public string id;
    public string rewardName;

    public M_mission_bingo_sheet(string id, string name)
    {
        this.id = id;
        this.rewardName = name;
    }

    public M_mission_bingo_sheet(M_mission_bingo_sheet obj) {
        this.id = obj.id;
        this.rewardName = obj.rewardName;
    }

    public M_mission_bingo_sheet(JsonData json, Dictionary<string, int> keyDic) {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic) {
        int tmp;
        this.id = keyDic.TryGetValue("mission_bingo_sheet_id", out tmp) ? json[tmp].ToString() : "0";
        // Column reward_name_text fills rewardName. Like every column, it falls back to "0" when
        // keyDic lacks it.
        this.rewardName = keyDic.TryGetValue("reward_name_text", out tmp) ? json[tmp].ToString() : "0";
    }
}
