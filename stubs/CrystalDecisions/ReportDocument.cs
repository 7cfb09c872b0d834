// Stands in for the Crystal Reports renderer: report documents that hold the DataSet they are given.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		internal DataSet DataSource;

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		// the title the viewer shows: the layout's name without .rpt, else the class name
		internal virtual string Title
		{
			get { return GetType().Name; }
		}
	}

	public class ReportClass : ReportDocument
	{
		private readonly ReportDefinition definition = new ReportDefinition();

		public virtual string ResourceName { get; set; }

		public ReportDefinition ReportDefinition
		{
			get { return definition; }
		}

		internal override string Title
		{
			get
			{
				string name = ResourceName;
				if (string.IsNullOrEmpty(name)) return base.Title;
				return name.EndsWith(".rpt") ? name.Substring(0, name.Length - 4) : name;
			}
		}
	}

	// no .rpt layout is loaded, so a report has no sections
	public class ReportDefinition
	{
		private readonly Sections sections = new Sections();

		public Sections Sections
		{
			get { return sections; }
		}
	}

	public class Sections
	{
		private readonly List<Section> list = new List<Section>();

		public Section this[int index]
		{
			get { return list[index]; }
		}
	}

	public class Section
	{
	}
}
