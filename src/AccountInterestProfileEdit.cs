/*
 * Edits one account interest profile and its rate rows, all held in a DataSet the caller assigns
 * before the form loads. Load binds the header controls to the first AccountInterestProfile row
 * and the grid to the AccountInterestProfileRate table. Add, Edit and Delete change rate rows in
 * that same DataSet. Adding and editing open an AccountInterestProfileRateEdit window that shares
 * the DataSet. Accept checks the code, sends the whole DataSet to the account service and passes
 * the returned DataSet to AcceptHandler. Cancel offers to save any changes first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class AccountInterestProfileEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label2;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private Veldazo.DataGridViewBase dataGridViewBase_Rates;
		private System.Windows.Forms.Button button_AddRate;
		private System.Windows.Forms.Button button_EditRate;
		private System.Windows.Forms.Button button_DeleteRate;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must be set before the form is shown, because Load reads Rows[0] of
		/// AccountInterestProfile and an empty table throws there.
		/// </summary>
		public DataSet DataSet;

		public AccountInterestProfileEdit()
		{
			this.InitializeComponent();
		}

		private void AccountInterestProfileEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["AccountInterestProfile"];
			VeldazoDR myDR = new VeldazoDR(this.DataSet.Tables["AccountInterestProfile"].Rows[0]);
			// An Oid of zero or below marks a profile not yet saved, so the title gets " - NEW"
			// and no Oid is put in the status panel.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + this.DataSet.Tables["AccountInterestProfile"].Rows[0]["Description"];
				this.SetStatusPanelOid("(" + myDR.Oid + ")");
			}
			this.dataGridViewBase_Rates.SetDefaultsForADataGridView();
			this.LoadRates();
		}

		public override bool HandleAccept()
		{
			// EndEdit pushes pending control edits into the bound row, so the code check below
			// sees what was typed.
			this.bindingSource1.EndEdit();
			try
			{
				if (string.IsNullOrEmpty(new AccountInterestProfileDR(this.DataSet.Tables["AccountInterestProfile"].Rows[0]).Code))
				{
					this.upperCaseEdit_Code.Focus();
					throw new Exception("A code must be entered");
				}
				// Only the service's returned DataSet reaches AcceptHandler; the form's own
				// DataSet field is left as it was.
				DataSet ds = ClientApplicationManager.Instance.Factory.GetAccountService().SetAccountInterestProfileDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// Validation and service errors both end here: the message goes to the status
				// strip and false keeps the form open.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// Yes saves through HandleAccept and returns its result, Cancel keeps the form open,
			// and No falls through to hand the unsaved DataSet to CancelHandler.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataSet);
			}
			return true;
		}

		private void LoadRates()
		{
			this.dataGridViewBase_Rates.DataSource = this.DataSet.Tables["AccountInterestProfileRate"];
		}

		private void RateAcceptCallback(object callbackObject)
		{
			if (!this.IsDisposed)
			{
				this.dataGridViewBase_Rates.Refresh();
			}
		}

		private void RateAddCancelCallback(object callbackObject)
		{
			DataRow row = callbackObject as DataRow;
			// A row is removed only if it is still Added and its initiation date was never set,
			// which is an abandoned new rate; a new rate that was given a date stays.
			if (!this.IsDisposed && row != null && row.RowState == DataRowState.Added && new AccountInterestProfileRateDR(row).InitiationDate == DateTime.MinValue)
			{
				row.Table.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Opens the rate edit on a new rate row of the profile.
		/// </summary>
		private void button_AddRate_Click(object sender, EventArgs e)
		{
			try
			{
				DataTable rates = this.DataSet.Tables["AccountInterestProfileRate"];
				DataRow row = rates.NewRow();
				// Links the new rate to the profile's Oid before the row joins the table.
				new AccountInterestProfileRateDR(row).AccountInterestProfile = new AccountInterestProfileDR(this.DataSet.Tables["AccountInterestProfile"].Rows[0]).Oid;
				rates.Rows.Add(row);
				// RateAddCancelCallback is passed so that cancelling the rate window discards the
				// blank row added just above.
				this.OpenRate(row, new Callback(this.RateAddCancelCallback));
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_EditRate_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow row = this.dataGridViewBase_Rates.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Select the rate to edit");
				}
				// No cancel handler here, so cancelling an edit of an existing rate leaves that
				// row in the table.
				this.OpenRate(row, null);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_DeleteRate_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow row = this.dataGridViewBase_Rates.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Select the rate to delete");
				}
				// Delete marks a saved row as Deleted for the service to remove, and takes an
				// Added row out of the table at once.
				row.Delete();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void OpenRate(DataRow row, Callback cancelHandler)
		{
			AccountInterestProfileRateEdit rateEdit = new AccountInterestProfileRateEdit();
			rateEdit.MdiParent = this.MdiParent;
			// The rate window works on this same DataSet, so its changes are saved together with
			// the profile on Accept.
			rateEdit.DataSet = this.DataSet;
			rateEdit.DataRowPassed = row;
			// Accepting a rate only repaints the grid; both callbacks check IsDisposed in case
			// this form closed while the rate window was open.
			rateEdit.AcceptHandler = new Callback(this.RateAcceptCallback);
			rateEdit.CancelHandler = cancelHandler;
			rateEdit.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.dataGridViewBase_Rates = new Veldazo.DataGridViewBase();
			this.button_AddRate = new System.Windows.Forms.Button();
			this.button_EditRate = new System.Windows.Forms.Button();
			this.button_DeleteRate = new System.Windows.Forms.Button();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(21, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 30);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(436, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(21, 74);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_Description.TabIndex = 3;
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(21, 100);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(436, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.dataGridViewBase_Rates.AutoGenerateColumns = false;
			this.dataGridViewBase_Rates.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn() { DataPropertyName = "InitiationDate", HeaderText = "Initiation Date", Name = "InitiationDate", Width = 110 });
			this.dataGridViewBase_Rates.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn() { DataPropertyName = "MatrixCode", HeaderText = "Rate Matrix", Name = "MatrixCode", Width = 100 });
			this.dataGridViewBase_Rates.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn() { DataPropertyName = "MatrixDescription", HeaderText = "Description", Name = "MatrixDescription", AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill });
			this.dataGridViewBase_Rates.Location = new System.Drawing.Point(21, 126);
			this.dataGridViewBase_Rates.Name = "dataGridViewBase_Rates";
			this.dataGridViewBase_Rates.Size = new System.Drawing.Size(436, 160);
			this.button_AddRate.Location = new System.Drawing.Point(21, 126 + 166);
			this.button_AddRate.Size = new System.Drawing.Size(100, 24);
			this.button_AddRate.Name = "button_AddRate";
			this.button_AddRate.Text = "Add Rate";
			this.button_AddRate.Click += new System.EventHandler(this.button_AddRate_Click);
			this.button_EditRate.Location = new System.Drawing.Point(127, 126 + 166);
			this.button_EditRate.Size = new System.Drawing.Size(100, 24);
			this.button_EditRate.Name = "button_EditRate";
			this.button_EditRate.Text = "Edit Rate";
			this.button_EditRate.Click += new System.EventHandler(this.button_EditRate_Click);
			this.button_DeleteRate.Location = new System.Drawing.Point(233, 126 + 166);
			this.button_DeleteRate.Size = new System.Drawing.Size(100, 24);
			this.button_DeleteRate.Name = "button_DeleteRate";
			this.button_DeleteRate.Text = "Delete Rate";
			this.button_DeleteRate.Click += new System.EventHandler(this.button_DeleteRate_Click);
			this.bindingSource1.DataSource = typeof(Veldazo.VeldazoDR);
			this.button_Cancel.Location = new System.Drawing.Point(357, 336);
			this.button_Accept.Location = new System.Drawing.Point(241, 336);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 386);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.dataGridViewBase_Rates);
			this.Controls.Add(this.button_AddRate);
			this.Controls.Add(this.button_EditRate);
			this.Controls.Add(this.button_DeleteRate);
			this.Name = "AccountInterestProfileEdit";
			this.Text = "Account Interest Profile";
			this.Load += new System.EventHandler(this.AccountInterestProfileEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
