/*
 * Edits one stock branch bin location record that the caller hands in through DataRowPassed, which
 * must be set before the form loads. On load the controls bind to what CreateTableAndCloneRow
 * returns for that row. Accept commits the bound edit, requires a bin location, copies the values
 * back into DataRowPassed and passes the row to AcceptHandler. Cancel discards the pending edit.
 * Only bin location, sort order and the new label switch are enabled; the other controls only show
 * values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


#region VeldazoPropertyAttributes
using DevExpress.Utils;
using DevExpress.XtraEditors;
#endregion VeldazoPropertyAttributes
namespace Veldazo
{
	public class StockBranchBinLocationEdit : BaseEditForm
	{

		/// <summary>
		/// Set by the caller before Load; HandleAccept writes the accepted values into it.
		/// </summary>
		public DataRow DataRowPassed;

		private System.ComponentModel.IContainer components;
		private BinLocationLookUp lkupBinLocation;
		private System.Windows.Forms.Label label1;
		private StockBranchLookUp lkupStockBranch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private IntegerEdit edtSortOrder;
		private QuantityEdit edtStockTakeQuantity;
		private System.Windows.Forms.Label label4;
		private SwitchEdit swedtStockTakeEntered;
		private SwitchEdit swedtNewLabel;
		private System.Windows.Forms.BindingSource stockBranchBinLocationDRBindingSource;

		#region Class Constructors and Destructors

		public StockBranchBinLocationEdit()
        {
            InitializeComponent();

        }
        #endregion Class Constructors and Destructors

		#region Class Properties

		#endregion Class Properties

		#region Public Methods

        private void StockBranchBinLocationEdit_Load(object sender, EventArgs e)
        {
            stockBranchBinLocationDRBindingSource.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRowPassed);
        }

		public override bool HandleAccept()
		{
			bool doClose = false;
			try
			{
				// EndEdit pushes pending control values into the bound row, so the check and the
				// copy below see them.
				stockBranchBinLocationDRBindingSource.EndEdit();
                // Validation runs before the copy so the caller's row only receives valid
                // values. A BinLocation of 0 means none was chosen.
                //
                //Validate Edits
                //
				if  (lkupBinLocation.IntValue == 0)
				{
					throw new Exception("Bin Location must be entered");
				}
				VeldazoDR.CopyFromBindingSourceToRow(stockBranchBinLocationDRBindingSource, DataRowPassed);

				// The handler is optional; with none attached, the row is still updated.
				if (AcceptHandler != null)
				{
					AcceptHandler(this.DataRowPassed);
				}

				doClose = true;
			}
			catch (Exception e)
			{
				// A validation or copy failure returns false and shows the message.
				doClose = false;
				this.StatusStripText = e.Message;
			}

			return doClose;
		}

		public override bool HandleCancel()
		{
			bool doClose = false;
			try
			{
				// CancelEdit drops uncommitted binding changes, and nothing is copied into
				// DataRowPassed on this path.
				stockBranchBinLocationDRBindingSource.CancelEdit();

				doClose = true;
			}
			catch (Exception e)
			{
				doClose = false;
				this.StatusStripText = e.Message;
			}

			return doClose;
		}

        private void lkupBinLocation_Leave(object sender, EventArgs e)
        {
            // Skips the check while the lookup is in its browse handling.
            if (lkupBinLocation.InHandleBrowse)
            {
                return;
            }

            if (lkupBinLocation.IntValue == 0)
            {
                // Focus returns to the lookup with a message, and HandleAccept still enforces the
                // same rule.
                lkupBinLocation.Focus();
                this.StatusStripText = "Bin Location must be entered";
                return;
            }
        }
        #endregion Public Methods

        #region Non Public Methods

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
            this.lkupBinLocation = new BinLocationLookUp();
            this.stockBranchBinLocationDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lkupStockBranch = new StockBranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtSortOrder = new IntegerEdit();
            this.edtStockTakeQuantity = new QuantityEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.swedtStockTakeEntered = new SwitchEdit();
            this.swedtNewLabel = new SwitchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stockBranchBinLocationDRBindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // button_Cancel
            //
            this.button_Cancel.Location = new System.Drawing.Point(441, 126);
            //
            // button_Accept
            //
            this.button_Accept.Location = new System.Drawing.Point(335, 126);
            this.button_Accept.Text = "Accept (F10)";
            //
            // lkupBinLocation
            //
            this.lkupBinLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockBranchBinLocationDRBindingSource, "BinLocation", true));
            this.lkupBinLocation.IntValue = 0;
            this.lkupBinLocation.Location = new System.Drawing.Point(12, 69);
            this.lkupBinLocation.Name = "lkupBinLocation";
            this.lkupBinLocation.ReadOnly = false;
            this.lkupBinLocation.Size = new System.Drawing.Size(341, 20);
            this.lkupBinLocation.TabIndex = 3;
            this.lkupBinLocation.Value = 0;
            this.lkupBinLocation.Leave += new System.EventHandler(this.lkupBinLocation_Leave);
            //
            // stockBranchBinLocationDRBindingSource
            //
            this.stockBranchBinLocationDRBindingSource.DataSource = typeof(StockBranchBinLocationDR);
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(12, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(341, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Bin Location";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // lkupStockBranch
            //
            this.lkupStockBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockBranchBinLocationDRBindingSource, "StockBranch", true));
            this.lkupStockBranch.Enabled = false;
            this.lkupStockBranch.IntValue = 0;
            this.lkupStockBranch.Location = new System.Drawing.Point(12, 29);
            this.lkupStockBranch.Name = "lkupStockBranch";
            this.lkupStockBranch.ReadOnly = false;
            this.lkupStockBranch.Size = new System.Drawing.Size(341, 20);
            this.lkupStockBranch.TabIndex = 1;
            this.lkupStockBranch.Value = 0;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(341, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Stock Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Sort Order";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // edtSortOrder
            //
            this.edtSortOrder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockBranchBinLocationDRBindingSource, "SortOrder", true));
            this.edtSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.edtSortOrder.Location = new System.Drawing.Point(12, 109);
            this.edtSortOrder.Name = "edtSortOrder";
            this.edtSortOrder.Size = new System.Drawing.Size(141, 20);
            this.edtSortOrder.TabIndex = 5;
            //
            // edtStockTakeQuantity
            //
            this.edtStockTakeQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockBranchBinLocationDRBindingSource, "StockTakeQuantity", true));
            this.edtStockTakeQuantity.Enabled = false;
            this.edtStockTakeQuantity.Location = new System.Drawing.Point(398, 29);
            this.edtStockTakeQuantity.Name = "edtStockTakeQuantity";
            this.edtStockTakeQuantity.Size = new System.Drawing.Size(143, 20);
            this.edtStockTakeQuantity.TabIndex = 7;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(398, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Stock Take Quantity";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // swedtStockTakeEntered
            //
            this.swedtStockTakeEntered.AutoSize = true;
            this.swedtStockTakeEntered.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.stockBranchBinLocationDRBindingSource, "StockTakeQuantityEntered", true));
            this.swedtStockTakeEntered.Enabled = false;
            this.swedtStockTakeEntered.Location = new System.Drawing.Point(419, 70);
            this.swedtStockTakeEntered.Name = "swedtStockTakeEntered";
            this.swedtStockTakeEntered.Size = new System.Drawing.Size(122, 17);
            this.swedtStockTakeEntered.TabIndex = 8;
            this.swedtStockTakeEntered.Text = "Stock Take Entered";
            this.swedtStockTakeEntered.UseVisualStyleBackColor = true;
            //
            // swedtNewLabel
            //
            this.swedtNewLabel.AutoSize = true;
            this.swedtNewLabel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.stockBranchBinLocationDRBindingSource, "NewLabelRequired", true));
            this.swedtNewLabel.Location = new System.Drawing.Point(418, 93);
            this.swedtNewLabel.Name = "swedtNewLabel";
            this.swedtNewLabel.Size = new System.Drawing.Size(123, 17);
            this.swedtNewLabel.TabIndex = 9;
            this.swedtNewLabel.Text = "New Label Required";
            this.swedtNewLabel.UseVisualStyleBackColor = true;
            //
            // StockBranchBinLocationEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 173);
            this.Controls.Add(this.swedtNewLabel);
            this.Controls.Add(this.swedtStockTakeEntered);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtStockTakeQuantity);
            this.Controls.Add(this.edtSortOrder);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBinLocation);
            this.Controls.Add(this.lkupStockBranch);
            this.Controls.Add(this.label1);
            this.Name = "StockBranchBinLocationEdit";
            this.Text = "Stock Branch Bin Location Edit";
            this.Load += new System.EventHandler(this.StockBranchBinLocationEdit_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupStockBranch, 0);
            this.Controls.SetChildIndex(this.lkupBinLocation, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtSortOrder, 0);
            this.Controls.SetChildIndex(this.edtStockTakeQuantity, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.swedtStockTakeEntered, 0);
            this.Controls.SetChildIndex(this.swedtNewLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockBranchBinLocationDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Non Public Methods
    } //StockBranchBinLocationEdit
} //Veldazo
