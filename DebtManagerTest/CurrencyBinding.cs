/*
 * Binds a decimal column as culture-dependent currency text and parses edited text back, with
 * DBNull shown as blank and blank text stored as DBNull.
 */
using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Binding that formats and parses decimal values as currency.
	/// </summary>
	public class CurrencyBinding:Binding
	{
		public CurrencyBinding(string PropertyName,object DataSource,string DataMember):base(PropertyName,DataSource,DataMember)
		{
		}

		#region Binding Events
		protected override void OnFormat(ConvertEventArgs cevent)
		{
			// Other target types return before base.OnFormat, so Format subscribers are skipped.
			// Under en-US, 1234.5 shows as $1,234.50.
			if(cevent.DesiredType != typeof(string))return;
			if(!cevent.Value.Equals(System.DBNull.Value))
				cevent.Value=((decimal)cevent.Value).ToString("c");
			base.OnFormat(cevent);
		}

		protected override void OnParse(ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(decimal))return;
			if(cevent.Value.ToString()!="")
				cevent.Value=decimal.Parse(cevent.Value.ToString(),System.Globalization.NumberStyles.Currency,null);
			else
				cevent.Value=System.DBNull.Value;
			base.OnParse(cevent);
		}
		#endregion		
	}
}
