// Stands in for the Jet Excel OLE DB provider's command: runs create table / update / insert into on a worksheet, through NPOI.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
	public class OleDbCommand : IDisposable
	{
		private string text;
		private int pos;

		public OleDbConnection Connection { get; set; }

		public string CommandText { get; set; }

		public void Dispose()
		{
		}

		public int ExecuteNonQuery()
		{
			if (Connection == null || Connection.Workbook == null)
				throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
			text = CommandText ?? string.Empty;
			pos = 0;
			// ExportExcel builds "create table", "update" and "insert into" statements only.
			string verb = Word().ToLowerInvariant();
			if (verb == "update")
				return Update();
			Word();
			// Any verb other than update skips one word and goes to CreateTable or Insert, so a
			// delete or select statement is parsed here as an insert. OleDbCommand instead hands
			// the whole text to the provider.
			return verb == "create" ? CreateTable() : Insert();
		}

		// create table [name$] (col type, ...): the column names become the header row of an empty sheet.
		private int CreateTable()
		{
			string table = TableName();
			Expect('(');
			List<string> names = new List<string>();
			foreach (string def in Split(Until(')'), ','))
			{
				string d = def.Trim();
				int sp = d.LastIndexOfAny(new char[] { ' ', '\t' });
				string type = sp < 0 ? string.Empty : d.Substring(sp + 1).ToLowerInvariant();
				// Only text, float, int and long are accepted here, while the Jet provider also
				// takes other types such as double, datetime and memo.
				if (type != "text" && type != "float" && type != "int" && type != "long")
					throw new InvalidOperationException("Syntax error in field definition.");
				string name = Unbracket(d.Substring(0, sp).Trim());
				if (names.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
					throw new InvalidOperationException("Field '" + name + "' already exists in table '" + table + "'.");
				names.Add(name);
			}
			Expect(')');
			End();
			ISheet sheet = Connection.Workbook.GetSheet(SheetName(table));
			if (sheet == null)
				sheet = Connection.Workbook.CreateSheet(SheetName(table));
			else if (Header(sheet).Count > 0)
				throw new InvalidOperationException("Table '" + table + "' already exists.");
			IRow head = sheet.GetRow(0) ?? sheet.CreateRow(0);
			for (int c = 0; c < names.Count; c++)
				head.CreateCell(c).SetCellValue(names[c]);
			Connection.Changed = true;
			// This stub returns 0, while OleDbCommand.ExecuteNonQuery returns -1 for statements
			// other than update, insert and delete.
			return 0;
		}

		// update [name$] set col=value, ...: no where clause, so every row under the header is set.
		private int Update()
		{
			string table = TableName();
			ISheet sheet = Sheet(table);
			List<string> header = Header(sheet);
			Word();
			List<int> cols = new List<int>();
			List<object> values = new List<object>();
			do
			{
				string name = Unbracket(Until('=').Trim());
				Expect('=');
				int c = header.FindIndex(h => string.Equals(h, name, StringComparison.OrdinalIgnoreCase));
				if (c < 0)
					throw new InvalidOperationException("No value given for one or more required parameters.");
				cols.Add(c);
				values.Add(Value());
			} while (Next(','));
			End();
			int count = 0;
			for (int r = 1; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
				for (int i = 0; i < cols.Count; i++)
					Put(row, cols[i], values[i]);
				count++;
			}
			Connection.Changed = true;
			return count;
		}

		// insert into [name$] values(v, ...): a new row after the last row of the sheet.
		private int Insert()
		{
			string table = TableName();
			ISheet sheet = Sheet(table);
			List<string> header = Header(sheet);
			Word();
			Expect('(');
			List<object> values = new List<object>();
			do
				values.Add(Value());
			while (Next(','));
			Expect(')');
			End();
			if (values.Count != header.Count)
				throw new InvalidOperationException("Number of query values and destination fields are not the same.");
			IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
			for (int c = 0; c < values.Count; c++)
				Put(row, c, values[c]);
			Connection.Changed = true;
			return 1;
		}

		private static void Put(IRow row, int col, object value)
		{
			ICell cell = row.GetCell(col) ?? row.CreateCell(col);
			if (value == null)
				cell.SetCellType(CellType.Blank);
			else if (value is double)
				cell.SetCellValue((double)value);
			else
				cell.SetCellValue((string)value);
		}

		private ISheet Sheet(string table)
		{
			ISheet sheet = Connection.Workbook.GetSheet(SheetName(table));
			if (sheet == null || Header(sheet).Count == 0)
				throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + table + "'.");
			return sheet;
		}

		// The field names: the header row's cells from the first column to the first blank one.
		private static List<string> Header(ISheet sheet)
		{
			List<string> names = new List<string>();
			IRow head = sheet.GetRow(0);
			if (head == null)
				return names;
			for (int c = 0; ; c++)
			{
				ICell cell = head.GetCell(c);
				string s = cell == null ? string.Empty : cell.ToString();
				if (s.Trim() == string.Empty)
					return names;
				names.Add(s);
			}
		}

		private static string SheetName(string table)
		{
			return table.EndsWith("$") ? table.Substring(0, table.Length - 1) : table;
		}

		private static string Unbracket(string name)
		{
			return name.StartsWith("[") && name.EndsWith("]") ? name.Substring(1, name.Length - 2) : name;
		}

		// A quoted string ('' stands for '), null, or a number.
		private object Value()
		{
			Blanks();
			if (pos < text.Length && text[pos] == '\'')
			{
				StringBuilder sb = new StringBuilder();
				for (pos++; ; pos++)
				{
					if (pos >= text.Length)
						throw new InvalidOperationException("Syntax error in string in query expression.");
					if (text[pos] == '\'')
					{
						if (pos + 1 < text.Length && text[pos + 1] == '\'')
							pos++;
						else
						{
							pos++;
							return sb.ToString();
						}
					}
					sb.Append(text[pos]);
				}
			}
			// An unquoted value must be null or a plain number here, where the Jet provider would
			// also evaluate an expression.
			int start = pos;
			while (pos < text.Length && text[pos] != ',' && text[pos] != ')')
				pos++;
			string bare = text.Substring(start, pos - start).Trim();
			if (string.Equals(bare, "null", StringComparison.OrdinalIgnoreCase))
				return null;
			double d;
			if (!double.TryParse(bare, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				throw new InvalidOperationException("Syntax error in query expression '" + bare + "'.");
			return d;
		}

		private string TableName()
		{
			Blanks();
			if (pos < text.Length && text[pos] == '[')
			{
				int close = text.IndexOf(']', pos);
				string name = text.Substring(pos + 1, close - pos - 1);
				pos = close + 1;
				return name;
			}
			return Word();
		}

		private string Word()
		{
			Blanks();
			int start = pos;
			while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '$'))
				pos++;
			return text.Substring(start, pos - start);
		}

		// The text up to the stop character, outside brackets.
		private string Until(char stop)
		{
			int start = pos;
			bool inBracket = false;
			while (pos < text.Length && (inBracket || text[pos] != stop))
			{
				if (text[pos] == '[') inBracket = true;
				else if (text[pos] == ']') inBracket = false;
				pos++;
			}
			return text.Substring(start, pos - start);
		}

		private static List<string> Split(string s, char sep)
		{
			List<string> parts = new List<string>();
			int start = 0;
			bool inBracket = false;
			for (int i = 0; i <= s.Length; i++)
			{
				if (i == s.Length || (!inBracket && s[i] == sep))
				{
					parts.Add(s.Substring(start, i - start));
					start = i + 1;
				}
				else if (s[i] == '[') inBracket = true;
				else if (s[i] == ']') inBracket = false;
			}
			return parts;
		}

		private void Expect(char c)
		{
			if (!Next(c))
				throw new InvalidOperationException("Syntax error: '" + c + "' expected in '" + text + "'.");
		}

		private bool Next(char c)
		{
			Blanks();
			if (pos < text.Length && text[pos] == c)
			{
				pos++;
				return true;
			}
			return false;
		}

		private void End()
		{
			Blanks();
			if (pos < text.Length)
				throw new InvalidOperationException("Characters found after end of SQL statement.");
		}

		private void Blanks()
		{
			while (pos < text.Length && char.IsWhiteSpace(text[pos]))
				pos++;
		}
	}
}
