// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportDocument (the Crystal Reports engine; its
// renderer is not rebuilt): a report, named by its resource, holding the data set it is given.
using System;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		readonly ReportDefinition definition = new ReportDefinition();

		/// <summary>The report's definition file (e.g. "SampleReportA.rpt").</summary>
		public virtual string ResourceName { get; set; }

		public ReportDefinition ReportDefinition
		{
			get { return definition; }
		}

		/// <summary>The data the report shows; the set is read, not copied, while it is shown.</summary>
		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
			if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
		}

		internal DataSet DataSource { get; private set; }

		internal event EventHandler DataSourceChanged;
	}
}
