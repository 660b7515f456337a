// Stand-in for the MiniJSON script: decodes JSON text, through System.Text.Json, into what its
// callers expect: ArrayList for arrays, Hashtable for objects, double for numbers, string, bool
// and null. Text that is not JSON gives null.
using System.Collections;
using System.Text.Json;

public static class MiniJSON
{
	public static object jsonDecode(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json)) return Convert(doc.RootElement);
		}
		catch (JsonException)
		{
			return null;
		}
	}

	private static object Convert(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Array:
				ArrayList list = new ArrayList();
				foreach (JsonElement x in e.EnumerateArray()) list.Add(Convert(x));
				return list;
			case JsonValueKind.Object:
				Hashtable table = new Hashtable();
				foreach (JsonProperty p in e.EnumerateObject()) table[p.Name] = Convert(p.Value);
				return table;
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}
}
