/*
 * Row type for a panel table holding an id, a name and a start and end count as strings, built
 * from values, a copy, or a JSON row.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_panel : ParamBase
{
    public string id;
    public string name;
    public string start;
    public string end;

    public M_panel(string id, string name, string start, string end)
    {
        this.id = id;
        this.name = name;
        this.start = start;
        this.end = end;
    }

    public M_panel(M_panel obj)
    {
        this.id = obj.id;
        this.name = obj.name;
        this.start = obj.start;
        this.end = obj.end;
    }

    public M_panel(JsonData json, Dictionary<string, int> keyDic)
    {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic)
    {
        int tmp;
        // Columns panel_id, panel_name, start_count and end_count fill id, name, start and end.
        // Each index comes from keyDic, and a missing column gives "0", so start and end are never
        // null after parsing.
        this.id = keyDic.TryGetValue("panel_id", out tmp) ? json[tmp].ToString() : "0";
        this.name = keyDic.TryGetValue("panel_name", out tmp) ? json[tmp].ToString() : "0";
        this.start = keyDic.TryGetValue("start_count", out tmp) ? json[tmp].ToString() : "0";
        this.end = keyDic.TryGetValue("end_count", out tmp) ? json[tmp].ToString() : "0";
    }
}
