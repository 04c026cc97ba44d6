/*
 * Edits the single pay group row of a DataSet that is handed in before the form is shown; the
 * controls bind to its "PayGroup" table through one binding source. Show checks rights first,
 * using an optional "SecurityCrud" table that travels in the same DataSet. Accept saves through
 * the payroll service and passes the returned DataSet to the accept handler. Cancel first offers
 * to save any changes it detects and then reports back with the form's own DataSet.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a pay group: its code and description, how often it is paid, and the period end and pay
	/// date of its next pay.
	/// </summary>
	public class PayGroupEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private BaseCombo baseCombo_Frequency;
		private DateEdit dateEdit_NextPeriodEndDate;
		private DateEdit dateEdit_NextPayDate;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public PayGroupEdit()
		{
			this.InitializeComponent();
			// Lists the enumFrequency values, with Weekly passed as the initial choice, before
			// binding sets the row's Frequency.
			this.baseCombo_Frequency.InitialiseComboUsingEnum(typeof(enumFrequency), enumFrequency.Weekly);
		}

		private void PayGroupEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["PayGroup"];
			PayGroupDR myDR = new PayGroupDR(this.DataSet.Tables["PayGroup"].Rows[0]);
			// An Oid of zero or less marks a pay group that has not been saved yet.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Description;
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		/// <summary>
		/// Without read rights the window is not shown; without update rights it opens read-only.
		/// </summary>
		public new void Show()
		{
			// Without a SecurityCrud table no rights are checked and the form opens editable.
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				SecurityCrudDR crud = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!crud.Read)
				{
					// The exception goes back to the caller before base.Show, so the window never
					// appears.
					throw new Exception(crud.ReadErrorText);
				}
				if (!crud.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = crud.UpdateErrorText;
				}
			}
			base.Show();
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				PayrollService service = ClientApplicationManager.Instance.Factory.GetPayrollService();
				DataSet ds = service.SetPayGroupDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// EndEdit rather than CancelEdit, so edits still pending in the controls reach the
			// DataSet and are counted as changes.
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				// Yes returns whatever the save returns, so a failed save keeps the form open;
				// Cancel keeps it open; No falls through to the cancel handler without saving.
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.baseCombo_Frequency = new Veldazo.BaseCombo();
			this.dateEdit_NextPeriodEndDate = new Veldazo.DateEdit();
			this.dateEdit_NextPayDate = new Veldazo.DateEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 203);
			this.button_Accept.Location = new System.Drawing.Point(241, 203);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 36);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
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
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 36);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			this.label3.Location = new System.Drawing.Point(21, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "Frequency";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_Frequency.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Frequency", true));
			this.baseCombo_Frequency.Location = new System.Drawing.Point(21, 115);
			this.baseCombo_Frequency.Name = "baseCombo_Frequency";
			this.baseCombo_Frequency.Size = new System.Drawing.Size(150, 21);
			this.baseCombo_Frequency.TabIndex = 6;
			this.label4.Location = new System.Drawing.Point(21, 139);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 18);
			this.label4.TabIndex = 7;
			this.label4.Text = "Next Period End Date";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_NextPeriodEndDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NextPeriodEndDate", true));
			this.dateEdit_NextPeriodEndDate.Location = new System.Drawing.Point(21, 157);
			this.dateEdit_NextPeriodEndDate.Name = "dateEdit_NextPeriodEndDate";
			this.dateEdit_NextPeriodEndDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_NextPeriodEndDate.TabIndex = 8;
			this.label5.Location = new System.Drawing.Point(190, 139);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(150, 18);
			this.label5.TabIndex = 9;
			this.label5.Text = "Next Pay Date";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_NextPayDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "NextPayDate", true));
			this.dateEdit_NextPayDate.Location = new System.Drawing.Point(190, 157);
			this.dateEdit_NextPayDate.Name = "dateEdit_NextPayDate";
			this.dateEdit_NextPayDate.Size = new System.Drawing.Size(100, 20);
			this.dateEdit_NextPayDate.TabIndex = 10;
			this.bindingSource1.DataSource = typeof(Veldazo.PayGroupDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 253);
			this.Controls.Add(this.dateEdit_NextPayDate);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.dateEdit_NextPeriodEndDate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.baseCombo_Frequency);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "PayGroupEdit";
			this.Text = "Pay Group";
			this.Load += new System.EventHandler(this.PayGroupEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
			this.Controls.SetChildIndex(this.nameEdit_Description, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.baseCombo_Frequency, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.dateEdit_NextPeriodEndDate, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.dateEdit_NextPayDate, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
