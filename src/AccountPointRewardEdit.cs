/*
 * Edits one account point reward from a DataSet the caller assigns before the form loads, binding
 * the description, points amount and active flag to its first AccountPointReward row. Accept
 * requires a description and a positive amount. It then saves the DataSet through the account
 * service and passes the returned DataSet to AcceptHandler. Cancel lists unsaved changes and
 * offers to save them, discard them or keep editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class AccountPointRewardEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private NameEdit nameEdit_Description;
		private System.Windows.Forms.Label label2;
		private MoneyEdit moneyEdit_Amount;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataSet DataSet;

		public AccountPointRewardEdit()
		{
			this.InitializeComponent();
		}

		private void AccountPointRewardEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["AccountPointReward"];
			VeldazoDR myDR = new VeldazoDR(this.DataSet.Tables["AccountPointReward"].Rows[0]);
			// An Oid of zero or below means the reward is unsaved, so the title gets " - NEW" and
			// no Oid is shown in the status panel.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + this.DataSet.Tables["AccountPointReward"].Rows[0]["Description"];
				this.SetStatusPanelOid("(" + myDR.Oid + ")");
			}
		}

		public override bool HandleAccept()
		{
			// Commits pending control edits to the row before it is validated.
			this.bindingSource1.EndEdit();
			try
			{
				AccountPointRewardDR rewardDR = new AccountPointRewardDR(this.DataSet.Tables["AccountPointReward"].Rows[0]);
				if (string.IsNullOrEmpty(rewardDR.Description))
				{
					this.nameEdit_Description.Focus();
					throw new Exception("A description must be entered");
				}
				// Zero and negative amounts both fail, and focus moves to the amount so it can be
				// corrected.
				if (rewardDR.Amount <= 0)
				{
					this.moneyEdit_Amount.Focus();
					throw new Exception("The points the reward costs must be entered");
				}
				DataSet ds = ClientApplicationManager.Instance.Factory.GetAccountService().SetAccountPointRewardDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// The message goes to the status strip and false keeps the form open.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				// Yes returns whatever HandleAccept returns, so a failed save keeps the form open
				// with its error shown.
				if (answer == DialogResult.Yes)
				{
					return this.HandleAccept();
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}
			// Reached when nothing changed or the user chose No.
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
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.moneyEdit_Amount = new Veldazo.MoneyEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(21, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Description";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit_Description.Location = new System.Drawing.Point(21, 30);
			this.nameEdit_Description.Name = "nameEdit_Description";
			this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.nameEdit_Description.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.TabIndex = 2;
			this.label2.Text = "Points";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.moneyEdit_Amount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
			this.moneyEdit_Amount.Location = new System.Drawing.Point(21, 74);
			this.moneyEdit_Amount.Name = "moneyEdit_Amount";
			this.moneyEdit_Amount.Size = new System.Drawing.Size(436, 20);
			this.moneyEdit_Amount.TabIndex = 3;
			this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit_Active.Location = new System.Drawing.Point(21, 100);
			this.switchEdit_Active.Name = "switchEdit_Active";
			this.switchEdit_Active.Size = new System.Drawing.Size(436, 20);
			this.switchEdit_Active.TabIndex = 4;
			this.switchEdit_Active.Text = "Active";
			this.bindingSource1.DataSource = typeof(Veldazo.VeldazoDR);
			this.button_Cancel.Location = new System.Drawing.Point(357, 140);
			this.button_Accept.Location = new System.Drawing.Point(241, 140);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 190);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.moneyEdit_Amount);
			this.Controls.Add(this.switchEdit_Active);
			this.Name = "AccountPointRewardEdit";
			this.Text = "Account Point Reward";
			this.Load += new System.EventHandler(this.AccountPointRewardEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
