/*
 * Collects parameters for a bin location label report, checks the user's report security role when
 * built, and on Accept fills a StockBinLocationLabelReport with the chosen values and shows its
 * preview. A second path, the Clear New Labels button, asks for confirmation and then clears the
 * new-label-required flag on each bin location of the selected branch, one record at a time
 * through the stock service. Both paths send any exception message to the status strip and put the
 * default cursor back in their finally blocks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	public class StockBinLocationLabelReportEdit : BaseReportForm
	{
		private System.ComponentModel.Container components = null;
		private BaseCombo cmbLabelFormat;
		private System.Windows.Forms.Label label1;
		private BranchLookUp lkupBranch;
		private BinLocationLookUp lkupStartBinLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private BinLocationLookUp lkupEndBinLocation;
        private DateRangeEdit edtAvailabilityDateRange;
        private Label label5;
        private SwitchEdit swedtNewLabelRequired;
        private Button btnClearNewLabels;
        private SwitchEdit switchEdit_HideSortOrder;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.cmbLabelFormat = new BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.lkupStartBinLocation = new Veldazo.BinLocationLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lkupEndBinLocation = new Veldazo.BinLocationLookUp();
            this.edtAvailabilityDateRange = new Veldazo.DateRangeEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.swedtNewLabelRequired = new Veldazo.SwitchEdit();
            this.btnClearNewLabels = new Button();
            this.switchEdit_HideSortOrder = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(396, 269);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(290, 269);
            // 
            // cmbLabelFormat
            // 
            this.cmbLabelFormat.DataSource = null;
            this.cmbLabelFormat.DisplayMember = "";
            this.cmbLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLabelFormat.Location = new System.Drawing.Point(12, 35);
            this.cmbLabelFormat.Name = "cmbLabelFormat";
            this.cmbLabelFormat.ReadOnly = false;
            this.cmbLabelFormat.Size = new System.Drawing.Size(468, 21);
            this.cmbLabelFormat.TabIndex = 1;
            this.cmbLabelFormat.ValueMember = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Label Format";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 75);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(468, 20);
            this.lkupBranch.TabIndex = 3;
            this.lkupBranch.Value = 0;
            // 
            // lkupStartBinLocation
            // 
            this.lkupStartBinLocation.IntValue = 0;
            this.lkupStartBinLocation.Location = new System.Drawing.Point(12, 114);
            this.lkupStartBinLocation.Name = "lkupStartBinLocation";
            this.lkupStartBinLocation.ReadOnly = false;
            this.lkupStartBinLocation.Size = new System.Drawing.Size(468, 20);
            this.lkupStartBinLocation.TabIndex = 5;
            this.lkupStartBinLocation.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Branch";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Start Bin Location";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "End Bin Location";
            // 
            // lkupEndBinLocation
            // 
            this.lkupEndBinLocation.IntValue = 0;
            this.lkupEndBinLocation.Location = new System.Drawing.Point(12, 153);
            this.lkupEndBinLocation.Name = "lkupEndBinLocation";
            this.lkupEndBinLocation.ReadOnly = false;
            this.lkupEndBinLocation.Size = new System.Drawing.Size(468, 20);
            this.lkupEndBinLocation.TabIndex = 7;
            this.lkupEndBinLocation.Value = 0;
            // 
            // edtAvailabilityDateRange
            // 
            this.edtAvailabilityDateRange.Location = new System.Drawing.Point(12, 192);
            this.edtAvailabilityDateRange.Name = "edtAvailabilityDateRange";
            this.edtAvailabilityDateRange.Size = new System.Drawing.Size(180, 60);
            this.edtAvailabilityDateRange.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Initial Availability Date Range";
            // 
            // swedtNewLabelRequired
            // 
            this.swedtNewLabelRequired.AutoSize = true;
            this.swedtNewLabelRequired.Location = new System.Drawing.Point(357, 206);
            this.swedtNewLabelRequired.Name = "swedtNewLabelRequired";
            this.swedtNewLabelRequired.Size = new System.Drawing.Size(123, 17);
            this.swedtNewLabelRequired.TabIndex = 11;
            this.swedtNewLabelRequired.Text = "New Label Required";
            this.swedtNewLabelRequired.UseVisualStyleBackColor = true;
            // 
            // btnClearNewLabels
            // 
            this.btnClearNewLabels.Location = new System.Drawing.Point(357, 229);
            this.btnClearNewLabels.Name = "btnClearNewLabels";
            this.btnClearNewLabels.Size = new System.Drawing.Size(122, 23);
            this.btnClearNewLabels.TabIndex = 12;
            this.btnClearNewLabels.Text = "Clear New Labels";
            this.btnClearNewLabels.UseVisualStyleBackColor = true;
            this.btnClearNewLabels.Click += new System.EventHandler(this.btnClearNewLabels_Click);
            // 
            // switchEdit_HideSortOrder
            // 
            this.switchEdit_HideSortOrder.AutoSize = true;
            this.switchEdit_HideSortOrder.Location = new System.Drawing.Point(381, 183);
            this.switchEdit_HideSortOrder.Name = "switchEdit_HideSortOrder";
            this.switchEdit_HideSortOrder.Size = new System.Drawing.Size(99, 17);
            this.switchEdit_HideSortOrder.TabIndex = 10;
            this.switchEdit_HideSortOrder.Text = "Hide Sort Order";
            this.switchEdit_HideSortOrder.UseVisualStyleBackColor = true;
            // 
            // StockBinLocationLabelReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 316);
            this.Controls.Add(this.switchEdit_HideSortOrder);
            this.Controls.Add(this.btnClearNewLabels);
            this.Controls.Add(this.swedtNewLabelRequired);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edtAvailabilityDateRange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupEndBinLocation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLabelFormat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupStartBinLocation);
            this.Name = "StockBinLocationLabelReportEdit";
            this.Text = "Stock Bin Location Label Report";
            this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cmbLabelFormat, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupEndBinLocation, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.edtAvailabilityDateRange, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.swedtNewLabelRequired, 0);
            this.Controls.SetChildIndex(this.btnClearNewLabels, 0);
            this.Controls.SetChildIndex(this.switchEdit_HideSortOrder, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public StockBinLocationLabelReportEdit()
		{
			InitializeComponent();
			// This must run after InitializeComponent, which creates the combo; it fills the combo
			// from the enum and preselects SearchBinLocationBarcodeAndBinLocation.
			this.cmbLabelFormat.InitialiseComboUsingEnum(typeof(enumStockBinlocationLabelFormat), enumStockBinlocationLabelFormat.SearchBinLocationBarcodeAndBinLocation);
            // Service calls are skipped in design mode, so the designer can open the form without
            // the client application manager.
            if (!this.DesignMode)
            {
                // get the security role manager and check security for this report
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManager = stockService.GetStockManagerDR();
                // The role to check is read from the stock manager record, so the stock service
                // must be reachable before the form can be built.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManager.ReportSecurityRole);
                this.lkupBranch.RestrictStaffReportingBranch = true;
            }
		}


		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				StockBinLocationLabelReport report = new Report.StockBinLocationLabelReport();
				report.BranchOid = this.lkupBranch.IntValue;
				report.StartBinLocationOid = this.lkupStartBinLocation.IntValue;
				report.EndBinLocationOid = this.lkupEndBinLocation.IntValue;
				// The unboxing cast throws if no value is selected; that exception is caught below
				// and its message shown.
				report.LabelFormat = (enumStockBinlocationLabelFormat)this.cmbLabelFormat.SelectedValue;
                report.InitialAvailabilityStartDate = this.edtAvailabilityDateRange.DateRange.ActualBeginDate;
                report.InitialAvailabilityEndDate = this.edtAvailabilityDateRange.DateRange.ActualEndDate;
                report.NewLabelRequired = this.swedtNewLabelRequired.Checked;
                report.HideSortOrder = this.switchEdit_HideSortOrder.Checked;
				report.Init();
				report.ShowPreview();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// This returns false whether the preview succeeds or fails, while HandleCancel returns
			// true.
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}

        private void btnClearNewLabels_Click(object sender, EventArgs e)
        {
            try
            {
                // Button2 (No) is the default, so pressing Enter leaves the flags unchanged.
                if (MessageBox.Show("Were new labels printed correctly?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    int branchOid = this.lkupBranch.IntValue;
                    // The designer sets the branch to 0, so with no branch chosen this throws, and
                    // the catch below shows the message.
                    if(branchOid <= 0)
                        throw new Exception("A valid branch has to be entered");

                    string sSql = "SELECT StockBranchBinLocation.* ";
                    sSql += "FROM StockBranchBinLocation ";
                    sSql += "LEFT JOIN StockBranch ON StockBranchBinLocation.StockBranch=StockBranch.Oid ";
                    sSql += "WHERE StockBranchBinLocation.OID is not null ";
                    // The branch value is an int, so only digits are appended; for example, branch
                    // 7 yields "AND StockBranch.Branch=7 ".
                    sSql += "AND StockBranch.Branch=" + branchOid + " ";
                    sSql += "AND NewLabelRequired=1";

                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                    DataSet tempDS = commonService.GetDataSetFromSql(sSql);
                    // With no matching rows nothing is changed and no message is shown.
                    if (tempDS.Tables[0].Rows.Count > 0)
                    {                        
                        foreach (DataRow dr in tempDS.Tables[0].Rows)
                        {
                            // The query row is used only for its Oid; the full record is then
                            // loaded as its own dataset.
                            StockBranchBinLocationDR stockBranchBinLocationDR = new StockBranchBinLocationDR(dr);
                            DataSet stockBinLocationDS = stockService.GetStockBranchBinLocationDataSet(stockBranchBinLocationDR.Oid);
                            StockBranchBinLocationDR stockBinLocationEditDR = new StockBranchBinLocationDR(stockBinLocationDS);
                            // The flag is cleared through a wrapper built on stockBinLocationDS,
                            // and that dataset is what the next line saves.
                            stockBinLocationEditDR.NewLabelRequired = false;
                            // Each record is saved separately, so an exception partway through
                            // leaves the earlier records already cleared.
                            stockService.SetStockBranchBinLocationDataSet(stockBinLocationDS);                            
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
	}
}
