/*
 * Wraps a Crystal Reports report as a strongly typed ReportClass, whose base class loads the
 * layout named by ResourceName, and exposes its first five sections by index. A companion
 * component implements ICachedReport so a report cache can build new instances through
 * CreateReport. The cache settings are fixed, and every setter discards its value. Each report it
 * creates shares the component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace sellezo
{

	public class sellezoTestResults : ReportClass
	{
		public sellezoTestResults() : base()
		{
		}
	
	  	
		public override string ResourceName
		{
			get
			{
				// The base class uses this name to find the report layout, and the empty setter
				// keeps the name fixed.
				return "sellezoTestResults.rpt";
			}
			set
			{
				// do nothing
			}
		}
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Section1 through Section5 map to indexes 0 through 4 of the report's section
				// list, in report order.
				return ReportDefinition.Sections[0];
			}
		}
	  
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
	  
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
	  
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
	}

	/// <summary>
	/// Cache wrapper for sellezoTestResults. Its settings are fixed, and every setter ignores its
	/// value.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedsmcTestResults : Component, ICachedReport
	{
		public CachedsmcTestResults() : base()
		{
		}
		

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Fixed at true, so the cache may store the instances that CreateReport builds.
				return true;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// Uses the library's default timeout, and any assigned value is dropped.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		
		
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			sellezoTestResults rpt = new sellezoTestResults();
			// Gives the new report the same site as this component.
			rpt.Site = this.Site;	
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null supplies no customized key, so no request gets a key of its own.
			string key = null;
			return key;	
		}
	}
}
