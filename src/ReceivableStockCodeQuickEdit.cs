/*
 * Saves a receivable account's own code for a stock item, and optionally a contract price, for one
 * account and stock pair. HandleAccept passes the four input values to SaveDetails. SaveDetails
 * validates them, then updates or adds the ReceivableStock row and, when a price is given, the
 * ReceivableContract row. After each successful save the form clears everything but the account
 * and stays open, so several stock codes can be entered for one account in a row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	public class ReceivableStockCodeQuickEdit : BaseEditForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private StockLookUp stockLookUp1;
		private UpperCaseEdit upperCaseEdit1;
		private PriceEdit priceEdit1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
			this.stockLookUp1 = new StockLookUp();
			this.upperCaseEdit1 = new UpperCaseEdit();
			this.priceEdit1 = new PriceEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(390, 165);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(290, 165);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 129);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(232, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Receivable Account Contract Price (optional)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(358, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Receivable Account Stock Code (Client Code)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(424, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Stock";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(424, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Receivable Account";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// receivableAccountLookUp1
			// 
			this.receivableAccountLookUp1.IntValue = 0;
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 29);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.ReadOnly = false;
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(424, 20);
			this.receivableAccountLookUp1.TabIndex = 1;
			this.receivableAccountLookUp1.Value = ((object)(0));
			// 
			// stockLookUp1
			// 
			this.stockLookUp1.IntValue = 0;
			this.stockLookUp1.Location = new System.Drawing.Point(12, 69);
			this.stockLookUp1.Name = "stockLookUp1";
			this.stockLookUp1.ReadOnly = false;
			this.stockLookUp1.Size = new System.Drawing.Size(424, 20);
			this.stockLookUp1.TabIndex = 3;
			this.stockLookUp1.Value = ((object)(0));
			// 
			// upperCaseEdit1
			// 
			this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.upperCaseEdit1.Location = new System.Drawing.Point(12, 109);
			this.upperCaseEdit1.Name = "upperCaseEdit1";
			this.upperCaseEdit1.Size = new System.Drawing.Size(117, 20);
			this.upperCaseEdit1.TabIndex = 5;
			// 
			// priceEdit1
			// 
			this.priceEdit1.Location = new System.Drawing.Point(12, 149);
			this.priceEdit1.Name = "priceEdit1";
			this.priceEdit1.Size = new System.Drawing.Size(117, 20);
			this.priceEdit1.TabIndex = 7;
			// 
			// ReceivableStockCodeQuickEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 212);
			this.Controls.Add(this.priceEdit1);
			this.Controls.Add(this.upperCaseEdit1);
			this.Controls.Add(this.stockLookUp1);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "ReceivableStockCodeQuickEdit";
			this.Text = "Receivable Stock Code Quick Edit";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.stockLookUp1, 0);
			this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
			this.Controls.SetChildIndex(this.priceEdit1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Constructor
		public ReceivableStockCodeQuickEdit()
		{
			// Outside design mode, the receivable manager record is read and the user is checked
			// against its maintenance security role before any controls are built.
			if (!this.DesignMode)
			{
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.MaintenanceSecurityRole);
			}
			InitializeComponent();
		}
		#endregion

		#region HandleAccept, HandleCancel and SaveDetails
		/// <summary>
		/// The receivable account is deliberately left as it is, so the next entry is typed against
		/// the same account.
		/// </summary>
		private void ClearDetails()
		{
			this.stockLookUp1.IntValue=0;
			this.upperCaseEdit1.Text="";
			this.priceEdit1.DecimalValue = 0;
		}


		public override bool HandleCancel()
		{
			return true; // yes you can close the window
		}
		/// <summary>
		/// On success the inputs are saved, cleared and focus returns to the stock lookup. On
		/// failure the message goes to the status strip and the inputs stay for correction.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				SaveDetails(this.receivableAccountLookUp1.IntValue, this.stockLookUp1.IntValue, this.upperCaseEdit1.Text ,this.priceEdit1.DecimalValue);
                ClearDetails();
                this.stockLookUp1.Focus();
            }
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}
			// False is returned on both paths, so Accept never closes the form; only Cancel does.
			return false; // no you can't close the window if no errors were found
		}

		// Saves the details of the form in the database.
		// If there are any errors it throws an exception.
		private void SaveDetails(int receivableAccountOid, int stockOid, string clientCode, decimal contractPrice)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			// The checks run in order: account, then stock, then code. The first missing value
			// throws, and HandleAccept shows its message.
			if (receivableAccountOid == 0)
			{
				throw new Exception("Receivable Account must be entered");
			}
			if (stockOid == 0)
			{
				throw new Exception("Stock Code must be entered");
			}
			if (clientCode.Length == 0)
			{
				throw new Exception("Receivable Supplier Code must be entered");
			}

			// Save to ReceivableStock
			// ReceivableAccount + Stock = to a unique Client Code
			string sql = "SELECT * FROM ReceivableStock WHERE ReceivableAccount=" + receivableAccountOid + " AND Stock=" + stockOid;
			System.Data.DataSet dsReceivableStock = commonService.GetDataSetFromSql(sql);
			System.Data.DataTable tReceivableStock = dsReceivableStock.Tables[0];
			tReceivableStock.TableName = "ReceivableStock";
			// An existing row for the account and stock pair is updated with the new client code;
			// otherwise a new row is added.
			if (tReceivableStock.Rows.Count > 0)
			{
				// update
				ReceivableStockDR receivableStockDR = new ReceivableStockDR(dsReceivableStock);
				receivableStockDR.Stock = stockOid;
				receivableStockDR.ClientCode = clientCode;
				receivableService.SetReceivableStockDataSet(dsReceivableStock);
			}
			else
			{
				// add
				System.Data.DataRow newrow = tReceivableStock.NewRow();
				// The new row joins the table before it is wrapped and filled, so the data set
				// passed to the service carries it.
				tReceivableStock.Rows.Add(newrow);
				ReceivableStockDR receivableStockDR = new ReceivableStockDR(newrow);
				receivableStockDR.Stock = stockOid;
				receivableStockDR.ClientCode = clientCode;
				receivableStockDR.ReceivableAccount = receivableAccountOid;
				receivableService.SetReceivableStockDataSet(dsReceivableStock);
			}

			// save ReceivableContract
			// ReceivableAccount + Stock
			if (contractPrice != 0)
			{
				// This block is reached only for a non-zero price. A price of 0 skips the contract
				// entirely, so any existing contract price is kept rather than cleared.
				sql = "SELECT * FROM ReceivableContract WHERE ReceivableAccount=" + receivableAccountOid + " AND Stock=" + stockOid;
				System.Data.DataSet dsReceivableContract = commonService.GetDataSetFromSql(sql);
				System.Data.DataTable tReceivableContract = dsReceivableContract.Tables[0];
				tReceivableContract.TableName = "ReceivableContract";
				if (tReceivableContract.Rows.Count > 0)
				{
					// update
					ReceivableContractDR receivableContractDR = new ReceivableContractDR(dsReceivableContract);
					receivableContractDR.Price = contractPrice;
					// The discount is reset to 0 on update as well as on add, so the saved
					// contract is the plain entered price.
					receivableContractDR.DiscountPercent = 0;
					receivableService.SetReceivableContractDataSet(dsReceivableContract);
				}
				else
				{
					// add
					System.Data.DataRow newrow = tReceivableContract.NewRow();
					tReceivableContract.Rows.Add(newrow);
					ReceivableContractDR receivableContractDR = new ReceivableContractDR(newrow);
					receivableContractDR.ReceivableAccount = receivableAccountOid;
					receivableContractDR.Stock = stockOid;
					receivableContractDR.Price = contractPrice;
					receivableContractDR.DiscountPercent = 0;
					receivableService.SetReceivableContractDataSet(dsReceivableContract);
				}
			}
		}
		#endregion
	}
}
