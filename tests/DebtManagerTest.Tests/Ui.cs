using System;
using System.Windows.Forms;

namespace DebtManagerTest.Tests
{
	/// <summary>
	/// Answers a modal dialog (a form's ShowDialog or a MessageBox) that the code under test opens:
	/// a timer on the test thread finds the open form and hands it to the answer, which closes it.
	/// </summary>
	public static class Ui
	{
		public static void OnDialog<T>(Action<T> answer) where T : Form
		{
			OnForm(f => f is T, f => answer((T)f));
		}

		/// <summary>Answers the next MessageBox with the button that gives <paramref name="result"/>; the text shown goes to <paramref name="seen"/>.</summary>
		public static void OnMessageBox(DialogResult result, Action<string> seen = null)
		{
			OnForm(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				if (seen != null) seen(MessageText(f));
				f.DialogResult = result;
				f.Close();
			});
		}

		public static string MessageText(Form box)
		{
			System.Reflection.FieldInfo fi = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			return fi == null ? box.Text : (string)fi.GetValue(box);
		}

		static void OnForm(Func<Form, bool> match, Action<Form> answer)
		{
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.Visible && match(f))
					{
						t.Stop();
						t.Dispose();
						answer(f);
						return;
					}
				}
			};
			t.Start();
		}
	}
}
