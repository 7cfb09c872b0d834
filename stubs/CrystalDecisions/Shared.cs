// Stands in for the Crystal Reports renderer: shared types the report classes name.
namespace CrystalDecisions.Shared
{
	public class ExportOptions
	{
	}

	public class RequestContext
	{
	}
}
