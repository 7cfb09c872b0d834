/*
 * Defines a typed Crystal Reports document bound to the embedded report FISSR02.rpt, and a
 * cacheable component that produces it. The report class exposes its nine sections as named
 * properties. The component reports the document as cacheable with the default timeout and
 * unshared logon, and creates a new FISSR02 whenever CreateReport is called.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Serialization;

namespace FI
{
	public class FISSR02 : ReportClass
	{
		// Constructor
		public FISSR02() : base()
		{
		}
		
		/// <summary>
		/// The report layout is loaded from the embedded resource with this name; the setter
		/// ignores any value given.
		/// </summary>
		public override string ResourceName
		{ 
			get
			{ 
				return "FISSR02.rpt"; 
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
		/// Names do not follow index order here: Section6 is index 2, Section8 index 3 and Section9
		/// index 5.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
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
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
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
	/// Supplies fixed caching answers to the Crystal report source: cacheable, no shared database
	/// logon and the library's default timeout. Values assigned through the setters are discarded.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedFISSR02 : Component, CrystalDecisions.ReportSource.ICachedReport
	{

		public CachedFISSR02() : base()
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
		/// Returns a new FISSR02 on every call, carrying over this component's Site.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			FISSR02 rpt = new FISSR02();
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
