// Stand-in for CrystalDecisions.ReportSource.CachedReportConstants (Crystal Reports' report cache).
using System;

namespace CrystalDecisions.ReportSource
{
	public class CachedReportConstants
	{
		/// <summary>How long a cached report is kept.</summary>
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
	}
}
