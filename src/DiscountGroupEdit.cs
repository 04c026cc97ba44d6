/*
 * Edits one discount group row, bound through bindingSource1 to the "DiscountGroup" table of a
 * caller-supplied DataSet, with code, description, active flag, rebate, buying group code and a
 * maintained switch. Load prepares the set and titles the form; Accept pushes pending edits and
 * saves through the receivable service, handing the returned set to AcceptHandler. Cancel prompts
 * when HelperDataSet reports changes, and may save, keep the form open or discard.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class DiscountGroupEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private UpperCaseEdit upperCaseEdit_Code;
		private System.Windows.Forms.Label label1;
		private SwitchEdit switchEdit_Active;
		private NameEdit nameEdit_Description;
		private System.Windows.Forms.Label label2;
		private PayableRebateLookup payableRebateLookUp1;
		private System.Windows.Forms.Label label3;
		private UpperCaseEdit upperCaseEdit_TaldazaRalbedorCode;
		private System.Windows.Forms.Label label4;
		private SwitchEdit switchEdit_TaldazaMaintained;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public DiscountGroupEdit()
		{
			this.InitializeComponent();
		}

		private void DiscountGroupEdit_Load(object sender, EventArgs e)
		{
			// Runs on the set before binding, so the bound controls read the rows as this call
			// leaves them.
			ReceivableService.FillEmptyBools(this.DataSet);
			this.bindingSource1.DataSource = this.DataSet.Tables["DiscountGroup"];
			// Reads row 0 of the table, so the set must already hold at least one row.
			DiscountGroupDR myDR = new DiscountGroupDR(this.DataSet.Tables["DiscountGroup"].Rows[0]);
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Description;
				// Shows the bare Oid, with no parentheses.
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Moves values still held in the bound controls into the row before it is saved.
			this.bindingSource1.EndEdit();
			try
			{
				ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet ds = rs.SetDiscountGroupDataSet(false, this.DataSet);
				if (this.AcceptHandler != null)
				{
					// The handler receives the set returned by SetDiscountGroupDataSet, not this
					// form's DataSet.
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
			this.bindingSource1.EndEdit();
			// A non-empty change description triggers the prompt: Yes saves through HandleAccept,
			// Cancel keeps the form open, and No falls through to CancelHandler.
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
			this.payableRebateLookUp1 = new Veldazo.PayableRebateLookup();
			this.label3 = new System.Windows.Forms.Label();
			this.upperCaseEdit_TaldazaRalbedorCode = new Veldazo.UpperCaseEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.switchEdit_TaldazaMaintained = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 196);
			this.button_Accept.Location = new System.Drawing.Point(241, 196);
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
			this.label3.Location = new System.Drawing.Point(21, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(436, 19);
			this.label3.Text = "Rebate";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.payableRebateLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rebate", true));
			this.payableRebateLookUp1.Location = new System.Drawing.Point(21, 116);
			this.payableRebateLookUp1.Name = "payableRebateLookUp1";
			this.payableRebateLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label4.Location = new System.Drawing.Point(21, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(200, 19);
			this.label4.Text = "Buying group code";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_TaldazaRalbedorCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_TaldazaRalbedorCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "TaldazaRalbedorCode", true));
			this.upperCaseEdit_TaldazaRalbedorCode.Location = new System.Drawing.Point(21, 156);
			this.upperCaseEdit_TaldazaRalbedorCode.Name = "upperCaseEdit_TaldazaRalbedorCode";
			this.upperCaseEdit_TaldazaRalbedorCode.Size = new System.Drawing.Size(200, 20);
			this.switchEdit_TaldazaMaintained.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "TaldazaMaintained", true));
			this.switchEdit_TaldazaMaintained.Location = new System.Drawing.Point(250, 156);
			this.switchEdit_TaldazaMaintained.Name = "switchEdit_TaldazaMaintained";
			this.switchEdit_TaldazaMaintained.Size = new System.Drawing.Size(207, 20);
			this.switchEdit_TaldazaMaintained.Text = "TaldazaMaintained";
			this.switchEdit_TaldazaMaintained.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 246);
			this.Controls.Add(this.switchEdit_TaldazaMaintained);
			this.Controls.Add(this.upperCaseEdit_TaldazaRalbedorCode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.payableRebateLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label1);
			this.Name = "DiscountGroupEdit";
			this.Text = "Discount Group";
			this.Load += new System.EventHandler(this.DiscountGroupEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
