/*
 * Edits one general ledger report line through a detached copy of the row it is given, so the
 * caller's row changes only on a successful accept. The Load handler first makes sure the row's
 * table has every report-line column, then clones the row into its own table and binds all fields
 * to that clone. Accept pushes pending control values into the clone, validates it, and only then
 * copies it back over DataRow and hands DataRow to AcceptHandler. Cancel discards edits and leaves
 * DataRow as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits one line of a general ledger report (the row handed in): its description and notes,
	/// the accounts it adds up (a code range and/or an account type) or the running total it shows,
	/// the running total it adds to, and whether credits show positive.
	/// </summary>
	public class GeneralLedgerReportLineEdit : BaseEditForm
	{
		/// <summary>
		/// Must be set before the form loads; its table may gain columns during Load.
		/// </summary>
		public DataRow DataRow;
		private BindingSource bindingSource1;

		public GeneralLedgerReportLineEdit()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.Bind(ScreenLayout.Field(this, new IntegerEdit(), "integerEdit_SortOrder", "Sort order", 12, 10, 80, 0), "Value", "SortOrder");
			this.Bind(ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 100, 10, 330, 1), "Text", "Description");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_StartCode", "From account code", 12, 48, 200, 2), "Text", "StartGeneralLedgerAccountCode");
			this.Bind(ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_EndCode", "To account code", 230, 48, 200, 3), "Text", "EndGeneralLedgerAccountCode");
			this.Bind(ScreenLayout.Field(this, new GeneralLedgerAccountTypeLookUp(), "generalLedgerAccountTypeLookUp1", "Account type", 12, 86, 418, 4), "Value", "GeneralLedgerAccountType");
			this.Bind(ScreenLayout.Field(this, new IntegerEdit(), "integerEdit_AddToTotal", "Add to total (1-9)", 12, 124, 120, 5), "Value", "AddToTotal");
			this.Bind(ScreenLayout.Field(this, new IntegerEdit(), "integerEdit_GetFromTotal", "Show total (1-9)", 140, 124, 120, 6), "Value", "GetFromTotal");
			this.Bind(ScreenLayout.Place(this, new SwitchEdit(), "switchEdit_ReverseSign", 270, 142, 160, 7), "Checked", "ReverseSign").Text = "Credits as positive";
			this.Bind(ScreenLayout.Field(this, new GeneralTextEdit(), "generalTextEdit_Notes", "Notes", 12, 162, 418, 8), "Text", "Notes");
			this.ClientSize = new System.Drawing.Size(450, 250);
			this.Name = "GeneralLedgerReportLineEdit";
			this.Text = "General Ledger Report Line";
			this.Load += new EventHandler(this.GeneralLedgerReportLineEdit_Load);
			this.MoveCancelAndAcceptButton();
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Binds with formatting enabled and returns the same control, so a call can be chained, as
		/// the sign switch does when it sets its caption.
		/// </summary>
		private T Bind<T>(T control, string property, string column) where T : Control
		{
			control.DataBindings.Add(new Binding(property, this.bindingSource1, column, true));
			return control;
		}

		private void GeneralLedgerReportLineEdit_Load(object sender, EventArgs e)
		{
			// Adds any missing report-line columns to the caller's table first, so the clone
			// carries every column the controls bind to.
			VeldazoDR.AddColumnsToTable(this.DataRow.Table, GeneralLedgerReportLineDR.DBColumnDefinitions);
			System.Data.DataTable line = VeldazoDR.CreateTableAndCloneRow(this.DataRow);
			ScreenLayout.EmptyFlagsFalse(line);
			this.bindingSource1.DataSource = line;
		}

		public override bool HandleAccept()
		{
			// Ends the edit first so values still held in a focused control reach the clone before
			// validation reads it.
			this.bindingSource1.EndEdit();
			try
			{
				DataTable edited = (DataTable)this.bindingSource1.DataSource;
				// A failed check throws, so the copy below is skipped, DataRow keeps its old
				// values, and the message goes to the status strip.
				new GeneralLedgerReportLineDR(edited.Rows[0]).CheckValidAndSetLastError();
				VeldazoDR.CopyFromOneRowToAnotherRow(edited.Rows[0], this.DataRow);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataRow);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// DataRow was never touched, so cancelling only drops the clone's pending edit.
			this.bindingSource1.CancelEdit();
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataRow);
			}
			return true;
		}
	}
}
