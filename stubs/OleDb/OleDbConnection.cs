// Stands in for the Jet Excel OLE DB provider's connection (System.Data.OleDb on an Excel 8.0 workbook), through NPOI.
using System.IO;
using NPOI.HSSF.UserModel;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		private string connectionString = string.Empty;
		internal HSSFWorkbook Workbook;
		internal bool Changed;

		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? string.Empty; }
		}

		// The workbook named by "Data Source=" in the connection string.
		internal string DataSource
		{
			get
			{
				foreach (string part in connectionString.Split(';'))
				{
					int eq = part.IndexOf('=');
					if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
						return part.Substring(eq + 1).Trim();
				}
				return string.Empty;
			}
		}

		public void Open()
		{
			string path = DataSource;
			if (path == string.Empty)
				throw new InvalidOperationException("Could not find installable ISAM.");
			if (File.Exists(path))
			{
				try
				{
					using (FileStream fs = File.OpenRead(path))
						Workbook = new HSSFWorkbook(fs);
				}
				catch (IOException) { throw; }
				catch (Exception)
				{
					throw new InvalidOperationException("External table is not in the expected format.");
				}
			}
			else
			{
				// Jet makes a new workbook when the file does not exist yet.
				Workbook = new HSSFWorkbook();
				Changed = true;
			}
		}

		// Writes the workbook back when a statement changed it.
		public void Close()
		{
			if (Workbook == null)
				return;
			try
			{
				if (Changed)
				{
					using (FileStream fs = File.Open(DataSource, FileMode.Create))
						Workbook.Write(fs);
				}
			}
			finally
			{
				Workbook.Close();
				Workbook = null;
				Changed = false;
			}
		}
	}
}
