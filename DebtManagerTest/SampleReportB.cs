/*
 * Wraps SampleReportB.rpt as a typed Crystal Reports class and adds a cacheable component that
 * produces it. The report class pins its resource name and exposes the first five sections as
 * Section1 to Section5. CachedSampleReportB reports fixed cache settings and returns a freshly
 * built SampleReportB from CreateReport, so the cache decides when a new instance is needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for SampleReportB.
	/// </summary>
	public class SampleReportB : ReportClass
	{
      public SampleReportB() :base()
      {
      }

      /// <summary>
      /// The getter returns a literal and the setter does nothing, so the loaded resource cannot be
      /// changed.
      /// </summary>
      public override string ResourceName
      { 
         get
         {
            return "SampleReportB.rpt";
         }
         set
         {
         	// Do nothing...
         }
      }

      /// <summary>
      /// These properties index ReportDefinition.Sections from 0 to 4. Section1 is index 0 and
      /// Section5 is index 4, which requires the report to define at least five sections.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section1
      {
         get { return this.ReportDefinition.Sections[0]; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section2
      {
         get { return this.ReportDefinition.Sections[1]; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section3
      {
         get { return this.ReportDefinition.Sections[2]; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section4
      {
         get { return this.ReportDefinition.Sections[3]; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
      public CrystalDecisions.CrystalReports.Engine.Section Section5
      {
         get { return this.ReportDefinition.Sections[4]; }
      }
  }


/// <summary>
/// Summary description for CachedSampleReportB.
/// </summary>
[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedSampleReportB : System.ComponentModel.Component, ICachedReport
{
   public CachedSampleReportB() : base()
   {
   }

   /// <summary>
   /// All three cache properties return constants and ignore writes: cacheable is true, logon
   /// sharing is false, and the timeout is the shared default.
   /// </summary>
   public virtual bool IsCacheable
   {
      get 
      {
         return true;
      }
      set
      {
      	// Do nothing...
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
      	// Do nothing...
      }
   }

   public virtual System.TimeSpan CacheTimeOut
   {
      get 
      {
         return CachedReportConstants.DEFAULT_TIMEOUT;
      }
      set
      {
      	// Do nothing...
      }
   }

   /// <summary>
   /// A new SampleReportB is built on every call and inherits this component's Site, placing it in
   /// the same container.
   /// </summary>
   public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
   {
      SampleReportB rpt = new SampleReportB();
      rpt.Site = this.Site;
      return rpt;
   }

   public virtual string GetCustomizedCacheKey(RequestContext request)
   {
      string key = null;
      // Returning null gives the default cache key.
      return key;
   }
}

}
