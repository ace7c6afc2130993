/*
 * Binds a DateTime source to a text property: it shows the date as short date text and turns typed
 * text back into a DateTime, or into DBNull when the text is empty.
 */
using System;
using System.Windows.Forms ;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for ShortDateBinding.
	/// </summary>
	public class ShortDateBinding : System.Windows.Forms.Binding
	{
		public ShortDateBinding ( string PropertyName , object DataSource , string DataMember ) 
			: base (  PropertyName ,  DataSource ,  DataMember )
		{}
        protected override void OnFormat(ConvertEventArgs cevent)
		{
			// For any other target type the method returns before base.OnFormat, so no Format
			// event is raised.
			if ( cevent.DesiredType != typeof(string)) return;
			if (cevent.Value.Equals(System.DBNull.Value)) 
			{}
			else cevent.Value = ((DateTime)cevent.Value).ToShortDateString();
			base.OnFormat(cevent);
		}


		protected override void OnParse(System.Windows.Forms.ConvertEventArgs cevent)
		{
			if ( cevent.DesiredType != typeof(DateTime))
				return;
			if (cevent.Value.ToString() != "")
				cevent.Value = System.DateTime.Parse(cevent.Value.ToString());
			else
				cevent.Value = System.DBNull.Value ;
			base.OnParse(cevent);
		} // end override
	}
}
