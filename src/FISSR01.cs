/*
 * Defines a typed Crystal Reports document bound to the embedded report FISSR01.rpt, and a
 * cacheable component that produces it. The report class exposes the report's sections as named
 * properties. The component tells the Crystal report source that the report may be cached with the
 * default timeout, and builds a fresh FISSR01 for each CreateReport call.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Serialization;

namespace FI
{
	public class FISSR01 : ReportClass
	{
		// Constructor
		public FISSR01() : base()
		{
		}
		
		/// <summary>
		/// The report layout is loaded from the embedded resource with this name; assignments
		/// through the setter are ignored.
		/// </summary>
		public override string ResourceName
		{ 
			get
			{ 
				return "FISSR01.rpt"; 
			}
			set
			{
				// Do nothing as the ResourceName is read-only...
			}
		}
		
		#region Section Accessor
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		/// <summary>
		/// Property names do not follow section order: Section10 is the third section, Section6 the
		/// fourth and Section11 the seventh, so look a section up by its index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		#endregion
	}

	/// <summary>
	/// Implements ICachedReport with fixed answers: the report is cacheable, database logon is not
	/// shared, and the timeout is the library default. The setters discard any value.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedFISSR01 : Component, CrystalDecisions.ReportSource.ICachedReport
	{

		public CachedFISSR01() : base()
		{
		}

		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Each call creates a new FISSR01 and passes on this component's Site, so the caller owns
		/// the returned document.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			FISSR01 rpt = new FISSR01();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Returns null, so no customized cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
