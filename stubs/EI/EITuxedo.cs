// Stand-in for the EI client library and the application server behind it: each service runs as parameterised SQL on MariaDB.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace EI
{
	public static class EITuxedo
	{
		private const int PageSize = 20;
		private static readonly Regex Placeholder = new Regex(@"'(?:[^']|'')*'|(?<![\w:]):([A-Za-z_]\w*)");
		private static readonly Regex ToCharOfString = new Regex(@"\bto_char\(\s*('(?:[^']|'')*')\s*\)", RegexOptions.IgnoreCase);

		/// <summary>runs the service against the database; never returns null</summary>
		public static EIInfo CallService(string service, EIInfo input)
		{
			EIInfo reply = new EIInfo();
			reply.blk_info = new EIBlockInfo[0];
			try
			{
				ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["fi"];
				if (cs == null) throw new ServiceException("没有数据库连接设置(fi)");
				using (MySqlConnection con = new MySqlConnection(cs.ConnectionString))
				{
					con.Open();
					using (MySqlCommand mode = new MySqlCommand("set session sql_mode='ORACLE,EMPTY_STRING_IS_NULL'", con))
						mode.ExecuteNonQuery();
					using (MySqlTransaction tx = con.BeginTransaction())
					{
						new Call(con, tx, input ?? new EIInfo(), reply).Run(service);
						tx.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				MySqlException my = ex as MySqlException;
				reply.blk_info = new EIBlockInfo[0];
				reply.sys_info.flag = -1;
				reply.sys_info.sqlcode = my != null ? my.Number : -1;
				reply.sys_info.msg = reply.sys_info.sqlmes = ex.Message;
			}
			if (reply.blk_info.Length == 0) reply.blk_info = new EIBlockInfo[] { new EIBlockInfo() };
			reply.blk_now = 0;
			return reply;
		}

		private class ServiceException : Exception
		{
			public ServiceException(string msg) : base(msg) { }
		}

		private class Call
		{
			private readonly MySqlConnection con;
			private readonly MySqlTransaction tx;
			private readonly EIInfo input, reply;
			private readonly Dictionary<string, string> lets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			private bool paged, byBlock2;

			public Call(MySqlConnection con, MySqlTransaction tx, EIInfo input, EIInfo reply)
			{
				this.con = con;
				this.tx = tx;
				this.input = input;
				this.reply = reply;
			}

			public void Run(string service)
			{
				if (service == "ed_dyn_sql")
				{
					// Oracle's to_char of a quoted string is that string; MariaDB's is NULL
					string sql = ToCharOfString.Replace(input.GetColVal(1, 1, "sql_query"), "$1");
					if (IsQuery(sql)) Select(sql, 1);
					else reply.sys_info.flag = Execute(sql, 1) > 0 ? 3 : 0;
					return;
				}
				string file = Path.Combine(Path.GetDirectoryName(typeof(EITuxedo).Assembly.Location), "services", service + ".sql");
				if (!Regex.IsMatch(service, @"^\w+$") || !File.Exists(file)) throw new ServiceException("服务[" + service + "]不存在");
				foreach (string statement in Split(File.ReadAllText(file, Encoding.UTF8)))
				{
					string sql = statement;
					Match when = Regex.Match(sql, @"^when\s+(.*?)\s+then\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
					if (when.Success)
					{
						if (Scalar("select case when " + when.Groups[1].Value + " then 1 else 0 end from dual") != "1") continue;
						sql = when.Groups[2].Value;
					}
					if (sql.StartsWith("let ", StringComparison.OrdinalIgnoreCase))
					{
						EIBlockInfo b = Query(sql.Substring(4), 1);
						for (int c = 0; c < b.names.Count; c++) lets[b.names[c]] = b.Get(1, c);
					}
					else if (IsQuery(sql)) Select(sql, 1);
					else if (sql.StartsWith("for block 2 ", StringComparison.OrdinalIgnoreCase))
					{
						byBlock2 = true;
						for (int r = 1; input.BlockCount > 1 && r <= input.blk_info[1].Row; r++) Execute(sql.Substring(12), r);
						byBlock2 = false;
					}
					else for (int r = 1; r <= input.blk_info[0].Row; r++) Execute(sql, r);
				}
			}

			private static bool IsQuery(string sql)
			{
				return Regex.IsMatch(sql, @"^\s*\(?\s*(select|with)\b", RegexOptions.IgnoreCase);
			}

			private static IEnumerable<string> Split(string text)
			{
				StringBuilder sb = new StringBuilder();
				foreach (string raw in text.Replace("\r", "").Split('\n'))
				{
					string line = raw.TrimEnd();
					if (line.TrimStart().StartsWith("--")) continue;
					sb.AppendLine(line);
					if (line.EndsWith(";"))
					{
						yield return sb.ToString().Trim().TrimEnd(';');
						sb.Length = 0;
					}
				}
				if (sb.ToString().Trim().Length > 0) yield return sb.ToString().Trim();
			}

			private void Select(string sql, int row)
			{
				EIBlockInfo b = Query(sql, row);
				int err = b.GetColPosByColName("sys_error");
				if (err >= 0 && b.Get(1, err) != "") throw new ServiceException(b.Get(1, err));
				string now = Value("now_page", row);
				if (now != null && !paged)
				{
					paged = true;
					string per = Value("per_page", row);
					int size = per != null && int.Parse(per) > 0 ? int.Parse(per) : PageSize;
					int pages = (b.Row + size - 1) / size;
					int page = Math.Max(1, Math.Min(int.Parse(now), pages)), total = b.Row;
					b.rows.RemoveRange(0, Math.Min(b.Row, (page - 1) * size));
					if (b.Row > size) b.rows.RemoveRange(size, b.Row - size);
					EIBlockInfo p = new EIBlockInfo();
					p.Set(1, p.Column("total_row"), total.ToString());
					p.Set(1, p.Column("total_pages"), pages.ToString());
					p.Set(1, p.Column("now_page"), page.ToString());
					p.Set(1, p.Column("per_page_row"), size.ToString());
					Add(b);
					Add(p);
				}
				else Add(b);
			}

			private void Add(EIBlockInfo b)
			{
				EIBlockInfo[] blocks = new EIBlockInfo[reply.blk_info.Length + 1];
				reply.blk_info.CopyTo(blocks, 0);
				blocks[blocks.Length - 1] = b;
				reply.blk_info = blocks;
			}

			private EIBlockInfo Query(string sql, int row)
			{
				EIBlockInfo b = new EIBlockInfo();
				using (MySqlCommand cmd = Command(sql, row))
				using (MySqlDataReader rd = cmd.ExecuteReader())
				{
					for (int c = 0; c < rd.FieldCount; c++)
					{
						b.names.Add(rd.GetName(c));
						Type t = rd.GetFieldType(c);
						b.types.Add(t == typeof(int) || t == typeof(short) || t == typeof(sbyte) ? "I" : t == typeof(long) ? "L"
							: t == typeof(decimal) || t == typeof(double) || t == typeof(float) ? "D" : "C");
					}
					while (rd.Read())
					{
						int r = b.Row + 1;
						for (int c = 0; c < rd.FieldCount; c++) b.Set(r, c, EIInfo.Text(rd.GetValue(c)));
					}
				}
				return b;
			}

			private string Scalar(string sql)
			{
				using (MySqlCommand cmd = Command(sql, 1))
					return EIInfo.Text(cmd.ExecuteScalar());
			}

			private int Execute(string sql, int row)
			{
				using (MySqlCommand cmd = Command(sql, row))
					return cmd.ExecuteNonQuery();
			}

			/// <summary>:name placeholders become parameters, bound from the let values, the row of block 1, then block 2</summary>
			private MySqlCommand Command(string sql, int row)
			{
				MySqlCommand cmd = new MySqlCommand();
				cmd.Connection = con;
				cmd.Transaction = tx;
				cmd.CommandText = Placeholder.Replace(sql, delegate(Match m)
				{
					if (!m.Groups[1].Success) return m.Value;
					string name = "@p_" + m.Groups[1].Value.ToLowerInvariant();
					if (!cmd.Parameters.Contains(name))
					{
						string v = Value(m.Groups[1].Value, row);
						cmd.Parameters.AddWithValue(name, string.IsNullOrEmpty(v) ? (object)DBNull.Value : v);
					}
					return name;
				});
				return cmd;
			}

			private string Value(string name, int row)
			{
				string v;
				if (lets.TryGetValue(name, out v)) return v;
				if (byBlock2 && input.blk_info[1].GetColPosByColName(name) >= 0) return input.GetColVal(2, row, name);
				if (byBlock2) row = 1;
				if (input.blk_info[0].GetColPosByColName(name) >= 0) return input.GetColVal(1, row, name);
				if (input.BlockCount > 1 && input.blk_info[1].GetColPosByColName(name) >= 0) return input.GetColVal(2, 1, name);
				return null;
			}
		}
	}
}
