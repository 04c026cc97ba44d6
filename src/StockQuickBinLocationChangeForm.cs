/*
 * Assigns stock items to a bin location in a branch, one after another. The constructor checks
 * that the user holds the quick bin location change security role named by the stock manager
 * record. Leaving the bin look-up proposes a sort order: ten above the highest one stored for that
 * bin, or 10. Accept checks the three look-ups, refuses when a stock take is running for that
 * stock in that branch, and stores the link with the sort order. It then adds one to the sort
 * order and clears the stock look-up so the next item can be entered at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VeldazoClient;

namespace Veldazo {
	public class StockQuickBinLocationChangeForm : BaseEditForm {
		private System.ComponentModel.IContainer components;
		private BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private BinLocationLookUp lkupBinLocation;
		private System.Windows.Forms.Label label3;
		private StockLookUp lkupStock;
		private System.Windows.Forms.Label label4;
		private IntegerEdit edtSortOrder;

		#region Windows Forms startup
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lkupBinLocation = new Veldazo.BinLocationLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.lkupStock = new Veldazo.StockLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.edtSortOrder = new Veldazo.IntegerEdit();
			this.SuspendLayout();
			//
			// button_Cancel
			//
			this.button_Cancel.Location = new System.Drawing.Point( 380, 153 );
			//
			// button_Accept
			//
			this.button_Accept.Location = new System.Drawing.Point( 160, 153 );
			this.button_Accept.Size = new System.Drawing.Size( 198, 22 );
			this.button_Accept.Text = "Update Stock Bin Location  (F10)";
			//
			// lkupBranch
			//
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point( 9, 29 );
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size( 299, 20 );
			this.lkupBranch.TabIndex = 1;
			this.lkupBranch.Value = 0;
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point( 9, 9 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 299, 20 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Branch";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point( 9, 49 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 299, 20 );
			this.label2.TabIndex = 2;
			this.label2.Text = "Bin Location";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lkupBinLocation
			//
			this.lkupBinLocation.IntValue = 0;
			this.lkupBinLocation.Location = new System.Drawing.Point( 9, 69 );
			this.lkupBinLocation.Name = "lkupBinLocation";
			this.lkupBinLocation.ReadOnly = false;
			this.lkupBinLocation.Size = new System.Drawing.Size( 299, 20 );
			this.lkupBinLocation.TabIndex = 3;
			this.lkupBinLocation.Value = 0;
			this.lkupBinLocation.Leave += new System.EventHandler( this.lkupBinLocation_Leave );
			//
			// label3
			//
			this.label3.Location = new System.Drawing.Point( 9, 89 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 299, 20 );
			this.label3.TabIndex = 4;
			this.label3.Text = "Stock";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// lkupStock
			//
			this.lkupStock.IntValue = 0;
			this.lkupStock.Location = new System.Drawing.Point( 9, 109 );
			this.lkupStock.Name = "lkupStock";
			this.lkupStock.ReadOnly = false;
			this.lkupStock.Size = new System.Drawing.Size( 299, 20 );
			this.lkupStock.TabIndex = 5;
			this.lkupStock.Value = 0;
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point( 343, 9 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 125, 20 );
			this.label4.TabIndex = 6;
			this.label4.Text = "Sort Order";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// edtSortOrder
			//
			this.edtSortOrder.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
			this.edtSortOrder.Location = new System.Drawing.Point( 346, 29 );
			this.edtSortOrder.Name = "edtSortOrder";
			this.edtSortOrder.Size = new System.Drawing.Size( 125, 20 );
			this.edtSortOrder.TabIndex = 7;
			//
			// StockQuickBinLocationChangeForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 492, 206 );
			this.Controls.Add( this.edtSortOrder );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.lkupStock );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.lkupBinLocation );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.lkupBranch );
			this.MinimumSize = new System.Drawing.Size( 0, 0 );
			this.Name = "StockQuickBinLocationChangeForm";
			this.Text = "Quick Bin Location Change";
			this.Controls.SetChildIndex( this.lkupBranch, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.button_Accept, 0 );
			this.Controls.SetChildIndex( this.button_Cancel, 0 );
			this.Controls.SetChildIndex( this.label2, 0 );
			this.Controls.SetChildIndex( this.lkupBinLocation, 0 );
			this.Controls.SetChildIndex( this.label3, 0 );
			this.Controls.SetChildIndex( this.lkupStock, 0 );
			this.Controls.SetChildIndex( this.label4, 0 );
			this.Controls.SetChildIndex( this.edtSortOrder, 0 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
		#region User Interface Event Handlers

		public StockQuickBinLocationChangeForm() {
			InitializeComponent();
			if( !DesignMode ) {
				StockService lService = ( StockService )( ClientApplicationManager.Instance.Factory.GetStockService() );
				StockManagerDR lStockManagerDR = lService.GetStockManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( lStockManagerDR.QuickBinLocationChangeSecurityRole );
			}
		}
		private void lkupBinLocation_Leave( object sender, EventArgs e ) {
			// Nothing happens while the look-up reports InHandleBrowse; otherwise the sort order
			// starts again at 10 and is worked out for the chosen bin.
			if( !lkupBinLocation.InHandleBrowse ) {
				edtSortOrder.IntValue = 10;
				try {
					// With no bin chosen (0 or less), the sort order stays at 10.
					if( lkupBinLocation.IntValue > 0 ) {
						CommonService lService = ClientApplicationManager.Instance.Factory.GetCommonService();
						string lSql = "SELECT TOP 1 StockBranchBinLocation.* ";
						lSql += "FROM StockBranchBinLocation ";
						lSql += "WHERE StockBranchBinLocation.OID is not null ";
						lSql += "AND StockBranchBinLocation.BinLocation=" + lkupBinLocation.IntValue + " ";
						// Only the row with the highest SortOrder comes back, and it is matched on
						// bin location alone, not on branch. If the highest is 30, the next
						// proposed order is 40; with no rows it is 10.
						lSql += "ORDER BY SortOrder DESC ";
						DataSet lDataSet = lService.GetDataSetFromSql( lSql );
						edtSortOrder.IntValue = 10;
						if( lDataSet.Tables[ 0 ].Rows.Count == 1 ) {
							StockBranchBinLocationDR lStockBranchBinLocationDR = new StockBranchBinLocationDR( lDataSet.Tables[ 0 ].Rows[ 0 ] );
							edtSortOrder.IntValue = 10 + lStockBranchBinLocationDR.SortOrder;
						}
					}
				} catch( Exception ex ) {
					// On failure the sort order stays at 10 and the message goes to the status
					// strip.
					this.StatusStripText = ex.Message;
				}
			}
		}
		/// <summary>
		/// Carries out the same steps as HandleAccept.
		/// </summary>
		private void btnUpdateBinLocation_Click( object sender, EventArgs e ) {
			try {
				if( lkupBranch.IntValue <= 0 ) {
					throw new Exception( "A branch must be entered" );
				}
				if( lkupBinLocation.IntValue <= 0 ) {
					throw new Exception( "A bin location must be entered" );
				}
				if( lkupStock.IntValue <= 0 ) {
					throw new Exception( "A stock code must be entered" );
				}
				int lNextSortOrder = edtSortOrder.IntValue;

				StockService lService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockBranchDR lStockBranchDR = lService.GetStockBranchDRFromStockAndBranch( lkupStock.IntValue, lkupBranch.IntValue );
				// A StockTake above zero on the stock-branch record blocks the change.
				if( lStockBranchDR.StockTake > 0 ) {
					throw new Exception( "Stock Take in progress - cannot update Bin Location" );
				}
				lService.SetBranchBinLocation( lkupStock.IntValue, lkupBranch.IntValue, lkupBinLocation.IntValue, lNextSortOrder );

				// The following item takes the next number: after storing 40, the field shows 41.
				lNextSortOrder++;
				edtSortOrder.IntValue = lNextSortOrder;
				lkupStock.IntValue = 0;
				lkupStock.Focus();
			} catch( Exception ex ) {
				this.StatusStripText = ex.Message;
			}
		}
		#endregion User Interface Event Handlers
		#region Form Event Handlers (Virtual functions for BaseForm to call)
		public override bool HandleAccept() {
			try {
				if( lkupBranch.IntValue <= 0 ) {
					throw new Exception( "A branch must be entered" );
				}
				if( lkupBinLocation.IntValue <= 0 ) {
					throw new Exception( "A bin location must be entered" );
				}
				if( lkupStock.IntValue <= 0 ) {
					throw new Exception( "A stock code must be entered" );
				}
				int lNextSortOrder = edtSortOrder.IntValue;

				StockService lService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockBranchDR lStockBranchDR = lService.GetStockBranchDRFromStockAndBranch( lkupStock.IntValue, lkupBranch.IntValue );
				if( lStockBranchDR.StockTake > 0 ) {
					throw new Exception( "Stock Take in progress - cannot update Bin Location" );
				}
				lService.SetBranchBinLocation( lkupStock.IntValue, lkupBranch.IntValue, lkupBinLocation.IntValue, lNextSortOrder );

				lNextSortOrder++;
				edtSortOrder.IntValue = lNextSortOrder;
				lkupStock.IntValue = 0;
				lkupStock.Focus();
			} catch( Exception ex ) {
				this.StatusStripText = ex.Message;
			}
			// Returns false in every case, so the form stays open both after a save and after an
			// error.
			return false;
		}
		public override bool HandleCancel() {
			// Cancel always closes the form.
			return true;
		}
		#endregion Form Event Handlers (Virtual functions for BaseForm to call)
	}
}
