/*
 * Edits one receivable contract in a DataSet supplied by the caller, with every field bound to the
 * ReceivableContract table. Load titles the form from the first row. Accept saves the set through
 * the receivable service and passes the returned set to AcceptHandler. Cancel offers to save any
 * reported changes before handing the unsaved set to CancelHandler.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class ReceivableContractEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private System.Windows.Forms.Label label1;
		private ReceivableContractGroupLookUp receivableContractGroupLookUp1;
		private System.Windows.Forms.Label label2;
		public DiscountGroupLookUp discountGroupLookUp1;
		private System.Windows.Forms.Label label3;
		private StockCategoryLookUp stockCategoryLookUp1;
		private System.Windows.Forms.Label label4;
		private StockGroupLookUp stockGroupLookUp1;
		private System.Windows.Forms.Label label5;
		private StockLookUp stockLookUp1;
		private System.Windows.Forms.Label label6;
		private UpperCaseEdit upperCaseEdit_ContractRef;
		private System.Windows.Forms.Label label7;
		private UpperCaseEdit upperCaseEdit_SupplierContractRef;
		private System.Windows.Forms.Label label8;
		private UpperCaseEdit upperCaseEdit_PricingReference;
		private System.Windows.Forms.Label label9;
		private PriceEdit priceEdit_Price;
		private System.Windows.Forms.Label label10;
		private PercentEdit percentEdit_Discount;
		private System.Windows.Forms.Label label11;
		private PercentEdit percentEdit_CostPlusMargin;
		private System.Windows.Forms.Label label12;
		private PercentEdit percentEdit_MarginClaim;
		private System.Windows.Forms.Label label13;
		private QuantityEdit quantityEdit_MinimumQuantity;
		private System.Windows.Forms.Label label14;
		private DateEdit dateEdit_Effective;
		private System.Windows.Forms.Label label15;
		private DateEdit dateEdit_Expiry;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.BindingSource bindingSource1;

		/// <summary>
		/// Must be set before the form loads, and its ReceivableContract table needs at least one
		/// row.
		/// </summary>
		public DataSet DataSet;

		public ReceivableContractEdit()
		{
			this.InitializeComponent();
		}

		private void ReceivableContractEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = this.DataSet.Tables["ReceivableContract"];
			ReceivableContractDR myDR = new ReceivableContractDR(this.DataSet.Tables["ReceivableContract"].Rows[0]);
			// An Oid of zero or less means the contract is unsaved, so the title gets " - NEW".
			// Otherwise the title gets the contract ref, and the Oid goes to the status panel.
			if (myDR.Oid <= 0)
			{
				this.Text += " - NEW";
			}
			else
			{
				this.Text += " - " + myDR.ContractRef;
				this.SetStatusPanelOid(myDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// Commits values still pending in the bound controls so that the service saves them.
			this.bindingSource1.EndEdit();
			try
			{
				ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet ds = rs.SetReceivableContractDataSet(this.DataSet);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(ds);
				}
				return true;
			}
			catch (Exception e)
			{
				// On any exception the message goes to the status strip and false is returned.
				this.StatusStripText = e.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.EndEdit();
			// A null or empty description means nothing changed, so the form skips the prompt and
			// takes the plain cancel path.
			string changed = HelperDataSet.GetMemberChangedDetails(this.DataSet);
			if (!string.IsNullOrEmpty(changed))
			{
				DialogResult answer = MessageBox.Show(changed + "\r\n\r\nSave Changes?", "WARNING : Changes not saved", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				// Yes returns the result of the save, and Cancel returns false. No discards
				// through CancelHandler and returns true.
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

		/// <summary>
		/// Each label sits 19 pixels above its control. Setting the child index to 0 brings the
		/// inherited accept and cancel buttons to the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.receivableContractGroupLookUp1 = new Veldazo.ReceivableContractGroupLookUp();
			this.label2 = new System.Windows.Forms.Label();
			this.discountGroupLookUp1 = new Veldazo.DiscountGroupLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.stockCategoryLookUp1 = new Veldazo.StockCategoryLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.stockGroupLookUp1 = new Veldazo.StockGroupLookUp();
			this.label5 = new System.Windows.Forms.Label();
			this.stockLookUp1 = new Veldazo.StockLookUp();
			this.label6 = new System.Windows.Forms.Label();
			this.upperCaseEdit_ContractRef = new Veldazo.UpperCaseEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.upperCaseEdit_SupplierContractRef = new Veldazo.UpperCaseEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.upperCaseEdit_PricingReference = new Veldazo.UpperCaseEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.priceEdit_Price = new Veldazo.PriceEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.percentEdit_Discount = new Veldazo.PercentEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.percentEdit_CostPlusMargin = new Veldazo.PercentEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.percentEdit_MarginClaim = new Veldazo.PercentEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.quantityEdit_MinimumQuantity = new Veldazo.QuantityEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.dateEdit_Effective = new Veldazo.DateEdit();
			this.label15 = new System.Windows.Forms.Label();
			this.dateEdit_Expiry = new Veldazo.DateEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 396);
			this.button_Accept.Location = new System.Drawing.Point(241, 396);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 19);
			this.label1.Text = "Receivable account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.receivableAccountLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableAccount", true));
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(21, 36);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label2.Location = new System.Drawing.Point(21, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 19);
			this.label2.Text = "Contract group";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.receivableContractGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ReceivableContractGroup", true));
			this.receivableContractGroupLookUp1.Location = new System.Drawing.Point(21, 76);
			this.receivableContractGroupLookUp1.Name = "receivableContractGroupLookUp1";
			this.receivableContractGroupLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label3.Location = new System.Drawing.Point(21, 97);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(436, 19);
			this.label3.Text = "Discount group";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.discountGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountGroup", true));
			this.discountGroupLookUp1.Location = new System.Drawing.Point(21, 116);
			this.discountGroupLookUp1.Name = "discountGroupLookUp1";
			this.discountGroupLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label4.Location = new System.Drawing.Point(21, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(436, 19);
			this.label4.Text = "Stock category";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.stockCategoryLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockCategory", true));
			this.stockCategoryLookUp1.Location = new System.Drawing.Point(21, 156);
			this.stockCategoryLookUp1.Name = "stockCategoryLookUp1";
			this.stockCategoryLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label5.Location = new System.Drawing.Point(21, 177);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(436, 19);
			this.label5.Text = "Stock group";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.stockGroupLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "StockGroup", true));
			this.stockGroupLookUp1.Location = new System.Drawing.Point(21, 196);
			this.stockGroupLookUp1.Name = "stockGroupLookUp1";
			this.stockGroupLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label6.Location = new System.Drawing.Point(21, 217);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(436, 19);
			this.label6.Text = "Stock item";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.stockLookUp1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Stock", true));
			this.stockLookUp1.Location = new System.Drawing.Point(21, 236);
			this.stockLookUp1.Name = "stockLookUp1";
			this.stockLookUp1.Size = new System.Drawing.Size(436, 20);
			this.label7.Location = new System.Drawing.Point(21, 257);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(140, 19);
			this.label7.Text = "Contract ref";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_ContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_ContractRef.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "ContractRef", true));
			this.upperCaseEdit_ContractRef.Location = new System.Drawing.Point(21, 276);
			this.upperCaseEdit_ContractRef.Name = "upperCaseEdit_ContractRef";
			this.upperCaseEdit_ContractRef.Size = new System.Drawing.Size(140, 20);
			this.label8.Location = new System.Drawing.Point(169, 257);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(140, 19);
			this.label8.Text = "Supplier contract ref";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_SupplierContractRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_SupplierContractRef.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "SupplierContractRef", true));
			this.upperCaseEdit_SupplierContractRef.Location = new System.Drawing.Point(169, 276);
			this.upperCaseEdit_SupplierContractRef.Name = "upperCaseEdit_SupplierContractRef";
			this.upperCaseEdit_SupplierContractRef.Size = new System.Drawing.Size(140, 20);
			this.label9.Location = new System.Drawing.Point(317, 257);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(140, 19);
			this.label9.Text = "Pricing reference";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.upperCaseEdit_PricingReference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit_PricingReference.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "PricingReference", true));
			this.upperCaseEdit_PricingReference.Location = new System.Drawing.Point(317, 276);
			this.upperCaseEdit_PricingReference.Name = "upperCaseEdit_PricingReference";
			this.upperCaseEdit_PricingReference.Size = new System.Drawing.Size(140, 20);
			this.label10.Location = new System.Drawing.Point(21, 297);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 19);
			this.label10.Text = "Price";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.priceEdit_Price.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Price", true));
			this.priceEdit_Price.Location = new System.Drawing.Point(21, 316);
			this.priceEdit_Price.Name = "priceEdit_Price";
			this.priceEdit_Price.Size = new System.Drawing.Size(100, 20);
			this.label11.Location = new System.Drawing.Point(129, 297);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 19);
			this.label11.Text = "Discount %";
			this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.percentEdit_Discount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "DiscountPercent", true));
			this.percentEdit_Discount.Location = new System.Drawing.Point(129, 316);
			this.percentEdit_Discount.Name = "percentEdit_Discount";
			this.percentEdit_Discount.Size = new System.Drawing.Size(100, 20);
			this.label12.Location = new System.Drawing.Point(237, 297);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(100, 19);
			this.label12.Text = "Cost plus %";
			this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.percentEdit_CostPlusMargin.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "CostPlusMargin", true));
			this.percentEdit_CostPlusMargin.Location = new System.Drawing.Point(237, 316);
			this.percentEdit_CostPlusMargin.Name = "percentEdit_CostPlusMargin";
			this.percentEdit_CostPlusMargin.Size = new System.Drawing.Size(100, 20);
			this.label13.Location = new System.Drawing.Point(345, 297);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 19);
			this.label13.Text = "Margin claim %";
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.percentEdit_MarginClaim.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MarginProtectionClaimPercent", true));
			this.percentEdit_MarginClaim.Location = new System.Drawing.Point(345, 316);
			this.percentEdit_MarginClaim.Name = "percentEdit_MarginClaim";
			this.percentEdit_MarginClaim.Size = new System.Drawing.Size(112, 20);
			this.label14.Location = new System.Drawing.Point(21, 337);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(100, 19);
			this.label14.Text = "Minimum quantity";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.quantityEdit_MinimumQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MinimumInvoiceQuantity", true));
			this.quantityEdit_MinimumQuantity.Location = new System.Drawing.Point(21, 356);
			this.quantityEdit_MinimumQuantity.Name = "quantityEdit_MinimumQuantity";
			this.quantityEdit_MinimumQuantity.Size = new System.Drawing.Size(100, 20);
			this.label15.Location = new System.Drawing.Point(129, 337);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(150, 19);
			this.label15.Text = "Effective";
			this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_Effective.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EffectiveDate", true));
			this.dateEdit_Effective.Location = new System.Drawing.Point(129, 356);
			this.dateEdit_Effective.Name = "dateEdit_Effective";
			this.dateEdit_Effective.Size = new System.Drawing.Size(150, 20);
			this.label16.Location = new System.Drawing.Point(287, 337);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(150, 19);
			this.label16.Text = "Expiry";
			this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dateEdit_Expiry.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "ExpiryDate", true));
			this.dateEdit_Expiry.Location = new System.Drawing.Point(287, 356);
			this.dateEdit_Expiry.Name = "dateEdit_Expiry";
			this.dateEdit_Expiry.Size = new System.Drawing.Size(150, 20);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 446);
			this.Controls.Add(this.dateEdit_Expiry);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.dateEdit_Effective);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.quantityEdit_MinimumQuantity);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.percentEdit_MarginClaim);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.percentEdit_CostPlusMargin);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.percentEdit_Discount);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.priceEdit_Price);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.upperCaseEdit_PricingReference);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.upperCaseEdit_SupplierContractRef);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.upperCaseEdit_ContractRef);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.stockGroupLookUp1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.stockCategoryLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.discountGroupLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.receivableContractGroupLookUp1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.label1);
			this.Name = "ReceivableContractEdit";
			this.Text = "Receivable Contract";
			this.Load += new System.EventHandler(this.ReceivableContractEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
