/*
 * Edits one receivable contract group (code, description and active switch) bound to the first row
 * of the "ReceivableContractGroup" table in a DataSet the caller sets before the form is shown.
 * Show checks an optional SecurityCrud table before the form opens. Load binds the row and titles
 * the form. HandleAccept sends the whole set to the receivable service and passes the returned set
 * to AcceptHandler. HandleCancel lists unsaved changes and asks whether to save, discard or keep
 * editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class ReceivableContractGroupEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private SwitchEdit switchEdit_Active;
		private NameEdit nameEdit_Description;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public ReceivableContractGroupEdit()
		{
			this.InitializeComponent();
		}

		private void ReceivableContractGroupEdit_Load(object sender, EventArgs e)
		{
			// Runs before the binding source is attached, so the controls bind to the row as
			// FillEmptyBools leaves it.
			ReceivableService.FillEmptyBools(this.DataSet);
			this.bindingSource1.DataSource = this.DataSet.Tables["ReceivableContractGroup"];
			ReceivableContractGroupDR myDR = new ReceivableContractGroupDR(this.DataSet.Tables["ReceivableContractGroup"].Rows[0]);
			// An Oid of zero or less marks a row not yet saved; it gets " - NEW" and no Oid in the
			// status panel.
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

		public override bool HandleAccept()
		{
			// EndEdit writes the value still held in the focused control into the row, so that
			// value is part of what gets saved.
			this.bindingSource1.EndEdit();
			try
			{
				ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet ds = rs.SetReceivableContractGroupDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// The error is shown in the status strip, and false tells the caller nothing was
				// saved.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		/// <summary>
		/// A SecurityCrud table in the set (when the caller asked for one) stops the form from
		/// opening without read rights and makes it read-only without update rights.
		/// </summary>
		public new void Show()
		{
			if (this.DataSet.Tables.Contains("SecurityCrud"))
			{
				// Only the first SecurityCrud row is read.
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(this.DataSet.Tables["SecurityCrud"].Rows[0]);
				if (!securityCrudDR.Read)
				{
					// Throwing here means base.Show is never reached, so the form does not open.
					throw new Exception(securityCrudDR.ReadErrorText);
				}
				if (!securityCrudDR.Update)
				{
					this.SetFormReadOnly();
					this.StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}
			base.Show();
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				// Yes saves and returns HandleAccept's result, so a failed save still returns
				// false. Cancel returns false. No falls through to CancelHandler with the unsaved
				// set and returns true.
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
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 116);
			this.button_Accept.Location = new System.Drawing.Point(241, 116);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 36);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 36);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.UseVisualStyleBackColor = true;
			this.label2.Location = new System.Drawing.Point(21, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 19);
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(21, 76);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 166);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableContractGroupEdit";
			this.Text = "Receivable Contract Group";
			this.Load += new System.EventHandler(this.ReceivableContractGroupEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
