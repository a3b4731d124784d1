/*
 * Row type for a heroine table with eight string columns. It can be built from values, copied from
 * another instance, or parsed from a JSON row whose column positions come from keyDic.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_heroine : ParamBase
{
    public string id;
    public string name;
    public string category;
    public string skill_id;
    public string max_level;
    public string max_skill;
    public string skill_level_id;
    public string list_order;

    public M_heroine(string id,
                             string name,
                             string category,
                             string skill_id,
                             string max_level,
                             string max_skill,
                             string skill_level_id,
                             string list_order)
    {
        this.id = id;
        this.name = name;
        this.category = category;
        this.skill_id = skill_id;
        this.max_level = max_level;
        this.max_skill = max_skill;
        this.skill_level_id = skill_level_id;
        this.list_order = list_order;
    }

    /// <summary>
    /// Copies each string reference, and because strings are immutable, later changes to either
    /// object do not affect the other.
    /// </summary>
    public M_heroine(M_heroine obj)
    {
        this.id = obj.id;
        this.name = obj.name;
        this.category = obj.category;
        this.skill_id = obj.skill_id;
        this.max_level = obj.max_level;
        this.max_skill = obj.max_skill;
        this.skill_level_id = obj.skill_level_id;
        this.list_order = obj.list_order;
    }

    public M_heroine(JsonData json, Dictionary<string, int> keyDic)
    {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic)
    {
        int tmp;
        // Each key is looked up in keyDic to get an index into the row, and a key that keyDic
        // lacks gives the string "0". Keys differ from field names; for example,
        // heroine_category_id fills category and max_heroine_level fills max_level. With keyDic
        // {heroine_id:0, skill_id:2} and row ["5","x","9"], id becomes "5", skill_id becomes "9",
        // and the other six fields become "0".
        this.id = keyDic.TryGetValue("heroine_id", out tmp) ? json[tmp].ToString() : "0";
        this.name = keyDic.TryGetValue("heroine_name", out tmp) ? json[tmp].ToString() : "0";
        this.category = keyDic.TryGetValue("heroine_category_id", out tmp) ? json[tmp].ToString() : "0";
        this.skill_id = keyDic.TryGetValue("skill_id", out tmp) ? json[tmp].ToString() : "0";
        this.max_level = keyDic.TryGetValue("max_heroine_level", out tmp) ? json[tmp].ToString() : "0";
        this.max_skill = keyDic.TryGetValue("max_skill_level", out tmp) ? json[tmp].ToString() : "0";
        this.skill_level_id = keyDic.TryGetValue("skill_level_id", out tmp) ? json[tmp].ToString() : "0";
        this.list_order = keyDic.TryGetValue("list_order", out tmp) ? json[tmp].ToString() : "0";
    }
}
