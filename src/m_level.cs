/*
 * Row type for a level table holding a level and its start and end experience as strings, built
 * from values, a copy, or a JSON row.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_level : ParamBase
{
    public string level;
    public string start_exp;
    public string end_exp;

    public M_level(string level,
                         string start_exp,
                         string end_exp)
    {
        this.level = level;
        this.start_exp = start_exp;
        this.end_exp = end_exp;
    }

    public M_level(M_level obj)
    {
        this.level = obj.level;
        this.start_exp = obj.start_exp;
        this.end_exp = obj.end_exp;
    }

    public M_level(JsonData json, Dictionary<string, int> keyDic)
    {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic)
    {
        int tmp;
        // keyDic maps the column names level, start_exp and end_exp to row indexes. A column it
        // lacks gives "0"; for example, keyDic {level:0} with row ["3"] yields level "3" and both
        // exp fields "0".
        this.level = keyDic.TryGetValue("level", out tmp) ? json[tmp].ToString() : "0";
        this.start_exp = keyDic.TryGetValue("start_exp", out tmp) ? json[tmp].ToString() : "0";
        this.end_exp = keyDic.TryGetValue("end_exp", out tmp) ? json[tmp].ToString() : "0";
    }
}
