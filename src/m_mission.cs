/*
 * Row type for a mission table with six string columns, built from values, a copy of another
 * instance, or a JSON row located through keyDic.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_mission : ParamBase
{
    public string id;
    public string name;
    public string type;
    public string necessary;
    public string icon_id;
    public string text;

    public M_mission(string id,
                               string name,
                               string type,
                               string necessary,
                               string icon_id,
                               string text)
    {
        this.id = id;
        this.name = name;
        this.type = type;
        this.necessary = necessary;
        this.icon_id = icon_id;
        this.text = text;
    }

    public M_mission(M_mission obj) {
        this.id = obj.id;
        this.name = obj.name;
        this.type = obj.type;
        this.necessary = obj.necessary;
        this.icon_id = obj.icon_id;
        this.text = obj.text;
    }

    public M_mission(JsonData json, Dictionary<string, int> keyDic) {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic) {
        int tmp;
        // Each field takes the row element at the index keyDic gives for its column name, or "0"
        // when the name is absent. mission_type_id fills type and necessary_count fills necessary.
        // The text field also defaults to "0", not to an empty string, so "0" cannot be told apart
        // from a real value of "0".
        this.id = keyDic.TryGetValue("mission_id", out tmp) ? json[tmp].ToString() : "0";
        this.name = keyDic.TryGetValue("mission_name", out tmp) ? json[tmp].ToString() : "0";
        this.type = keyDic.TryGetValue("mission_type_id", out tmp) ? json[tmp].ToString() : "0";
        this.necessary = keyDic.TryGetValue("necessary_count", out tmp) ? json[tmp].ToString() : "0";
        this.icon_id = keyDic.TryGetValue("icon_id", out tmp) ? json[tmp].ToString() : "0";
        this.text = keyDic.TryGetValue("text", out tmp) ? json[tmp].ToString() : "0";
    }
}
