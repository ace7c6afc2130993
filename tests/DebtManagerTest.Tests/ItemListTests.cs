/*
 * Tests for the case item lists behind OtherListManager, one theory case per manager from Items().
 * Each case sets up the list columns, adds through the dialog, fills the list, edits, meets a
 * conflicting save and deletes, with checks against both the list text and the database. Enter
 * types (control name, value) pairs into a dialog, Shown reads them back in the same shape, and OK
 * validates the controls before clicking OK. Further tests cover an edit over a deleted visit,
 * sorting by date and amount, and the fields each valuation type keeps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UtilityLibrary.WinControls;
using Xunit;

namespace DebtManagerTest.Tests
{
	/// <summary>
	/// The case's item lists of the Other tree (OtherListManager and its dialogs), run as the
	/// program runs them: the list is set up and filled, Add, Edit and Delete open the dialog,
	/// and the values are typed into its controls.
	/// </summary>
	public class ItemListTests
	{
		/// <summary>
		/// The inserts written as literal SQL use 5, which must match this value.
		/// </summary>
		const int CaseID = 5;
		static readonly DateTime D1 = new DateTime(2021, 3, 4), D2 = new DateTime(2022, 11, 5);

		/// <summary>
		/// The helpers format dates and amounts as the lists show them under the current culture.
		/// </summary>
		static string S(DateTime d) { return d.ToShortDateString(); }
		static string C(decimal m) { return m.ToString("c"); }

		/// <summary>One list: its manager, what the user types in its dialog (control name and
		/// value pairs; a null date unticks the picker) and what the list then shows.</summary>
		public class Item
		{
			public OtherListManager Manager;
			public Type Form;
			public string Table;
			public string[] Columns;
			public object[] Add, Change;
			public string[] Added, Changed;
			/// <summary>
			/// Returning the table name labels each theory case.
			/// </summary>
			public override string ToString() { return Table; }
		}

		public static IEnumerable<object[]> Items()
		{
			// The valuation type code P is shown as its description. A currency text is entered as
			// formatted, in the form the list shows.
			yield return new object[] { new Item { Manager = new ValuationListManager(), Form = typeof(frmValuations), Table = "Valuations",
				Columns = new[] { "Valuation Date", "Valuation Type", "Valuer", "Valuation" },
				Add = new object[] { "cboValuationType", "P", "cboValuer", "VAL1", "dtpValuationDate", D1, "txtValuation", C(125000m) },
				Added = new[] { S(D1), "Professional valuation", "VAL1", C(125000m) },
				Change = new object[] { "cboValuer", "VAL2", "txtValuation", C(120000m) },
				Changed = new[] { S(D1), "Professional valuation", "VAL2", C(120000m) } } };
			// A null date unticks the picker, so the list shows an empty Date Set.
			yield return new object[] { new Item { Manager = new HoldCodeListManager(), Form = typeof(frmHoldCodes), Table = "HoldCodes",
				Columns = new[] { "Hold Code", "Description", "Date Set", "Set By" },
				Add = new object[] { "cboHoldCode", "H1", "dtpDateSet", D1, "txtUser", "jbloggs" },
				Added = new[] { "H1", "Legal hold", S(D1), "jbloggs" },
				Change = new object[] { "cboHoldCode", "H2", "dtpDateSet", null },
				Changed = new[] { "H2", "Payment plan", "", "jbloggs" } } };
			yield return new object[] { new Item { Manager = new SecondChargesListManager(), Form = typeof(frmSecondCharges), Table = "SecondCharges",
				Columns = new[] { "Company Short Name", "Company Full Name" },
				Add = new object[] { "cboCompanyName", "SC1" },
				Added = new[] { "SC1", "First Charge Co" },
				Change = new object[] { "cboCompanyName", "SC2" },
				Changed = new[] { "SC2", "Second Lender Ltd" } } };
			// A visit with no date is listed as "Date Not Specified" rather than empty.
			yield return new object[] { new Item { Manager = new VisitListManager(), Form = typeof(frmVisits), Table = "Visits",
				Columns = new[] { "Visit Date", "By", "Comments" },
				Add = new object[] { "dtpVisitDate", D1, "txtVisitMadeBy", "J Smith", "txtComments", "Nobody in" },
				Added = new[] { S(D1), "J Smith", "Nobody in" },
				Change = new object[] { "dtpVisitDate", null, "txtVisitMadeBy", "A Jones", "txtComments", "Spoke to the borrower" },
				Changed = new[] { "Date Not Specified", "A Jones", "Spoke to the borrower" } } };
			yield return new object[] { new Item { Manager = new InvestmentAccountListManager(), Form = typeof(frmInvestmentAccounts), Table = "InvestmentAccounts",
				Columns = new[] { "Account Number", "Balance", "Closed" },
				Add = new object[] { "txtAccountNumber", "INV-001", "txtBalance", C(2500.75m), "dtpClosed", null },
				Added = new[] { "INV-001", C(2500.75m), "" },
				Change = new object[] { "txtBalance", C(10m), "dtpClosed", D2 },
				Changed = new[] { "INV-001", C(10m), S(D2) } } };
			// Paid shows No or Yes depending on whether a date paid was set.
			yield return new object[] { new Item { Manager = new InvoiceListManager(), Form = typeof(frmInvoices), Table = "Invoices",
				Columns = new[] { "Invoice Date", "Source", "Type", "Amount", "Paid" },
				Add = new object[] { "dtpInvoiceDate", D1, "cboInvoiceSource", "SOL1", "txtInvoiceType", "Legal fees", "txtAmount", C(350m), "dtpDatePaid", null },
				Added = new[] { S(D1), "SOL1", "Legal fees", C(350m), "No" },
				Change = new object[] { "cboInvoiceSource", "SUR1", "txtAmount", C(420.5m), "dtpDatePaid", D2 },
				Changed = new[] { S(D1), "SUR1", "Legal fees", C(420.5m), "Yes" } } };
			yield return new object[] { new Item { Manager = new AssociatedCostListManager(), Form = typeof(frmAssociatedCosts), Table = "AssociatedCosts",
				Columns = new[] { "Date", "Amount", "Comments" },
				Add = new object[] { "dtpDate", D1, "txtAmount", C(99.99m), "txtComments", "Locksmith" },
				Added = new[] { S(D1), C(99.99m), "Locksmith" },
				Change = new object[] { "dtpDate", D2, "txtComments", "Locksmith and boarding" },
				Changed = new[] { S(D2), C(99.99m), "Locksmith and boarding" } } };
		}

		/// <summary>A fresh database with the companies and hold codes the dialogs offer.</summary>
		static void Seed()
		{
			TestDb.Create();
			// The ValidFor flags decide which companies each dialog's combo offers: valuers,
			// second charge companies or invoice sources.
			cMyDB.Execute("Insert Into Companies (ShortName, FullName, ValidForValuer, ValidForSecondCharge, ValidForInvoiceSource) Values " +
				"('VAL1', 'Valuers and Co', 1, 0, 0), ('VAL2', 'Surveyors Two', 1, 0, 0), ('SC1', 'First Charge Co', 0, 1, 0), " +
				"('SC2', 'Second Lender Ltd', 0, 1, 0), ('SOL1', 'Solicitors LLP', 0, 0, 1), ('SUR1', 'Surveyors One', 0, 0, 1)");
			cMyDB.Execute("Insert Into HoldCodeLookup (ID, Description) Values ('H1', 'Legal hold'), ('H2', 'Payment plan')");
		}

		static Control Find(Form f, string name) { return f.Controls.Find(name, true).Single(); }

		/// <summary>Types the values into the dialog's controls as a user would.</summary>
		static void Enter(Form f, object[] pairs)
		{
			// Pairs alternate control name and value, so the array must have an even length.
			for (int i = 0; i < pairs.Length; i += 2)
			{
				Control c = Find(f, (string)pairs[i]);
				object v = pairs[i + 1];
				if (c is DateTimePicker d)
				{
					// The value is set only when given; Checked then records whether a date was
					// given at all.
					if (v != null) d.Value = (DateTime)v;
					d.Checked = v != null;
				}
				else if (c is ComboBox cb) cb.SelectedValue = v;
				else c.Text = (string)v;
			}
		}

		/// <summary>What the dialog's controls show, in the form the pairs give them.</summary>
		static object[] Shown(Form f, object[] pairs)
		{
			// The clone keeps the names at even indexes, so the result compares directly with the
			// pairs typed earlier. Dates are cut to .Date to match the midnight values given.
			object[] shown = (object[])pairs.Clone();
			for (int i = 0; i < pairs.Length; i += 2)
			{
				Control c = Find(f, (string)pairs[i]);
				if (c is DateTimePicker d) shown[i + 1] = d.Checked ? (object)d.Value.Date : null;
				else if (c is ComboBox cb) shown[i + 1] = cb.SelectedValue;
				else shown[i + 1] = c.Text;
			}
			return shown;
		}

		/// <summary>Leaving the controls pushes their values into the row; then OK is clicked.</summary>
		static void OK(DebtBaseForm f)
		{
			f.ValidateChildren();
			f.cmdOK.PerformClick();
		}

		static string[] Texts(ListViewItem i) { return i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray(); }

		static int Count(string sql) { return Convert.ToInt32(TestDb.Value(sql)); }

		[Theory]
		[MemberData(nameof(Items))]
		public void AListShowsItsRowsAndAddsEditsAndDeletesThemThroughItsDialog(Item item)
		{
			Seed();
			var lvw = new ListViewEx { Size = new Size(600, 200) };
			item.Manager.SetupColums(lvw);
			Assert.Equal(item.Columns, lvw.Columns.Cast<ColumnHeader>().Select(h => h.Text));

			// The answers only look and type; the checks come after the dialog has closed.
			Type opened = null;
			// The handler records the dialog type so the test can check which form the manager
			// opened.
			Ui.OnDialog<DebtBaseForm>(f => { opened = f.GetType(); Enter(f, item.Add); OK(f); });
			item.Manager.Add(CaseID);
			Assert.Equal(item.Form, opened);
			Assert.Equal(1, Count("Select Count(*) From " + item.Table + " Where CaseID = 5 And CreateUser = 'admin'"));
			item.Manager.FillList(lvw, CaseID);
			Assert.Equal(item.Added, Texts(lvw.Items.Cast<ListViewItem>().Single()));
			// The item's Tag carries the new row's ID, used for Edit and Delete.
			int id = (int)lvw.Items[0].Tag;

			object[] shown = null;
			Ui.OnDialog<DebtBaseForm>(f => { shown = Shown(f, item.Add); Enter(f, item.Change); OK(f); });
			item.Manager.Edit(id);
			// The reopened dialog shows the stored values exactly as they were typed.
			Assert.Equal(item.Add, shown);
			item.Manager.FillList(lvw, CaseID);
			Assert.Equal(item.Changed, Texts(lvw.Items[0]));

			// Someone else saves the row while it is open: the conflict dialog lists what differs
			// and Save keeps this user's values.
			string[] differ = null;
			Ui.OnDialog<DebtBaseForm>(f =>
			{
				Enter(f, item.Add);
				// The row is stamped as saved by another user while the dialog is open, before OK.
				cMyDB.Execute("Update " + item.Table + " Set LastUpdated = '2030-01-01 00:00:00.000', LastUser = 'other' Where ID = " + id);
				OK(f);
			});
			Ui.OnDialog<RecordConflict>(f =>
			{
				differ = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				f.AcceptButton.PerformClick();
			});
			item.Manager.Edit(id);
			var form = (DebtBaseForm)Activator.CreateInstance(item.Form);
			// The expected differences come from a throwaway instance of the form. Each control
			// named in Change gives the field of its first data binding. Because the Add values
			// were typed over a row holding the Change values, exactly those fields differ, plus
			// the stamp fields.
			var changedColumns = Enumerable.Range(0, item.Change.Length / 2).Select(i => Find(form, (string)item.Change[2 * i]).DataBindings[0].BindingMemberInfo.BindingField).ToArray();
			form.Dispose();
			Assert.Equal(changedColumns.Concat(new[] { "LastUpdated", "LastUser" }).OrderBy(s => s), differ.OrderBy(s => s));
			item.Manager.FillList(lvw, CaseID);
			// After Save the row holds this user's values again, so the list shows the Added
			// texts.
			Assert.Equal(item.Added, Texts(lvw.Items[0]));

			item.Manager.Delete(id);
			// The delete left no row in the table, not just none for this case.
			Assert.Equal(0, Count("Select Count(*) From " + item.Table));
			item.Manager.FillList(lvw, CaseID);
			Assert.Empty(lvw.Items);
		}

		[Fact]
		public void AnEditOverAVisitDeletedMeanwhileSaysSo()
		{
			TestDb.Create();
			// In a fresh table the inserted visit gets ID 1, which is the ID edited below.
			cMyDB.Execute("Insert Into Visits (CaseID, VisitMadeBy, LastUpdated, LastUser) Values (5, 'J Smith', '2024-01-01 00:00:00.000', 'admin')");
			string said = null;
			Ui.OnDialog<frmVisits>(f =>
			{
				Enter(f, new object[] { "txtVisitMadeBy", "A Jones" });
				cMyDB.Execute("Delete From Visits");
				OK(f);
			});
			Ui.OnMessageBox(DialogResult.OK, text => said = text);
			new VisitListManager().Edit(1);
			Assert.Equal("This item has been deleted by another user, your changes could not be saved.", said);
			// The failed save did not write the row back.
			Assert.Equal(0, Count("Select Count(*) From Visits"));
		}

		[Fact]
		public void ListsSortByDateAndAmountRatherThanByText()
		{
			TestDb.Create();
			// The dates and amounts are chosen so that their text order differs from their real
			// order.
			cMyDB.Execute("Insert Into Invoices (CaseID, InvoiceDate, Amount) Values (5, '2021-03-04 00:00:00.000', 9), (5, '2020-12-25 00:00:00.000', 10), (5, '2021-01-10 00:00:00.000', 100)");
			var lvw = new ListViewEx { Dock = DockStyle.Fill, SortingEnabled = true, HeaderStyle = ColumnHeaderStyle.Clickable };
			var shown = new Form { ClientSize = new Size(600, 200) };
			shown.Controls.Add(lvw);
			shown.Show();
			var manager = new InvoiceListManager();
			manager.SetupColums(lvw);
			manager.FillList(lvw, CaseID);
			// OnColumnClick is protected, so it is called by reflection to act as a header click.
			var click = typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			click.Invoke(lvw, new object[] { new ColumnClickEventArgs(0) });
			Assert.Equal(new[] { new DateTime(2020, 12, 25), new DateTime(2021, 1, 10), new DateTime(2021, 3, 4) }.Select(S), lvw.Items.Cast<ListViewItem>().Select(i => i.Text));
			click.Invoke(lvw, new object[] { new ColumnClickEventArgs(3) });
			// 9, 10, 100 is numeric order; as text, 10 and 100 would come before 9.
			Assert.Equal(new[] { C(9m), C(10m), C(100m) }, lvw.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
			shown.Dispose();
		}

		[Theory]
		[InlineData("P", "Valuer DateInstructed ValuationFee Valuation ValuationDate ERP ERRP", "Date Instructed")]
		[InlineData("O", "Valuer DateInstructed Valuation ValuationDate ReplyReferred", "Date Contacted")]
		[InlineData("M", "Valuation ValuationDate", "Date Instructed")]
		[InlineData("R", "Valuer DateInstructed Valuation ValuationDate ReplyReferred", "Date Contacted")]
		public void AValuationShowsAndKeepsOnlyTheFieldsOfItsType(string type, string fields, string instructedCaption)
		{
			Seed();
			// Every valuation field is filled, so the save must clear those that do not belong to
			// the type.
			cMyDB.Execute("Insert Into Valuations (CaseID, ValuationType, Valuer, DateInstructed, ValuationFee, Valuation, ValuationDate, ReplyReferred, ERP, ERRP, LastUpdated) " +
				"Values (5, '" + type + "', 'VAL1', '2021-01-01 00:00:00.000', 250, 125000, '2021-02-01 00:00:00.000', '2021-03-01 00:00:00.000', 1000, 2000, '2024-01-01 00:00:00.000')");
			var controls = new Dictionary<string, string> { { "Valuer", "cboValuer" }, { "DateInstructed", "dtpInstructed" }, { "ValuationFee", "txtValuationFee" },
				{ "Valuation", "txtValuation" }, { "ValuationDate", "dtpValuationDate" }, { "ReplyReferred", "dtpReplyReferred" }, { "ERP", "txtERP" }, { "ERRP", "txtERRP" } };
			var kept = fields.Split(' ');
			string[] visible = null;
			string caption = null;
			Ui.OnDialog<frmValuations>(f =>
			{
				// Keys are taken in the dictionary's order, which follows the order of the fields
				// strings, so the arrays compare directly.
				visible = controls.Keys.Where(k => Find(f, controls[k]).Visible).ToArray();
				caption = Find(f, "lblInstructed").Text;
				OK(f);
			});
			new ValuationListManager().Edit(1);
			Assert.Equal(kept, visible);
			Assert.Equal(instructedCaption, caption);
			var row = TestDb.Rows("Select * From Valuations").Rows[0];
			Assert.Equal(type, row["ValuationType"]);
			// After OK only the type's own fields are non-null.
			Assert.Equal(kept, controls.Keys.Where(k => row[k] != DBNull.Value));
		}
	}
}
