/*
 * Base for table row types; subclasses override ParseJson to fill their fields from one JSON row.
 */
using System.Collections.Generic;
using LitJson;

public abstract class ParamBase
{
    public ParamBase() { }
    public ParamBase(ParamBase obj, Dictionary<string, int> keyDic) { }
    ~ParamBase() { }
    public virtual void ParseJson(JsonData json, Dictionary<string, int> keyDic) { }
}
