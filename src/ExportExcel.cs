/*
 * Writes the rows of an EI.EIInfo result block into an Excel 8.0 workbook through the Jet OLE DB
 * provider, which treats the sheet "result$" as a SQL table. The two Export methods first copy the
 * workbook held in the embedded resource "Excel" to the target path. They then CREATE the result$
 * table from column captions, set row 1 with an UPDATE, and INSERT rows 2 onward. The two
 * Export_Add methods skip both the file copy and the table creation, and INSERT every row into a
 * result$ sheet that already exists at the path. Columns come either from the block's own
 * colcname/coltype metadata or from an EFGrid's columns starting at index 2. Set excel and inBlock
 * before calling any export; a false return leaves its reason in errmsg.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using System.Resources;
using System.Reflection;
namespace FI
{
	/// <summary>
	/// 导出Excel,导入导出结果集
	/// </summary>
	public class ExportExcel
	{
		/// <summary>
		/// The connection and command are created once and shared by all four export routines, each
		/// of which reassigns the connection string and rebinds the command before use.
		/// </summary>
		private OleDbConnection ExcelConn;
		private OleDbCommand ExcelCmd;
		private string p_excelpath;
		/// <summary>
		/// Assigned only on failure paths and never cleared, so read it only after an export has
		/// returned false.
		/// </summary>
		private string p_errmsg;
		/// <summary>
		/// Starts as an empty EIInfo until a block is supplied through inBlock; every export reads
		/// its rows from here.
		/// </summary>
		private EI.EIInfo _inBlock;

		/// <summary>
		/// Write-only; the same path is used as the file to create, the OLE DB data source and the
		/// file deleted when an export fails.
		/// </summary>
		public string excel
		{
			set{ p_excelpath=value; }
		}

		public string errmsg
		{
			get{ return  p_errmsg; }
		}

		public EI.EIInfo inBlock
		{
			set{ _inBlock=value; }
		}

		public ExportExcel()
		{
			ExcelConn=new OleDbConnection();
			ExcelCmd=new OleDbCommand();
			p_excelpath=string.Empty;
			p_errmsg=string.Empty;
			_inBlock=new EI.EIInfo();
		}
		/// <summary>
		/// 导出结果集，建立Excel文件
		/// </summary>
		/// <returns></returns>
		public bool Export()
		{
			// Returns true only when both steps succeed: the template copy and then the table
			// build. When the copy fails, no export is attempted.
			bool returnValue=true;
			if(CreateExcel(p_excelpath))
				if(export(p_excelpath,_inBlock))
					returnValue=true;
				else
					returnValue=false;
			else
			{
				returnValue=false;
				// Replaces the more detailed message that CreateExcel stored, which includes the
				// exception text.
				p_errmsg="生成文件Excel失败";
			}
			return returnValue;
		}
		/// <summary>
		/// 按照现在的Excel模版导出结果集
		/// </summary>
		/// <returns></returns>
		public bool Export_Add()
		{
			// Does not create the file, so the workbook at p_excelpath must already contain a
			// result$ sheet whose columns match the block in count and order.
			bool returnValue=true;
			returnValue=export_add(p_excelpath,_inBlock);
			return returnValue;
		}
		/// <summary>
		/// 按照现有的Excel模版导出结果集
		/// </summary>
		/// <param name="grid"></param>
		/// <returns></returns>
		public bool Export_Add(EF.EFGrid grid)
		{
			bool returnValue=true;
			// Same as the overload above, but the columns and their order are taken from the grid
			// rather than from the block's metadata.
			returnValue=export_add(p_excelpath,_inBlock,grid);
			return returnValue;
		}
		/// <summary>
		/// 导出表格到EXCEL
		/// </summary>
		/// <param name="grid">需要导出的表格控件</param>
		/// <returns></returns>
		public bool Export(EF.EFGrid grid)
		{
			// Same sequence as Export(), but the table layout follows the grid's captioned
			// columns, and every column is typed as text.
			bool returnValue=true;
			if(CreateExcel(p_excelpath))
				if(export(p_excelpath,_inBlock,grid))
					returnValue=true;
				else
					returnValue=false;
			else
			{
				returnValue=false;
				p_errmsg="生成文件Excel失败";
			}
			return returnValue;
		}
		/// <summary>
		/// 创建Excel文件
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns></returns>
		private bool CreateExcel(string FileName)
		{
			 bool returnValue=true;
			try
			{
				////显式加载资源并存放到指定的文件名
				ResourceManager rm=new ResourceManager("FI.Excel",this.GetType().Assembly);
				// Reads the resource object "Excel" from resource set "FI.Excel" in this assembly.
				// If it is missing or not a byte array, the write below throws and the catch
				// returns false.
				byte []bytes=rm.GetObject("Excel") as byte[];
				// FileMode.Create overwrites any existing file at the path with the template
				// bytes.
				FileStream fs=File.Open(FileName,FileMode.Create);
				fs.Write(bytes,0,bytes.Length);
				fs.Close();
			}
			catch(System.Exception e)
			{
				p_errmsg="生成Excel文件失败,原因是"+e.Message;
				returnValue=false;
			}
			return returnValue;
		}
		/// <summary>
		/// 导出结果集
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="block"></param>
		/// <returns></returns>
		private bool export(string FileName,EI.EIInfo block)
		{

			bool returnValue=true;
			string sql=string.Empty;//创建表的语句
			string outString=string.Empty;//插入数据的语句
			//创建Excel
			string strCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+FileName+";Extended Properties=Excel 8.0;";
			// Jet 4.0 with "Excel 8.0" opens the file as an .xls workbook whose sheets act as
			// tables; the path is inserted into the string as given.
			ExcelConn.ConnectionString=strCon;
			OleDbDataAdapter myDataAdapter=new OleDbDataAdapter();
			ExcelCmd.Connection=ExcelConn;
			try
			{
				ExcelConn.Open();
				StringBuilder cmdInsert=new StringBuilder();
				cmdInsert.Append("Create table [result$] (");//创建表
				//创建表插入的标题
				int col=0;//列数自动增1
				//为了匹配DataGrid的读取判断标识
				for(int c=0;c<block.blk_info[0].colname.Length;c++)
				{
					// Counts leading columns up to the first blank caption. For example, captions
					// "Name","Qty","" give col=2. If the first caption is blank, col stays 0, the
					// col-1 indexes below throw, and the catch returns false.
					if(block.blk_info[0].colcname[c].ToString().Trim()==string.Empty)
					{
						break;
					}
					else
					{
						col++;
					}
				}
				//创建除最后一列的语句
				for(int n=0;n<=col-2;n++)
				{
					// Emits "caption type," for columns 0 to col-2; the last column is written
					// separately so it can close with ")" instead of a comma.
					cmdInsert.Append(ReplaceStr(block.blk_info[0].colcname[n]));
					if(block.blk_info[0].coltype[n]=="C")
						cmdInsert.Append(" text,");
					if(block.blk_info[0].coltype[n]=="D")
						cmdInsert.Append(" float,");
					if(block.blk_info[0].coltype[n]=="I")
						cmdInsert.Append(" int,");
					if(block.blk_info[0].coltype[n]=="L")
						cmdInsert.Append(" long,");
				}
				//创建最后一列语句
				cmdInsert.Append(ReplaceStr( block.blk_info[0].colcname[col-1]));
				// Type codes map as C→text, D→float, I→int, L→long. Any other code adds no type
				// text after the column name.
				if(block.blk_info[0].coltype[col-1]=="C")
					cmdInsert.Append(" text)");
				if(block.blk_info[0].coltype[col-1]=="D")
					cmdInsert.Append(" float)");
				if(block.blk_info[0].coltype[col-1]=="I")
					cmdInsert.Append(" int)");
				if(block.blk_info[0].coltype[col-1]=="L")
					cmdInsert.Append(" long)");
				sql=cmdInsert.ToString();
				ExcelCmd.CommandText=sql;
				// Creates the result$ sheet inside the workbook just copied from the template.
				ExcelCmd.ExecuteNonQuery();

				//组合插入第一行的SQL语句
				StringBuilder build=new StringBuilder();
				// Row 1 is written as an UPDATE without a WHERE clause, so it applies to whatever
				// rows the new table already holds. Rows 2 onward are added by the INSERT loop
				// below.
				build.Append("update [result$] set ");
				//确定所取得结果集
				string PblVal=string.Empty;//结果集数据的值
				//创建第一行除最后一列的语句
				for(int n=0;n<=col-2;n++)
				{
					build.Append(ReplaceStr(block.blk_info[0].colcname[n]));
					build.Append("=");
					// Text values are trimmed, have their single quotes doubled by QuoteStr and
					// are wrapped in quotes. Numeric values go in unquoted through NumStr, so a
					// blank becomes NULL.
					if(block.blk_info[0].coltype[n]=="C")
					{
						build.Append("'");
						//获取结果集的数据
						PblVal=block.GetColVal(1,block.blk_info[0].colname[n]).Trim();
						//装载第一行的结果集数据
						build.Append(QuoteStr(PblVal));
						build.Append("',");
					}
					if(block.blk_info[0].coltype[n]=="D")
					{
						build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[n])));
						build.Append(",");
					}
					if(block.blk_info[0].coltype[n]=="I")
					{
						build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[n])));
						build.Append(",");
					}
					if(block.blk_info[0].coltype[n]=="L")
					{
						build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[n])));
						build.Append(",");
					}
				}
				//创建第一行最后一列的语句
				build.Append(ReplaceStr(block.blk_info[0].colcname[col-1]));
				build.Append("=");
				if(block.blk_info[0].coltype[col-1]=="C")
				{
					build.Append("'");
					//截取结果集的数据
					PblVal=block.GetColVal(1,block.blk_info[0].colname[col-1]).Trim();	
					//装载第一行最后一列的结果集数据
					build.Append(QuoteStr(PblVal));
					build.Append("'");
				}
				if(block.blk_info[0].coltype[col-1]=="D")
				{
					build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[col-1])));
					build.Append("");
				}
				if(block.blk_info[0].coltype[col-1]=="I")
				{
					build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[col-1])));
					build.Append("");
				}
				if(block.blk_info[0].coltype[col-1]=="L")
				{
					build.Append(NumStr(block.GetColVal(1,block.blk_info[0].colname[col-1])));
					build.Append("");
				}
				sql=build.ToString();
				ExcelCmd.CommandText=sql;
				ExcelCmd.ExecuteNonQuery();
				//循环装载其余行的数据
				for(int i=2;i<=block.blk_info[0].row;i++)
				{
					// Rows are numbered from 1 up to blk_info[0].row inclusive. With a row count
					// of 0 or 1, no INSERT is issued, but the row-1 UPDATE above has still run.
					StringBuilder nBuild=new StringBuilder();
					nBuild.Append("insert into [result$] values(");
					//创建除最后一列的语句
					for(int h=0;h<=col-2;h++)
					{
						string col_name=block.blk_info[0].colname[h];
						if(block.blk_info[0].coltype[h]=="C")
						{
							nBuild.Append("'");
							//获取结果的数据
							PblVal=block.GetColVal(i,block.blk_info[0].colname[h]).Trim();
							//装载除最后一列的结果集数据
							nBuild.Append(QuoteStr(PblVal));
							nBuild.Append("',");
						}
						if(block.blk_info[0].coltype[h]=="D")
						{
							nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[h])));
							nBuild.Append(",");
						}
						if(block.blk_info[0].coltype[h]=="I")
						{
							nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[h])));
							nBuild.Append(",");
						}
						if(block.blk_info[0].coltype[h]=="L")
						{
							nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[h])));
							nBuild.Append(",");
						}
					}
					//创建最后一列的语句
					if(block.blk_info[0].coltype[col-1]=="C")
					{
						nBuild.Append("'");
						//截取结果集
						PblVal=block.GetColVal(i,block.blk_info[0].colname[col-1]).Trim();
						//装载最后一列的结果集数据
						nBuild.Append(QuoteStr(PblVal));
						nBuild.Append("')");
					}
					if(block.blk_info[0].coltype[col-1]=="D")
					{
						nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						nBuild.Append(")");
					}
					if(block.blk_info[0].coltype[col-1]=="I")
					{
						nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						nBuild.Append(")");
					}
					if(block.blk_info[0].coltype[col-1]=="L")
					{
						nBuild.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						nBuild.Append(")");
					}
					sql=nBuild.ToString();
					ExcelCmd.CommandText=sql;
					ExcelCmd.ExecuteNonQuery();
					sql="";
				}
			}
			catch(Exception e)
			{
				// Closes the connection, disposes the shared command and deletes the file at
				// p_excelpath before returning false. The finally block closes the connection
				// again.
				returnValue=false;
				p_errmsg="在执行导入数据操作过程中失败,错误原因:"+e.Message;
				ExcelConn.Close();
				ExcelCmd.Dispose();
				// Deletes p_excelpath rather than the FileName parameter; in the Export_Add paths
				// this removes the pre-existing workbook as well.
				File.Delete(p_excelpath);
				return false;
			}
			finally
			{
				ExcelConn.Close();
			}
			return returnValue;
		}
		/// <summary>
		/// 导出结果集
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="Block"></param>
		/// <param name="grid"></param>
		/// <returns></returns>
		private bool export(string FileName,EI.EIInfo Block,EF.EFGrid grid)
		{

			bool returnValue=true;
			string sql=string.Empty;//创建表的语句
			string outString=string.Empty;//插入数据的语句
			//创建Excel
			string strCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+FileName+";Extended Properties=Excel 8.0;";
			ExcelConn.ConnectionString=strCon;
			OleDbDataAdapter myDataAdapter=new OleDbDataAdapter();
			ExcelCmd.Connection=ExcelConn;
			try
			{
				ExcelConn.Open();
				StringBuilder cmdInsert=new StringBuilder();
				cmdInsert.Append("Create table [result$] (");//创建表
				//创建表插入的标题
				int col=1;//列数自动增1
				//为了匹配DataGrid的读取判断标识
				for(int c=2;c<=grid.Cols.Count-1;c++)
				{
					// col begins at 1 and ends as the index of the last consecutively captioned
					// column from index 2. For example, captions at 2, 3 and 4 with 5 blank give
					// col=4, so columns 2 to 4 are exported. If column 2 is blank, col stays 1 and
					// column 1 becomes the only column.
					if(grid.Cols[c].Caption==string.Empty)
					{
						break;
					}
					else
					{
						col++;
					}
				}
				//创建除最后一列的语句
				for(int n=2;n<=col-1;n++)
				{
					// Every grid column is created as text, whatever its content.
					cmdInsert.Append(ReplaceStr(grid.Cols[n].Caption));
					cmdInsert.Append(" text,");
				}
				//创建最后一列语句
				cmdInsert.Append(ReplaceStr(grid.Cols[col].Caption));
				cmdInsert.Append(" text)");
				sql=cmdInsert.ToString();
				ExcelCmd.CommandText=sql;
				ExcelCmd.ExecuteNonQuery();

				//组合插入第一行的SQL语句
				StringBuilder build=new StringBuilder();
				build.Append("update [result$] set ");
				//确定所取得结果集
				string PblVal=string.Empty;//结果集数据的值
				string col_Name=string.Empty;
				//创建第一行除最后一列的语句
				for(int n=2;n<=col-1;n++)
				{
					build.Append(ReplaceStr(grid.Cols[n].Caption));
					// Captions name the sheet columns, while the grid column Name is the key used
					// to read the value from the block.
					col_Name=grid.Cols[n].Name;
					build.Append("=");
					//获取结果集的数据
					PblVal=Block.GetColVal(1,1,col_Name);
					build.Append("'");
					//装载第一行的结果集数据
					build.Append(QuoteStr(PblVal));
					build.Append("',");
				}
				//创建第一行最后一列的语句
				build.Append(ReplaceStr(grid.Cols[col].Caption));
				build.Append("=");
				col_Name=grid.Cols[col].Name;
				//截取结果集的数据
				PblVal=Block.GetColVal(1,1,col_Name);	
				build.Append("'");
				//装载第一行最后一列的结果集数据
				build.Append(QuoteStr(PblVal));
				build.Append("'");
				sql=build.ToString();
				ExcelCmd.CommandText=sql;
				// Unlike the later rows, the row-1 value read here is not trimmed before quoting.
				ExcelCmd.ExecuteNonQuery();
				//循环装载其余行的数据
				for(int i=2;i<=Block.blk_info[0].row;i++)
				{
					StringBuilder nBuild=new StringBuilder();
					nBuild.Append("insert into [result$] values(");
					//创建除最后一列的语句
					for(int h=2;h<=col-1;h++)
					{
						// Values are read with the three-argument GetColVal, passing 1 first and
						// the row number second.
						col_Name=grid.Cols[h].Name;
						nBuild.Append("'");
						//获取结果的数据
						PblVal=Block.GetColVal(1,i,col_Name).Trim();
						//装载除最后一列的结果集数据
						nBuild.Append(QuoteStr(PblVal));
						nBuild.Append("',");
					}
					//创建最后一列的语句
					nBuild.Append("'");
					col_Name=grid.Cols[col].Name;
					//截取结果集
					PblVal=Block.GetColVal(1,i,col_Name).Trim();
					//装载最后一列的结果集数据
					nBuild.Append(QuoteStr(PblVal));
					nBuild.Append("')");
					sql=nBuild.ToString();
					ExcelCmd.CommandText=sql;
					ExcelCmd.ExecuteNonQuery();
					sql="";
				}
			}
			catch(Exception e)
			{
				returnValue=false;
				p_errmsg="在执行导入数据操作过程中失败,错误原因:"+e.Message;
				ExcelConn.Close();
				ExcelCmd.Dispose();
				File.Delete(p_excelpath);
				return false;
			}
			finally
			{
				ExcelConn.Close();
			}
			return returnValue;
		}
		/// <summary>
		/// 按模版导出结果集EXCEL(结果集)
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="block"></param>
		/// <returns></returns>
		private bool export_add(string FileName,EI.EIInfo block)
		{

			bool returnValue=true;
			string sql=string.Empty;//创建表的语句
			string outString=string.Empty;//插入数据的语句
			//创建Excel
			string strCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+FileName+";Extended Properties=Excel 8.0;";
			ExcelConn.ConnectionString=strCon;
			OleDbDataAdapter myDataAdapter=new OleDbDataAdapter();
			ExcelCmd.Connection=ExcelConn;
			try
			{
				ExcelConn.Open();
				StringBuilder cmdInsert=new StringBuilder();
				//插入数据前判断列数为的长度
				int col=0;
				// Same leading-caption count as in export. Because no table is created here, the
				// VALUES list must match the existing sheet's column count and order.
				for(int l=0;l<block.blk_info[0].colname.Length;l++)
				{
					if(block.blk_info[0].colcname[l].ToString().Trim()==string.Empty)
					{
						break;
					}
					else
					{
						col++;
					}
				}
				//装载数据行到表格
				for(int i=1;i<=block.blk_info[0].row;i++)
				{
					// Starts at row 1, because the Export_Add routines add every row of the block
					// through INSERT statements; nothing is written by an UPDATE.
					StringBuilder build=new StringBuilder();
					build.Append("insert into [result$] values(");
					string PblVal=string.Empty;
					//创建除最后一列的语句
					for(int n=0;n<=col-2;n++)
					{
						string col_name=block.blk_info[0].colname[n];
						if(block.blk_info[0].coltype[n]=="C")
						{
							build.Append("'");
							//获取结果集的数据
							PblVal=block.GetColVal(i,block.blk_info[0].colname[n]).Trim();
							//装载除最后一列的结果集数据
							build.Append(QuoteStr(PblVal));
							build.Append("',");
						}
						if(block.blk_info[0].coltype[n]=="D")
						{
							build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[n])));
							build.Append(",");
						}
						if(block.blk_info[0].coltype[n]=="I")
						{
							build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[n])));
							build.Append(",");
						}
						if(block.blk_info[0].coltype[n]=="L")
						{
							build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[n])));
							build.Append(",");
						}
					}
					//创建最后一列的语句

					if(block.blk_info[0].coltype[col-1]=="C")
					{
						build.Append("'");
						//截取结果集
						PblVal=block.GetColVal(i,block.blk_info[0].colname[col-1]).Trim();
						//装载最后一列的结果集数据
						build.Append(QuoteStr(PblVal));
						build.Append("')");
					}
					if(block.blk_info[0].coltype[col-1]=="D")
					{
						build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						build.Append(")");
					}
					if(block.blk_info[0].coltype[col-1]=="I")
					{
						build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						build.Append(")");
					}
					if(block.blk_info[0].coltype[col-1]=="L")
					{
						build.Append(NumStr(block.GetColVal(i,block.blk_info[0].colname[col-1])));
						build.Append(")");
					}
					sql=build.ToString();
					ExcelCmd.CommandText=sql;
					ExcelCmd.ExecuteNonQuery();
					sql="";
				}
			}
			catch(Exception e)
			{
				returnValue=false;
				p_errmsg="在执行导入数据操作过程中失败,错误原因:"+e.Message;
				ExcelConn.Close();
				ExcelCmd.Dispose();
				File.Delete(p_excelpath);
				return false;
			}
			finally
			{
				ExcelConn.Close();
			}
			return returnValue;
		}

		/// <summary>
		/// 按指定的Excel模版导出表格
		/// </summary>
		/// <param name="FileName"></param>
		/// <param name="Block"></param>
		/// <param name="grid"></param>
		/// <returns></returns>
		private bool export_add(string FileName,EI.EIInfo Block,EF.EFGrid grid)
		{

			bool returnValue=true;
			string sql=string.Empty;//创建表的语句
			string outString=string.Empty;//插入数据的语句
			//创建Excel
			string strCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+FileName+";Extended Properties=Excel 8.0;";
			ExcelConn.ConnectionString=strCon;
			OleDbDataAdapter myDataAdapter=new OleDbDataAdapter();
			ExcelCmd.Connection=ExcelConn;
			try
			{
				ExcelConn.Open();
				StringBuilder cmdInsert=new StringBuilder();
				//插入数据前判断列数为的长度
				int col=1;
				// Same grid column counting as in the grid export: columns 2 through col are
				// inserted, all as quoted text.
				for(int l=2;l<=grid.Cols.Count-1;l++)
				{
					if(grid.Cols[l].Caption==string.Empty)
					{
						break;
					}
					else
					{
						col++;
					}
				}
				string PblVal=string.Empty;
				string Col_Name=string.Empty;
				//装载数据行到表格
				for(int i=1;i<=Block.blk_info[0].row;i++)
				{
					// One INSERT is built and executed per block row. A failure midway leaves the
					// rows already inserted in the file, but the catch deletes that file.
					StringBuilder build=new StringBuilder();
					build.Append("insert into [result$] values(");
					//创建除最后一列的语句
					for(int n=2;n<=col-1;n++)
					{
						Col_Name=grid.Cols[n].Name;
						build.Append("'");
						//获取结果集的数据
						PblVal=Block.GetColVal(1,i,Col_Name).Trim();
						//装载除最后一列的结果集数据
						build.Append(QuoteStr(PblVal));
						build.Append("',");
					}
					//创建最后一列的语句
					build.Append("'");
					Col_Name=grid.Cols[col].Name;
					//截取结果集
					PblVal=Block.GetColVal(1,i,Col_Name).Trim();
					//装载最后一列的结果集数据
					build.Append(QuoteStr(PblVal));
					build.Append("')");
					sql=build.ToString();
					ExcelCmd.CommandText=sql;
					ExcelCmd.ExecuteNonQuery();
					sql="";
				}
			}
			catch(Exception e)
			{
				returnValue=false;
				p_errmsg="在执行导入数据操作过程中失败,错误原因:"+e.Message;
				ExcelConn.Close();
				ExcelCmd.Dispose();
				File.Delete(p_excelpath);
				return false;
			}
			finally
			{
				ExcelConn.Close();
			}
			return returnValue;
		}
		/// <summary>
		/// 导出报表时替换没用的符号
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string ReplaceStr(string str)
		{
			// Strips ASCII and full-width parentheses and percent signs from a caption before it
			// is used as a column name. For example, "Rate(%)" becomes "Rate".
			string tempStr=str.Replace("(","").Replace(")","").Replace("（","").Replace("）","");
			tempStr=tempStr.Replace("%","");
			return tempStr;
		}
		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string QuoteStr(string str)
		{
			if(str==null)
				return str;
			// Doubles each single quote so the value stays inside its SQL literal; for example,
			// O'Brien becomes O''Brien. A null passes through, and StringBuilder appends nothing
			// for it.
			return str.Replace("'","''");
		}
		/// <summary>
		/// 数值列为空时写入NULL
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string NumStr(string str)
		{
			// A null or whitespace-only numeric value becomes the SQL keyword NULL. Any other
			// value is returned untrimmed and placed in the statement unquoted.
			if(str==null||str.Trim()==string.Empty)
				return "NULL";
			return str;
		}

	}
}
