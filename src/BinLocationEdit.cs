/*
 * Edits one BinLocation row of a caller-supplied DataSet, bound through bindingSource1 to code,
 * description and active controls. Before saving, Accept checks the user against the bin location
 * maintenance role read from the stock manager settings. It then saves through
 * SetBinLocationDataSet and passes the returned DataSet to AcceptHandler. Errors stay on the form,
 * shown in the status strip.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Edits a bin location: its code, description and whether it is active.
	/// </summary>
	public class BinLocationEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private UpperCaseEdit upperCaseEdit_Code;
		private NameEdit nameEdit_Description;
		private SwitchEdit switchEdit_Active;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must contain a BinLocation table with at least one row before Load runs.
		/// </summary>
		public DataSet DataSet;

		public BinLocationEdit()
		{
			this.InitializeComponent();
		}

		private void BinLocationEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["BinLocation"];
			BinLocationDR myDR = new BinLocationDR(this.DataSet.Tables["BinLocation"].Rows[0]);
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.Code;
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Commits the pending control edit into the row before the security check and the save
			// read it.
			this.bindingSource1.EndEdit();
			try
			{
				StockManagerDR stockManagerDR = ClientApplicationManager.Instance.Factory.GetStockService().GetStockManagerDR();
				// The role check runs before the save, so any exception it raises skips the save
				// and lands in the status strip.
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.BinLocationMaintenanceSecurityRole);
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet ds = cs.SetBinLocationDataSet(this.DataSet);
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

		/// <summary>
		/// Closes without checking for unsaved changes and passes the unsaved DataSet to
		/// CancelHandler.
		/// </summary>
		public override bool HandleCancel()
		{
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
			this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
			this.nameEdit_Description = new Veldazo.NameEdit();
			this.switchEdit_Active = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 123);
			this.button_Accept.Location = new System.Drawing.Point(241, 123);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 19);
			this.label1.Text = "Code";
			this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit_Code.Location = new System.Drawing.Point(21, 36);
			this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
			this.upperCaseEdit_Code.Size = new System.Drawing.Size(103, 20);
			this.upperCaseEdit_Code.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.Text = "Description";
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
			this.bindingSource1.DataSource = typeof(Veldazo.BinLocationDR);
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.switchEdit_Active);
			this.Controls.Add(this.nameEdit_Description);
			this.Controls.Add(this.upperCaseEdit_Code);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "BinLocationEdit";
			this.Text = "Bin Location";
			this.Load += new System.EventHandler(this.BinLocationEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
