/*
 * Row type for a skill level table holding an id, a level and its start and end experience as
 * strings, built from values, a copy, or a JSON row.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_skill_level : ParamBase
{
    public string id;
    public string level;
    public string start_exp;
    public string end_exp;

    public M_skill_level(string id,
                         string level,
                         string start_exp,
                         string end_exp)
    {
        this.id = id;
        this.level = level;
        this.start_exp = start_exp;
        this.end_exp = end_exp;
    }

    public M_skill_level(M_skill_level obj)
    {
        this.id = obj.id;
        this.level = obj.level;
        this.start_exp = obj.start_exp;
        this.end_exp = obj.end_exp;
    }

    public M_skill_level(JsonData json, Dictionary<string, int> keyDic)
    {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic)
    {
        int tmp;
        // The id comes from skill_level_id, which is the same key M_heroine reads into its
        // skill_level_id field. The level comes from skill_level. Each key found in keyDic gives a
        // row index, and a missing key gives "0".
        this.id = keyDic.TryGetValue("skill_level_id", out tmp) ? json[tmp].ToString() : "0";
        this.level = keyDic.TryGetValue("skill_level", out tmp) ? json[tmp].ToString() : "0";
        this.start_exp = keyDic.TryGetValue("start_exp", out tmp) ? json[tmp].ToString() : "0";
        this.end_exp = keyDic.TryGetValue("end_exp", out tmp) ? json[tmp].ToString() : "0";
    }
}
