using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mimenia.SDK
{
	public class JsonObject : Dictionary<string, object>
	{
		public string ToJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		public static JsonObject FromJson(string _json)
		{
			return JsonConvert.DeserializeObject<JsonObject>(_json);
		}
	}
}
