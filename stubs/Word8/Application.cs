// Stand-in for Word8.Application (Microsoft Word's automation interface; Word is not rebuilt).
// `new Word8.Application()` makes an ApplicationClass.
using System.Runtime.InteropServices;

namespace Word8
{
	[ComImport, Guid("9af3f297-10e7-4b09-a96f-08d669e88932"), CoClass(typeof(ApplicationClass))]
	public interface Application
	{
		void Activate();
		Document ActiveDocument { get; }
		Documents Documents { get; }
		string Path { get; }
		void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
		bool Visible { get; set; }
		WdWindowState WindowState { get; set; }
	}
}
