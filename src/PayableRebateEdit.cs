/*
 * Edits the single Rebate row of a DataSet that the caller sets before showing the form, bound to
 * the fields through bindingSource1. Load fills null flags so the switches can bind. Accept saves
 * through the payable service and hands the saved set back. Cancel first offers to save any
 * changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a supplier rebate: its code, description, percent and whether everyone may see it.
	/// </summary>
	public class PayableRebateEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private PercentEdit percentEdit_RebatePercent;
		private SwitchEdit switchEdit_Active;
		private SwitchEdit switchEdit_Public;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public PayableRebateEdit()
		{
			this.InitializeComponent();
		}

		private void PayableRebateEdit_Load(object sender, EventArgs e)
		{
			// Null Active or public flags become false, because the switches bind to their Checked
			// value.
			DataRow row = this.DataSet.Tables["Rebate"].Rows[0];
			foreach (string column in new string[] { "Active", "PublicBrowseAndLookup" })
			{
				if (row[column] == DBNull.Value)
				{
					row[column] = false;
				}
			}
			this.bindingSource1.DataSource = this.DataSet.Tables["Rebate"];
			RebateDR rebateDR = new RebateDR(this.DataSet.Tables["Rebate"].Rows[0]);
			// An Oid of zero or less marks a rebate not yet saved.
			if (rebateDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + rebateDR.Code + " " + rebateDR.Description;
				this.SetStatusPanelOid(rebateDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			this.bindingSource1.EndEdit();
			try
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet dataSet = payableService.SetRebateDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(dataSet);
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
			this.bindingSource1.EndEdit();
			// Not empty when the set holds changes; the text is shown in the prompt.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (answer == DialogResult.Yes)
				{
					// Yes closes only if the save works, Cancel keeps the form open, and No falls
					// through and closes without saving.
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			if (this.CancelHandler != null)
			{
				// The caller gets the unsaved set back.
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

		private int tabIndex;

		/// <summary>
		/// A captioned field with the next tab index, 20 pixels high and set 18 pixels below its
		/// label.
		/// </summary>
		private void Place(string caption, Control control, int x, int y, int width)
		{
			control.TabIndex = ++this.tabIndex;
			Label label = new Label();
			label.Location = new Point(x, y);
			label.Size = new Size(width, 18);
			label.Text = caption;
			label.TextAlign = ContentAlignment.BottomLeft;
			control.Location = new Point(x, y + 18);
			control.Size = new Size(width, 20);
			this.Controls.Add(label);
			this.Controls.Add(control);
			this.Controls.SetChildIndex(label, 0);
			this.Controls.SetChildIndex(control, 0);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.percentEdit_RebatePercent = new Veldazo.PercentEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.switchEdit_Public = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 163);
			this.button_Accept.Location = new System.Drawing.Point(241, 163);
			this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.percentEdit_RebatePercent.Name = "percentEdit_RebatePercent";
			this.percentEdit_RebatePercent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "RebatePercent", true));
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Text = "Active";
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Public.Name = "switchEdit_Public";
			this.switchEdit_Public.Text = "Public (all may browse and look up)";
			this.switchEdit_Public.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "PublicBrowseAndLookup", true));
			this.bindingSource1.DataSource = typeof(Veldazo.RebateDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 213);
			this.Place("Code", this.upperCaseEdit_Code, 21, 12, 120);
			this.Place("Description", this.nameEdit_Description, 21, 52, 436);
			this.Place("Rebate Percent", this.percentEdit_RebatePercent, 21, 92, 120);
			this.switchEdit_Active.Location = new System.Drawing.Point(353, 30);
			this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
			this.switchEdit_Public.Location = new System.Drawing.Point(180, 110);
			this.switchEdit_Public.Size = new System.Drawing.Size(277, 20);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.switchEdit_Public);
			this.Name = "PayableRebateEdit";
			this.Text = "Payable Rebate";
			this.Load += new System.EventHandler(this.PayableRebateEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.switchEdit_Active, 0);
			this.Controls.SetChildIndex(this.switchEdit_Public, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
