/*
 * Row type for the mission type table, holding level, start_exp and end_exp strings built from
 * values, a copy, or a JSON row.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_mission_type : ParamBase
{
    public string level;
    public string start_exp;
    public string end_exp;

    public M_mission_type(string level,
                          string start_exp,
                          string end_exp)
    {
        this.level = level;
        this.start_exp = start_exp;
        this.end_exp = end_exp;
    }

    public M_mission_type(M_mission_type obj)
    {
        this.level = obj.level;
        this.start_exp = obj.start_exp;
        this.end_exp = obj.end_exp;
    }

    public M_mission_type(JsonData json, Dictionary<string, int> keyDic)
    {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic)
    {
        int tmp;
        // Reads the same three column names as M_level. Each index comes from keyDic, and an
        // absent name gives "0", so a keyDic of {start_exp:1} with row ["a","b"] yields level "0",
        // start_exp "b" and end_exp "0".
        this.level = keyDic.TryGetValue("level", out tmp) ? json[tmp].ToString() : "0";
        this.start_exp = keyDic.TryGetValue("start_exp", out tmp) ? json[tmp].ToString() : "0";
        this.end_exp = keyDic.TryGetValue("end_exp", out tmp) ? json[tmp].ToString() : "0";
    }
}
