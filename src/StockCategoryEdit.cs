/*
 * Edit form for one stock category row, bound through bindingSource1 to the StockCategory table of
 * the public DataSet, which must be set before the form is shown. Show applies the optional
 * SecurityCrud permissions and Load sets the title. HandleAccept saves through the stock service
 * and passes the returned data set to AcceptHandler. HandleCancel asks whether unsaved changes
 * should be saved, discarded or kept open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
	public class StockCategoryEdit : BaseEditForm
	{
		public DataSet DataSet;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private SwitchEdit switchEdit1;
		private System.Windows.Forms.BindingSource bindingSource1;
		private UpperCaseEdit upperCaseEdit1;
		private NameEdit nameEdit1;
		private DiscountGroupLookUp discountGroupLookUp1;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp1;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp3;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp4;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp8;
		private PercentEdit percentEdit1;
		private Label label4;


		public StockCategoryEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebinds to the real table, replacing the design-time StockCategoryDR type. An Oid of
		/// zero or less marks a record not yet saved, so no status Oid is shown for it.
		/// </summary>
		private void StockCategoryEdit_Load_1(object sender, EventArgs e)
		{
			bindingSource1.DataSource = DataSet.Tables["StockCategory"];

			StockCategoryDR dr = new StockCategoryDR(DataSet.Tables["StockCategory"].Rows[0]);

			if(dr.Oid <= 0)
			{
				this.Text += " - NEW";
				return;
			}

			this.Text += " - " + dr.Description;
			SetStatusPanelOid(dr.Oid.ToString());
		}

		/// <summary>
		/// Without a read right the form throws instead of opening. Without an update right it
		/// opens read-only, with the reason in the status strip. A data set lacking the
		/// SecurityCrud table opens fully editable.
		/// </summary>
		public new void Show()
		{
			DataTable dataTable = null;
			if(DataSet.Tables.Contains("SecurityCrud"))
			{
				dataTable = DataSet.Tables["SecurityCrud"];
				SecurityCrudDR securityCrudDR = new SecurityCrudDR(dataTable.Rows[0]);

				if (!securityCrudDR.Read)
					throw new Exception(securityCrudDR.ReadErrorText);

				if (! securityCrudDR.Update)
				{
					SetFormReadOnly();
					StatusStripText = securityCrudDR.UpdateErrorText;
				}
			}

			base.Show();
		}
        
		public override bool HandleAccept()
		{
			// Commits the edit in progress in the bound controls to the row, so that it is
			// included in the save.
			bindingSource1.EndEdit();

			try
			{
				StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
				DataSet returnedDataSet = service.SetStockCategoryDataSet(DataSet);

				if(AcceptHandler != null)
					AcceptHandler(returnedDataSet);

				return true;
			}	

			catch(Exception ex)
			{
				// On failure the message goes to the status strip, false is returned and
				// AcceptHandler is not called.
				StatusStripText = ex.Message;
			}

			return false;
		}

		public override bool HandleCancel()
		{
			bindingSource1.EndEdit();

			// An empty change description means nothing was edited, so the form closes without
			// prompting and CancelHandler is not called.
			string memberChangedDetails = HelperDataSet.GetMemberChangedDetails(DataSet);
			if(! String.IsNullOrEmpty(memberChangedDetails))
			{
				string dialogMessage = memberChangedDetails + "\r\n\r\nSave Changes?";
				DialogResult dialogResult = MessageBox.Show(dialogMessage, "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

				// Yes closes only if the save succeeds, Cancel keeps the form open, and No
				// discards through CancelHandler.
				if(dialogResult == DialogResult.Yes)
				{
					if (HandleAccept())
						return true;
					else
						return false;
				}

				if(dialogResult == DialogResult.Cancel)
					return false;

				if(dialogResult == DialogResult.No)
				{
					if(CancelHandler != null)
						CancelHandler(DataSet);

					return true;
				}
			}

			return true;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockCategoryEdit));
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.switchEdit1 = new Veldazo.SwitchEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
			this.nameEdit1 = new Veldazo.NameEdit();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.generalLedgerAccountLookUp1 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp3 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp4 = new Veldazo.GeneralLedgerAccountLookUp();
			this.generalLedgerAccountLookUp8 = new Veldazo.GeneralLedgerAccountLookUp();
			this.percentEdit1 = new Veldazo.PercentEdit();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(443, 389);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(343, 389);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(29, 287);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(497, 19);
			this.label8.TabIndex = 13;
			this.label8.Text = "Override Transfer Out General Ledger Account";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(29, 249);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(497, 18);
			this.label9.TabIndex = 11;
			this.label9.Text = "Override Transfer In General Ledger Account";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(29, 183);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(497, 19);
			this.label7.TabIndex = 9;
			this.label7.Text = "Override Purchases GL Account";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(29, 144);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(497, 19);
			this.label6.TabIndex = 7;
			this.label6.Text = "Override Sales GL Account";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(29, 106);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(497, 18);
			this.label3.TabIndex = 5;
			this.label3.Text = "Discount Group";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(29, 68);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(497, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(29, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(146, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit1
			// 
			this.switchEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
			this.switchEdit1.Location = new System.Drawing.Point(422, 45);
			this.switchEdit1.Name = "switchEdit1";
			this.switchEdit1.Size = new System.Drawing.Size(104, 20);
			this.switchEdit1.TabIndex = 2;
			this.switchEdit1.Text = "Active";
			this.switchEdit1.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.StockCategoryDR);
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
			this.upperCaseEdit1.Location = new System.Drawing.Point(29, 48);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
			this.upperCaseEdit1.TabIndex = 1;
			// 
			// nameEdit1
			// 
			this.nameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.nameEdit1.Location = new System.Drawing.Point(29, 86);
			this.nameEdit1.Name = "nameEdit1";
			this.nameEdit1.Size = new System.Drawing.Size(497, 20);
			this.nameEdit1.TabIndex = 4;
			// 
			// discountGroupLookUp1
			// 
			this.discountGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountGroup", true));
			this.discountGroupLookUp1.IntValue = 0;
			this.discountGroupLookUp1.Location = new System.Drawing.Point(29, 124);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.ReadOnly = false;
			this.discountGroupLookUp1.Size = new System.Drawing.Size(497, 20);
			this.discountGroupLookUp1.TabIndex = 6;
			this.discountGroupLookUp1.Value = 0;
			// 
			// generalLedgerAccountLookUp1
			// 
			this.generalLedgerAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideSalesGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp1.IntValue = 0;
			this.generalLedgerAccountLookUp1.Location = new System.Drawing.Point(29, 163);
			this.generalLedgerAccountLookUp1.Name = "generalLedgerAccountLookUp1";
			this.generalLedgerAccountLookUp1.ReadOnly = false;
			this.generalLedgerAccountLookUp1.Size = new System.Drawing.Size(497, 20);
			this.generalLedgerAccountLookUp1.TabIndex = 8;
			this.generalLedgerAccountLookUp1.Value = 0;
			// 
			// generalLedgerAccountLookUp3
			// 
			this.generalLedgerAccountLookUp3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideTransferOutGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp3.IntValue = 0;
			this.generalLedgerAccountLookUp3.Location = new System.Drawing.Point(29, 306);
			this.generalLedgerAccountLookUp3.Name = "generalLedgerAccountLookUp3";
			this.generalLedgerAccountLookUp3.ReadOnly = false;
			this.generalLedgerAccountLookUp3.Size = new System.Drawing.Size(497, 20);
			this.generalLedgerAccountLookUp3.TabIndex = 14;
			this.generalLedgerAccountLookUp3.Value = 0;
			// 
			// generalLedgerAccountLookUp4
			// 
			this.generalLedgerAccountLookUp4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideTransferInGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp4.IntValue = 0;
			this.generalLedgerAccountLookUp4.Location = new System.Drawing.Point(29, 267);
			this.generalLedgerAccountLookUp4.Name = "generalLedgerAccountLookUp4";
			this.generalLedgerAccountLookUp4.ReadOnly = false;
			this.generalLedgerAccountLookUp4.Size = new System.Drawing.Size(497, 20);
			this.generalLedgerAccountLookUp4.TabIndex = 12;
			this.generalLedgerAccountLookUp4.Value = 0;
			// 
			// generalLedgerAccountLookUp8
			// 
			this.generalLedgerAccountLookUp8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverridePurchasesGeneralLedgerAccount", true));
			this.generalLedgerAccountLookUp8.IntValue = 0;
			this.generalLedgerAccountLookUp8.Location = new System.Drawing.Point(29, 202);
			this.generalLedgerAccountLookUp8.Name = "generalLedgerAccountLookUp8";
			this.generalLedgerAccountLookUp8.ReadOnly = false;
			this.generalLedgerAccountLookUp8.Size = new System.Drawing.Size(497, 20);
			this.generalLedgerAccountLookUp8.TabIndex = 10;
			this.generalLedgerAccountLookUp8.Value = 0;
			// 
			// percentEdit1
			// 
			this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "OverrideLowMarginPopupThreshold", true));
			this.percentEdit1.Location = new System.Drawing.Point(29, 363);
			this.percentEdit1.Name = "percentEdit1";
			this.percentEdit1.Size = new System.Drawing.Size(100, 20);
			this.percentEdit1.TabIndex = 16;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(26, 341);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(195, 19);
			this.label4.TabIndex = 15;
			this.label4.Text = "Override Low Margin Popup Threshold";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// StockCategoryEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(545, 436);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.percentEdit1);
			this.Controls.Add(this.generalLedgerAccountLookUp8);
			this.Controls.Add(this.generalLedgerAccountLookUp4);
			this.Controls.Add(this.generalLedgerAccountLookUp3);
			this.Controls.Add(this.generalLedgerAccountLookUp1);
			this.Controls.Add(this.discountGroupLookUp1);
			this.Controls.Add(this.nameEdit1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.switchEdit1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "StockCategoryEdit";
			this.Text = "Stock Category";
			this.Load += new System.EventHandler(this.StockCategoryEdit_Load_1);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label9, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.switchEdit1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.nameEdit1, 0);
			this.Controls.SetChildIndex(this.discountGroupLookUp1, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp3, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp4, 0);
			this.Controls.SetChildIndex(this.generalLedgerAccountLookUp8, 0);
			this.Controls.SetChildIndex(this.percentEdit1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
