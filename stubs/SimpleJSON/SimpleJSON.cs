// Replacement for the SimpleJSON library, which no package registry serves: only the members that
// the project calls, for the flat objects of string values that it stores. Parsing is handed on to
// System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string text)
        {
            JSONClass node = new JSONClass();
            foreach (KeyValuePair<string, string> item in JsonSerializer.Deserialize<Dictionary<string, string>>(text))
            {
                node[item.Key] = item.Value;
            }
            return node;
        }
    }

    // A value node; its value is kept as text, as SimpleJSON does.
    public class JSONNode
    {
        public string Value = "";

        public int AsInt
        {
            get { return int.Parse(Value); }
            set { Value = value.ToString(); }
        }

        public static implicit operator JSONNode(string value)
        {
            return new JSONNode { Value = value };
        }

        public override string ToString()
        {
            return JsonSerializer.Serialize(Value);
        }
    }

    public class JSONClass : JSONNode
    {
        private Dictionary<string, JSONNode> items = new Dictionary<string, JSONNode>();

        // Reading a missing key adds an empty node, so that a value set on it is stored.
        public JSONNode this[string key]
        {
            get
            {
                if (!items.ContainsKey(key))
                {
                    items[key] = new JSONNode();
                }
                return items[key];
            }
            set { items[key] = value; }
        }

        public override string ToString()
        {
            return "{" + string.Join(",", items.Select(item => JsonSerializer.Serialize(item.Key) + ":" + item.Value)) + "}";
        }
    }
}
