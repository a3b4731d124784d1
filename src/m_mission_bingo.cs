/*
 * Row type for bingo mission entries, linking a sheet and a mission and giving the entry's order
 * and x and y position, all stored as strings.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class M_mission_bingo : ParamBase
{
    public string id;
    public string sheetID;
    public string missionID;
    public string order;
    public string x;
    public string y;

    public M_mission_bingo(string id,
                               string sheetID,
                               string missionID,
                               string order,
                               string x,
                               string y)
    {
        this.id = id;
        this.sheetID = sheetID;
        this.missionID = missionID;
        this.order = order;
        this.x = x;
        this.y = y;
    }

    public M_mission_bingo(M_mission_bingo obj) {
        this.id = obj.id;
        this.sheetID = obj.sheetID;
        this.missionID = obj.missionID;
        this.order = obj.order;
        this.x = obj.x;
        this.y = obj.y;
    }

    public M_mission_bingo(JsonData json, Dictionary<string, int> keyDic) {
        ParseJson(json, keyDic);
    }

    public override void ParseJson(JsonData json, Dictionary<string, int> keyDic) {
        int tmp;
        // Column names map to fields as follows: mission_bingo_sheet_id to sheetID, mission_id to
        // missionID, list_order to order, and x_pos and y_pos to x and y. Any name missing from
        // keyDic gives "0"; for example, a keyDic without x_pos leaves x as "0", which reads the
        // same as a real position of 0.
        this.id = keyDic.TryGetValue("mission_bingo_id", out tmp) ? json[tmp].ToString() : "0";
        this.sheetID = keyDic.TryGetValue("mission_bingo_sheet_id", out tmp) ? json[tmp].ToString() : "0";
        this.missionID = keyDic.TryGetValue("mission_id", out tmp) ? json[tmp].ToString() : "0";
        this.order = keyDic.TryGetValue("list_order", out tmp) ? json[tmp].ToString() : "0";
        this.x = keyDic.TryGetValue("x_pos", out tmp) ? json[tmp].ToString() : "0";
        this.y = keyDic.TryGetValue("y_pos", out tmp) ? json[tmp].ToString() : "0";
    }
}
