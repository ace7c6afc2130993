using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Binding that formats and parses single values as a percentage: 0.125 shows as "12.5%",
	/// as cMyDB.OutputRTF writes a Single column for the mail merge.
	/// </summary>
	public class PercentageBinding:Binding
	{
		public PercentageBinding(string PropertyName,object DataSource,string DataMember):base(PropertyName,DataSource,DataMember)
		{
		}

		#region Binding Events
		protected override void OnFormat(ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(string))return;
			if(!cevent.Value.Equals(System.DBNull.Value))
				cevent.Value=((float)cevent.Value).ToString("#0.##%");
			base.OnFormat(cevent);
		}

		protected override void OnParse(ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(float))return;
			// The percent sign is optional when typing: "12.5" and "12.5%" both store 0.125.
			string text=cevent.Value.ToString().Trim().TrimEnd('%').Trim();
			if(text!="")
				cevent.Value=float.Parse(text,System.Globalization.NumberStyles.Float,null)/100;
			else
				cevent.Value=System.DBNull.Value;
			base.OnParse(cevent);
		}
		#endregion		
	}
}
