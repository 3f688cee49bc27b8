// Stands in for the maker's AMiscUtils JSON reader; LitJson does the parsing.
using LitJson;

namespace Zenmetor.Plugins.AMiscUtils.Json
{
    public class JsonResult
    {
        readonly JsonData data;

        public JsonResult(JsonData data)
        {
            this.data = data;
        }

        public JsonResult this[string key]
        {
            get { return new JsonResult(data[key]); }
        }

        public JsonResult this[int index]
        {
            get { return new JsonResult(data[index]); }
        }

        public string AsString()
        {
            return (string)data;
        }
    }

    public static class AJson
    {
        public static JsonResult ParseString(string json)
        {
            return new JsonResult(JsonMapper.ToObject(json));
        }
    }
}
