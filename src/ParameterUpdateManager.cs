/*
 * Keeps table files in a table folder under the save path and merges them into one JSON array
 * file. SaveAll runs Clear, which empties the merged file and calls ReleaseUpdateTable on each
 * parameter class. It then reads every file in the folder, appends each text to a static buffer
 * between brackets with commas between entries, and writes the buffer out. GetJsonObj and
 * GetTextObj read a single stored table back by key.
 */
using System.IO;
using LitJson;

public class ParameterUpdateManager : BaseSaveFileManager
{
    private static readonly string TABLE_NAME = "table.txt";

    /// <summary>
    /// Start, AddTable, AddComma and End append to this buffer, and Save empties it only after a
    /// successful write.
    /// </summary>
    private static string m_TableData = string.Empty;

    public static readonly string LOCAL_TABLE_PATH = PATH + "/table/";              // ローカルのファイルパス

    public ParameterUpdateManager() { }
    ~ParameterUpdateManager() { }

    private static void LoadJson(string str){

    }

    /// <summary>
    /// Reads the stored file named key, converts it with ToObject, and returns that object's field
    /// named key, or null when either step yields nothing.
    /// </summary>
    public static JsonData GetJsonObj(string key) {
        string str       = _Read("table/" + key);
        JsonData dataObj = str.ToObject();
        if (dataObj != null) {
            JsonData jsonObj = dataObj.GetField(key);
            if (jsonObj != null) {
                return jsonObj;
            }
        }

        return null;
    }

    public static string GetTextObj(string key) {
        return _Read("table/" + key);
    }

    private static void AddTable(string table_name, string json_str) {
        m_TableData += json_str;
    }

    private static void AddComma() {
        m_TableData += ",";
    }

    private static void Start() {
        m_TableData += "[";
    }

    private static void End() {
        m_TableData += "]";
    }

    private static void Clear() {
        m_TableData = string.Empty;
        // The merged file on disk is emptied here, so if a later step of SaveAll fails, the file
        // is left empty rather than stale.
        _Write(TABLE_NAME, string.Empty);
        ParamRelease();
    }

    /// <summary>
    /// On a failed write the buffer keeps its text, so later appends would follow it unless Clear
    /// runs first, as SaveAll does.
    /// </summary>
    private static bool Save() {
        bool result = _Write(TABLE_NAME, m_TableData);

        if (result) {
            m_TableData = string.Empty;
        }

        return result;
    }
    #region 更新用のテーブル格納先への直接アクセス
    public static void CreateUpdateDirectory() {
        Directory.CreateDirectory(LOCAL_TABLE_PATH);
    }

    public static void DeleteUpdateDirectory() {
        // Removes the folder and every table file in it; Directory.Delete throws if the folder is
        // missing, so IsExistsUpdateDirectory can be checked first.
        Directory.Delete(LOCAL_TABLE_PATH, true);
    }

    public static bool IsExistsUpdateDirectory() {
        return Directory.Exists(LOCAL_TABLE_PATH);
    }

    public static bool SaveLocalTable(string name, string data) {
        return _Write("table/" + name, data);
    }

    public static bool SaveAll() {
        Clear();
        Start();

        var dir         = new DirectoryInfo(LOCAL_TABLE_PATH);
        int fileCounter = 0;
        // This pass only counts the files, so the second pass can tell which entry is last and
        // leave it without a comma. For example, with 3 files the commas follow entries 1 and 2,
        // giving [a,b,c].
        foreach (var file in dir.GetFiles()) {
            fileCounter++;
        }

        int counter = 0;
        foreach (var file in dir.GetFiles()) {
            string fileName = file.Name;
            string s        = _Read("table/" + fileName);
            AddTable(fileName, s);
            if (++counter != fileCounter) {
                AddComma();
            }
        }

        End();

        return Save();
    }
    #endregion

    /// <summary>
    /// テーブルパラメータ反映前に全てのキャッシュデータを開放させる
    /// </summary>
    private static void ParamRelease()
    {
        ParameterM_heroine.ReleaseUpdateTable();
        ParameterM_heroine_level.ReleaseUpdateTable();
        ParameterM_level.ReleaseUpdateTable();
        ParameterM_mission.ReleaseUpdateTable();
        ParameterM_mission_bingo.ReleaseUpdateTable();
        ParameterM_mission_bingo_sheet.ReleaseUpdateTable();
        ParameterM_mission_type.ReleaseUpdateTable();
        ParameterM_panel.ReleaseUpdateTable();
        ParameterM_skill_level.ReleaseUpdateTable();
    }
}
