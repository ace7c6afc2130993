using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Binds a DateTimePicker's Checked property to a date column that may be empty: DBNull shows
	/// unchecked, a date shows checked with that date in the picker. Unchecking stores DBNull,
	/// checking stores the picker's date.
	/// </summary>
	public class DTPBinding : System.Windows.Forms.Binding
	{
		public DTPBinding(string PropertyName, object DataSource, string DataMember)
			: base(PropertyName, DataSource, DataMember)
		{
		}

		protected override void OnFormat(ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(bool)) return;
			if(cevent.Value.Equals(System.DBNull.Value))
				cevent.Value = false;
			else
			{
				((DateTimePicker)this.Control).Value = (DateTime)cevent.Value;
				cevent.Value = true;
			}
			base.OnFormat(cevent);
		}

		protected override void OnParse(ConvertEventArgs cevent)
		{
			if(cevent.DesiredType != typeof(DateTime)) return;
			if((bool)cevent.Value)
				cevent.Value = ((DateTimePicker)this.Control).Value;
			else
				cevent.Value = System.DBNull.Value;
			base.OnParse(cevent);
		}
	}
}
