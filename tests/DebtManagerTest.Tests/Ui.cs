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

		/// <summary>
		/// Answers the next folder or file dialog (under Mono a CommonDialog shows a form of type
		/// DialogForm, e.g. "Browse For Folder"): <paramref name="fill"/> gets the dialog behind it
		/// (FolderBrowserDialog, OpenFileDialog ...) to set the choice on, then OK is pressed.
		/// </summary>
		public static void OnCommonDialog(Action<CommonDialog> fill)
		{
			OnForm(f => f.GetType().Name == "DialogForm", f =>
			{
				fill((CommonDialog)f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f));
				f.DialogResult = DialogResult.OK;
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
