// Stands in for the Jet Excel OLE DB provider's data adapter (System.Data.OleDb); ExportExcel only creates it.
namespace System.Data.OleDb
{
	public class OleDbDataAdapter
	{
	}
}
