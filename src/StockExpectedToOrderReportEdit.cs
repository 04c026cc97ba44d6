/*
 * Collects filter values for the stock expected-to-order report and opens its preview. The
 * constructor checks the user's report security role and sets the branch lookup's
 * RestrictStaffReportingBranch. Accept copies each control's value into a new
 * StockExpectedToOrderReport, calls Init and then ShowPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

#region VeldazoPropertyAttributes

using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace Veldazo
{
  public class StockExpectedToOrderReportEdit : BaseReportForm
  {
    private System.ComponentModel.IContainer components;
    private BranchLookUp lkupBranch;
    private System.Windows.Forms.Label label1;
    private PayableAccountLookUp lkupPayableAccount;
    private System.Windows.Forms.Label label2;
    private QuantityEdit edtMinimumQuantity;
    private System.Windows.Forms.Label label3;
    private SwitchEdit switchEdit_BelowReorderLevel;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private BinLocationLookUp lkupEndBinLocation;
    private BinLocationLookUp lkupStartBinLocation;
    private System.Windows.Forms.Label label6;
    private StockListLookup stockListLookup1;

    #region Class Constructors and Destructors

    public StockExpectedToOrderReportEdit()
    {
      InitializeComponent();

      if (!DesignMode)
      {
        StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
        StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
        ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.ExpectedToOrderReportSecurityRole);

        lkupBranch.RestrictStaffReportingBranch = true;
      }
    }

    #endregion

    #region Class Properties

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns false whether the preview opened or failed, unlike HandleCancel, which returns true.
    /// </summary>
    public override bool HandleAccept()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;

        Report.StockExpectedToOrderReport report = new Report.StockExpectedToOrderReport();
        // Unset lookups pass 0 as their IntValue, and the values go to the report as they are,
        // with no checks here.
        report.BranchOid = lkupBranch.IntValue;
        report.PayableAccountOid = lkupPayableAccount.IntValue;
        report.MinimumQuantity = edtMinimumQuantity.DecimalValue;
        report.BelowReorderLevel = switchEdit_BelowReorderLevel.Checked;
        report.BinLocationStartOid = lkupStartBinLocation.IntValue;
        report.BinLocationEndOid = lkupEndBinLocation.IntValue;
        report.StockListOid = stockListLookup1.IntValue;
        // Init is called only after all seven filters are set, and before ShowPreview.
        report.Init();

        report.ShowPreview();
      }
      catch (Exception e)
      {
        // A failure in Init or the preview shows as status text, and the finally restores the
        // cursor either way.
        this.StatusStripText = e.Message;
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }

      return false;
    }

    public override bool HandleCancel()
    {
      return true;
    }
    #endregion

    #region Non Public Methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Label2 reads Supplier above the payable account lookup. The tab order runs branch, supplier,
    /// minimum quantity, reorder switch, stock list, start bin, then end bin.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lkupBranch = new BranchLookUp();
      this.label1 = new System.Windows.Forms.Label();
      this.lkupPayableAccount = new PayableAccountLookUp();
      this.label2 = new System.Windows.Forms.Label();
      this.edtMinimumQuantity = new QuantityEdit();
      this.label3 = new System.Windows.Forms.Label();
      this.switchEdit_BelowReorderLevel = new SwitchEdit();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.lkupEndBinLocation = new BinLocationLookUp();
      this.lkupStartBinLocation = new BinLocationLookUp();
      this.label6 = new System.Windows.Forms.Label();
      this.stockListLookup1 = new StockListLookup();
      this.SuspendLayout();
      //
      // button_Cancel
      //
      this.button_Cancel.Location = new System.Drawing.Point(452, 266);
      //
      // button_Accept
      //
      this.button_Accept.Location = new System.Drawing.Point(346, 266);
      //
      // lkupBranch
      //
      this.lkupBranch.IntValue = 0;
      this.lkupBranch.Location = new System.Drawing.Point(12, 23);
      this.lkupBranch.Name = "lkupBranch";
      this.lkupBranch.ReadOnly = false;
      this.lkupBranch.Size = new System.Drawing.Size(343, 20);
      this.lkupBranch.TabIndex = 1;
      this.lkupBranch.Value = 0;
      //
      // label1
      //
      this.label1.Location = new System.Drawing.Point(12, 2);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(343, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Branch";
      this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // lkupPayableAccount
      //
      this.lkupPayableAccount.IntValue = 0;
      this.lkupPayableAccount.Location = new System.Drawing.Point(12, 65);
      this.lkupPayableAccount.Name = "lkupPayableAccount";
      this.lkupPayableAccount.ReadOnly = false;
      this.lkupPayableAccount.Size = new System.Drawing.Size(343, 20);
      this.lkupPayableAccount.TabIndex = 3;
      this.lkupPayableAccount.Value = 0;
      //
      // label2
      //
      this.label2.Location = new System.Drawing.Point(12, 44);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(343, 20);
      this.label2.TabIndex = 2;
      this.label2.Text = "Supplier";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // edtMinimumQuantity
      //
      this.edtMinimumQuantity.Location = new System.Drawing.Point(12, 107);
      this.edtMinimumQuantity.Name = "edtMinimumQuantity";
      this.edtMinimumQuantity.Size = new System.Drawing.Size(114, 20);
      this.edtMinimumQuantity.TabIndex = 5;
      //
      // label3
      //
      this.label3.Location = new System.Drawing.Point(12, 86);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(90, 20);
      this.label3.TabIndex = 4;
      this.label3.Text = "Minimum Quantity";
      this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // switchEdit_BelowReorderLevel
      //
      this.switchEdit_BelowReorderLevel.AutoSize = true;
      this.switchEdit_BelowReorderLevel.Location = new System.Drawing.Point(205, 102);
      this.switchEdit_BelowReorderLevel.Name = "switchEdit_BelowReorderLevel";
      this.switchEdit_BelowReorderLevel.Size = new System.Drawing.Size(150, 17);
      this.switchEdit_BelowReorderLevel.TabIndex = 6;
      this.switchEdit_BelowReorderLevel.Text = "At or Below Reorder Level";
      this.switchEdit_BelowReorderLevel.UseVisualStyleBackColor = true;
      //
      // label4
      //
      this.label4.Location = new System.Drawing.Point(12, 212);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(343, 20);
      this.label4.TabIndex = 11;
      this.label4.Text = "End Bin Location";
      this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // label5
      //
      this.label5.Location = new System.Drawing.Point(12, 170);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(343, 20);
      this.label5.TabIndex = 9;
      this.label5.Text = "Start Bin Location";
      this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // lkupEndBinLocation
      //
      this.lkupEndBinLocation.IntValue = 0;
      this.lkupEndBinLocation.Location = new System.Drawing.Point(12, 233);
      this.lkupEndBinLocation.Name = "lkupEndBinLocation";
      this.lkupEndBinLocation.ReadOnly = false;
      this.lkupEndBinLocation.Size = new System.Drawing.Size(343, 20);
      this.lkupEndBinLocation.TabIndex = 12;
      this.lkupEndBinLocation.Value = 0;
      //
      // lkupStartBinLocation
      //
      this.lkupStartBinLocation.IntValue = 0;
      this.lkupStartBinLocation.Location = new System.Drawing.Point(12, 191);
      this.lkupStartBinLocation.Name = "lkupStartBinLocation";
      this.lkupStartBinLocation.ReadOnly = false;
      this.lkupStartBinLocation.Size = new System.Drawing.Size(343, 20);
      this.lkupStartBinLocation.TabIndex = 10;
      this.lkupStartBinLocation.Value = 0;
      //
      // label6
      //
      this.label6.Location = new System.Drawing.Point(12, 128);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(343, 20);
      this.label6.TabIndex = 7;
      this.label6.Text = "Stock List";
      this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      //
      // stockListLookup1
      //
      this.stockListLookup1.IntValue = 0;
      this.stockListLookup1.Location = new System.Drawing.Point(15, 149);
      this.stockListLookup1.Name = "stockListLookup1";
      this.stockListLookup1.ReadOnly = false;
      this.stockListLookup1.Size = new System.Drawing.Size(340, 20);
      this.stockListLookup1.TabIndex = 8;
      this.stockListLookup1.Value = 0;
      //
      // StockExpectedToOrderReportEdit
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(564, 313);
      this.Controls.Add(this.stockListLookup1);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.lkupEndBinLocation);
      this.Controls.Add(this.lkupStartBinLocation);
      this.Controls.Add(this.switchEdit_BelowReorderLevel);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.edtMinimumQuantity);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lkupBranch);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lkupPayableAccount);
      this.Name = "StockExpectedToOrderReportEdit";
      this.Text = "Stock Expected To Order Report";
      this.Controls.SetChildIndex(this.lkupPayableAccount, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.lkupBranch, 0);
      this.Controls.SetChildIndex(this.button_Accept, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.edtMinimumQuantity, 0);
      this.Controls.SetChildIndex(this.label3, 0);
      this.Controls.SetChildIndex(this.switchEdit_BelowReorderLevel, 0);
      this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
      this.Controls.SetChildIndex(this.lkupEndBinLocation, 0);
      this.Controls.SetChildIndex(this.label5, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.label6, 0);
      this.Controls.SetChildIndex(this.stockListLookup1, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region Methods

    #endregion
  } //StockExpectedToOrderReportEdit
}
