// Stand-in for the ComponentOne C1FlexGrid Util namespace: parser for the designer strings (ColumnInfo, CellStyleCollection).
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace C1.Win.C1FlexGrid.Util
{
    public static class InfoParser
    {
        // Parses "Head{Key:Value;Key:"quoted";}\tHead2{...}" into (Head, [(Key, Value)]) blocks.
        public static List<KeyValuePair<string, List<KeyValuePair<string, string>>>> ParseBlocks(string s)
        {
            var res = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            if (s == null) return res;
            int i = 0, n = s.Length;
            while (i < n)
            {
                int b = s.IndexOf('{', i);
                if (b < 0) break;
                string head = s.Substring(i, b - i).Trim();
                var pairs = new List<KeyValuePair<string, string>>();
                i = b + 1;
                while (i < n && s[i] != '}')
                {
                    int colon = s.IndexOf(':', i);
                    if (colon < 0) { i = n; break; }
                    string key = s.Substring(i, colon - i).Trim();
                    i = colon + 1;
                    string val;
                    if (i < n && s[i] == '"')
                    {
                        var sb = new StringBuilder();
                        i++;
                        while (i < n && s[i] != '"') sb.Append(s[i++]);
                        i++;
                        while (i < n && s[i] != ';' && s[i] != '}') i++;
                        val = sb.ToString();
                    }
                    else
                    {
                        int e = i;
                        while (e < n && s[e] != ';' && s[e] != '}') e++;
                        val = s.Substring(i, e - i).Trim();
                        i = e;
                    }
                    if (i < n && s[i] == ';') i++;
                    pairs.Add(new KeyValuePair<string, string>(key, val));
                }
                i++;
                res.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(head, pairs));
            }
            return res;
        }

        public static Color ParseColor(string s)
        {
            s = (s ?? "").Trim();
            if (s.Length == 0) return Color.Empty;
            try
            {
                object o = new ColorConverter().ConvertFromInvariantString(s);
                if (o is Color) return (Color)o;
            }
            catch { }
            Color c = Color.FromName(s);
            return c.IsKnownColor ? c : Color.Empty;
        }
    }
}
