/*
 * Lets a user edit one stock take record and drive its workflow: preparing it, printing count
 * sheets and reports, opening result entry, resetting it and posting stock adjustments. The public
 * DataSet must hold a "StockTake" table before Load runs. Its first row is shown through the
 * binding source and wrapped in stockTakeDR, and handlers that save or refetch replace DataSet and
 * then call ResetDataBinding so both follow the new copy. Prepared and posted timestamps, together
 * with the user's security roles, decide whether the entry fields are locked. Handler errors are
 * caught and shown as status strip text rather than raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
    public class StockTakeEdit : BaseEditForm
    {
        /// <summary>
        /// Must be assigned by the caller before the form loads, since StockTakeEdit_Load reads
        /// Tables["StockTake"] from it. Save and fetch calls replace it with the DataSet the stock
        /// service returns.
        /// </summary>
        public DataSet DataSet;

        /// <summary>
        /// Disposing the designer container also releases the binding source, because the binding
        /// source was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtDescription = new Veldazo.GeneralTextEdit();
            this.stockTakeDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.edtStockTakeDate = new Veldazo.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupStartBinLocation = new Veldazo.BinLocationLookUp();
            this.lkupEndBinLocation = new Veldazo.BinLocationLookUp();
            this.lkupEnteredBy = new Veldazo.StaffLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edtEnteredDateTime = new Veldazo.DateTimeReadOnly();
            this.edtPreparedDateTime = new Veldazo.DateTimeReadOnly();
            this.lkupPreparedBy = new Veldazo.StaffLookup();
            this.label9 = new System.Windows.Forms.Label();
            this.edtPostedDateTime = new Veldazo.DateTimeReadOnly();
            this.label10 = new System.Windows.Forms.Label();
            this.swedtPageBreak = new Veldazo.SwitchEdit();
            this.btnPrepareForStockTake = new Button();
            this.btnPrintStockSheets = new Button();
            this.btnEnterStockSheetResults = new Button();
            this.btnPrintNotEnteredException = new Button();
            this.btnPrintVarianceException = new Button();
            this.btnPrintValuationExceptions = new Button();
            this.btnPrintValuationDetailed = new Button();
            this.btnPrintValuationSummary = new Button();
            this.btnPostStockAdjustments = new Button();
            this.btnResetStockTake = new Button();
            this.label13 = new System.Windows.Forms.Label();
            this.baseCombo_WildcardField = new Veldazo.BaseCombo();
            ((System.ComponentModel.ISupportInitialize)(this.stockTakeDRBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(510, 474);
            // 
            // Button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(404, 474);
            // 
            // edtDescription
            // 
            this.edtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stockTakeDRBindingSource, "Description", true));
            this.edtDescription.Location = new System.Drawing.Point(12, 25);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(598, 20);
            this.edtDescription.TabIndex = 1;
            // 
            // stockTakeDRBindingSource
            // 
            this.stockTakeDRBindingSource.DataSource = typeof(Veldazo.StockTakeDR);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Description";
            // 
            // edtStockTakeDate
            // 
            this.edtStockTakeDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "StockTakeDate", true));
            this.edtStockTakeDate.Location = new System.Drawing.Point(12, 64);
            this.edtStockTakeDate.Name = "edtStockTakeDate";
            this.edtStockTakeDate.Size = new System.Drawing.Size(140, 20);
            this.edtStockTakeDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Stock Take Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(325, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Entered Date And Time";
            // 
            // lkupBranch
            // 
            this.lkupBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "Branch", true));
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(12, 123);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(282, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Branch";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Start Bin Location";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "End Bin Location";
            // 
            // lkupStartBinLocation
            // 
            this.lkupStartBinLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "StartBinLocation", true));
            this.lkupStartBinLocation.IntValue = 0;
            this.lkupStartBinLocation.Location = new System.Drawing.Point(12, 162);
            this.lkupStartBinLocation.Name = "lkupStartBinLocation";
            this.lkupStartBinLocation.ReadOnly = false;
            this.lkupStartBinLocation.Size = new System.Drawing.Size(282, 20);
            this.lkupStartBinLocation.TabIndex = 7;
            this.lkupStartBinLocation.Value = 0;
            // 
            // lkupEndBinLocation
            // 
            this.lkupEndBinLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "EndBinLocation", true));
            this.lkupEndBinLocation.IntValue = 0;
            this.lkupEndBinLocation.Location = new System.Drawing.Point(12, 201);
            this.lkupEndBinLocation.Name = "lkupEndBinLocation";
            this.lkupEndBinLocation.ReadOnly = false;
            this.lkupEndBinLocation.Size = new System.Drawing.Size(282, 20);
            this.lkupEndBinLocation.TabIndex = 9;
            this.lkupEndBinLocation.Value = 0;
            // 
            // lkupEnteredBy
            // 
            this.lkupEnteredBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "EnteredByStaff", true));
            this.lkupEnteredBy.IntValue = 0;
            this.lkupEnteredBy.Location = new System.Drawing.Point(328, 123);
            this.lkupEnteredBy.Name = "lkupEnteredBy";
            this.lkupEnteredBy.ReadOnly = false;
            this.lkupEnteredBy.Size = new System.Drawing.Size(282, 20);
            this.lkupEnteredBy.TabIndex = 22;
            this.lkupEnteredBy.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(325, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Entered By";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(325, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Prepared Date And Time";
            // 
            // edtEnteredDateTime
            // 
            this.edtEnteredDateTime.BackColor = System.Drawing.Color.DimGray;
            this.edtEnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "EnteredDateTime", true));
            this.edtEnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.edtEnteredDateTime.Location = new System.Drawing.Point(328, 64);
            this.edtEnteredDateTime.Name = "edtEnteredDateTime";
            this.edtEnteredDateTime.ReadOnly = true;
            this.edtEnteredDateTime.Size = new System.Drawing.Size(140, 20);
            this.edtEnteredDateTime.TabIndex = 20;
            // 
            // edtPreparedDateTime
            // 
            this.edtPreparedDateTime.BackColor = System.Drawing.Color.DimGray;
            this.edtPreparedDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "PreparedDateTime", true));
            this.edtPreparedDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.edtPreparedDateTime.Location = new System.Drawing.Point(328, 162);
            this.edtPreparedDateTime.Name = "edtPreparedDateTime";
            this.edtPreparedDateTime.ReadOnly = true;
            this.edtPreparedDateTime.Size = new System.Drawing.Size(140, 20);
            this.edtPreparedDateTime.TabIndex = 24;
            // 
            // lkupPreparedBy
            // 
            this.lkupPreparedBy.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "PreparedByStaff", true));
            this.lkupPreparedBy.IntValue = 0;
            this.lkupPreparedBy.Location = new System.Drawing.Point(328, 201);
            this.lkupPreparedBy.Name = "lkupPreparedBy";
            this.lkupPreparedBy.ReadOnly = false;
            this.lkupPreparedBy.Size = new System.Drawing.Size(282, 20);
            this.lkupPreparedBy.TabIndex = 26;
            this.lkupPreparedBy.Value = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(325, 185);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Prepared By";
            // 
            // edtPostedDateTime
            // 
            this.edtPostedDateTime.BackColor = System.Drawing.Color.DimGray;
            this.edtPostedDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.stockTakeDRBindingSource, "PostedDateTime", true));
            this.edtPostedDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.edtPostedDateTime.Location = new System.Drawing.Point(328, 240);
            this.edtPostedDateTime.Name = "edtPostedDateTime";
            this.edtPostedDateTime.ReadOnly = true;
            this.edtPostedDateTime.Size = new System.Drawing.Size(140, 20);
            this.edtPostedDateTime.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(325, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "Posted Date And Time";
            // 
            // swedtPageBreak
            // 
            this.swedtPageBreak.AutoSize = true;
            this.swedtPageBreak.Location = new System.Drawing.Point(133, 224);
            this.swedtPageBreak.Name = "swedtPageBreak";
            this.swedtPageBreak.Size = new System.Drawing.Size(161, 17);
            this.swedtPageBreak.TabIndex = 11;
            this.swedtPageBreak.Text = "Page Break On Bin Location";
            this.swedtPageBreak.UseVisualStyleBackColor = true;
            // 
            // btnPrepareForStockTake
            // 
            this.btnPrepareForStockTake.Location = new System.Drawing.Point(12, 278);
            this.btnPrepareForStockTake.Name = "btnPrepareForStockTake";
            this.btnPrepareForStockTake.Size = new System.Drawing.Size(282, 23);
            this.btnPrepareForStockTake.TabIndex = 13;
            this.btnPrepareForStockTake.Text = "Prepare For Stock Take";
            this.btnPrepareForStockTake.UseVisualStyleBackColor = true;
            this.btnPrepareForStockTake.Click += new System.EventHandler(this.btnPrepareForStockTake_Click);
            // 
            // btnPrintStockSheets
            // 
            this.btnPrintStockSheets.Location = new System.Drawing.Point(12, 307);
            this.btnPrintStockSheets.Name = "btnPrintStockSheets";
            this.btnPrintStockSheets.Size = new System.Drawing.Size(282, 23);
            this.btnPrintStockSheets.TabIndex = 14;
            this.btnPrintStockSheets.Text = "Print Stock Sheets";
            this.btnPrintStockSheets.UseVisualStyleBackColor = true;
            this.btnPrintStockSheets.Click += new System.EventHandler(this.btnPrintStockSheets_Click);
            // 
            // btnEnterStockSheetResults
            // 
            this.btnEnterStockSheetResults.Location = new System.Drawing.Point(12, 369);
            this.btnEnterStockSheetResults.Name = "btnEnterStockSheetResults";
            this.btnEnterStockSheetResults.Size = new System.Drawing.Size(282, 23);
            this.btnEnterStockSheetResults.TabIndex = 15;
            this.btnEnterStockSheetResults.Text = "Enter Stock Sheet Results";
            this.btnEnterStockSheetResults.UseVisualStyleBackColor = true;
            this.btnEnterStockSheetResults.Click += new System.EventHandler(this.btnEnterStockSheetResults_Click);
            // 
            // btnPrintNotEnteredException
            // 
            this.btnPrintNotEnteredException.Location = new System.Drawing.Point(12, 398);
            this.btnPrintNotEnteredException.Name = "btnPrintNotEnteredException";
            this.btnPrintNotEnteredException.Size = new System.Drawing.Size(282, 23);
            this.btnPrintNotEnteredException.TabIndex = 16;
            this.btnPrintNotEnteredException.Text = "Print Not Entered Exception Report";
            this.btnPrintNotEnteredException.UseVisualStyleBackColor = true;
            this.btnPrintNotEnteredException.Click += new System.EventHandler(this.btnPrintNotEnteredException_Click);
            // 
            // btnPrintVarianceException
            // 
            this.btnPrintVarianceException.Location = new System.Drawing.Point(12, 427);
            this.btnPrintVarianceException.Name = "btnPrintVarianceException";
            this.btnPrintVarianceException.Size = new System.Drawing.Size(282, 23);
            this.btnPrintVarianceException.TabIndex = 17;
            this.btnPrintVarianceException.Text = "Print Variance Exception Report";
            this.btnPrintVarianceException.UseVisualStyleBackColor = true;
            this.btnPrintVarianceException.Click += new System.EventHandler(this.btnPrintVarianceException_Click);
            // 
            // btnPrintValuationExceptions
            // 
            this.btnPrintValuationExceptions.Location = new System.Drawing.Point(328, 278);
            this.btnPrintValuationExceptions.Name = "btnPrintValuationExceptions";
            this.btnPrintValuationExceptions.Size = new System.Drawing.Size(282, 23);
            this.btnPrintValuationExceptions.TabIndex = 29;
            this.btnPrintValuationExceptions.Text = "Print Valuation Analysis - Exceptions";
            this.btnPrintValuationExceptions.UseVisualStyleBackColor = true;
            this.btnPrintValuationExceptions.Click += new System.EventHandler(this.btnPrintValuationExceptions_Click);
            // 
            // btnPrintValuationDetailed
            // 
            this.btnPrintValuationDetailed.Location = new System.Drawing.Point(328, 307);
            this.btnPrintValuationDetailed.Name = "btnPrintValuationDetailed";
            this.btnPrintValuationDetailed.Size = new System.Drawing.Size(282, 23);
            this.btnPrintValuationDetailed.TabIndex = 30;
            this.btnPrintValuationDetailed.Text = "Print Valuation Analysis - Detailed";
            this.btnPrintValuationDetailed.UseVisualStyleBackColor = true;
            this.btnPrintValuationDetailed.Click += new System.EventHandler(this.btnPrintValuationDetailed_Click);
            // 
            // btnPrintValuationSummary
            // 
            this.btnPrintValuationSummary.Location = new System.Drawing.Point(328, 336);
            this.btnPrintValuationSummary.Name = "btnPrintValuationSummary";
            this.btnPrintValuationSummary.Size = new System.Drawing.Size(282, 23);
            this.btnPrintValuationSummary.TabIndex = 31;
            this.btnPrintValuationSummary.Text = "Print Valuation Analysis - Summary";
            this.btnPrintValuationSummary.UseVisualStyleBackColor = true;
            this.btnPrintValuationSummary.Click += new System.EventHandler(this.btnPrintValuationSummary_Click);
            // 
            // btnPostStockAdjustments
            // 
            this.btnPostStockAdjustments.Location = new System.Drawing.Point(328, 398);
            this.btnPostStockAdjustments.Name = "btnPostStockAdjustments";
            this.btnPostStockAdjustments.Size = new System.Drawing.Size(282, 23);
            this.btnPostStockAdjustments.TabIndex = 32;
            this.btnPostStockAdjustments.Text = "Post Stock Adjustments";
            this.btnPostStockAdjustments.UseVisualStyleBackColor = true;
            this.btnPostStockAdjustments.Click += new System.EventHandler(this.btnPostStockAdjustments_Click);
            // 
            // btnResetStockTake
            // 
            this.btnResetStockTake.Location = new System.Drawing.Point(12, 473);
            this.btnResetStockTake.Name = "btnResetStockTake";
            this.btnResetStockTake.Size = new System.Drawing.Size(161, 23);
            this.btnResetStockTake.TabIndex = 18;
            this.btnResetStockTake.Text = "Reset Stock Take";
            this.btnResetStockTake.UseVisualStyleBackColor = true;
            this.btnResetStockTake.Click += new System.EventHandler(this.btnResetStockTake_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            this.label13.Location = new System.Drawing.Point(9, 227);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "Second  Code Column";
            // 
            // baseCombo_WildcardField
            // 
            this.baseCombo_WildcardField.DataSource = null;
            this.baseCombo_WildcardField.DisplayMember = "";
            this.baseCombo_WildcardField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_WildcardField.Location = new System.Drawing.Point(12, 244);
            this.baseCombo_WildcardField.Name = "baseCombo_WildcardField";
            this.baseCombo_WildcardField.ReadOnly = false;
            this.baseCombo_WildcardField.Size = new System.Drawing.Size(161, 21);
            this.baseCombo_WildcardField.TabIndex = 12;
            this.baseCombo_WildcardField.ValueMember = "";
            // 
            // StockTakeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 521);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.baseCombo_WildcardField);
            this.Controls.Add(this.btnResetStockTake);
            this.Controls.Add(this.btnPostStockAdjustments);
            this.Controls.Add(this.btnPrintValuationSummary);
            this.Controls.Add(this.btnPrintValuationDetailed);
            this.Controls.Add(this.btnPrintValuationExceptions);
            this.Controls.Add(this.btnPrintVarianceException);
            this.Controls.Add(this.btnPrintNotEnteredException);
            this.Controls.Add(this.btnEnterStockSheetResults);
            this.Controls.Add(this.btnPrintStockSheets);
            this.Controls.Add(this.btnPrepareForStockTake);
            this.Controls.Add(this.swedtPageBreak);
            this.Controls.Add(this.edtPostedDateTime);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lkupPreparedBy);
            this.Controls.Add(this.edtPreparedDateTime);
            this.Controls.Add(this.edtEnteredDateTime);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupEnteredBy);
            this.Controls.Add(this.lkupEndBinLocation);
            this.Controls.Add(this.lkupStartBinLocation);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.edtStockTakeDate);
            this.Name = "StockTakeEdit";
            this.Text = "Stock Take Edit";
            this.Load += new System.EventHandler(this.StockTakeEdit_Load);
            this.Controls.SetChildIndex(this.edtStockTakeDate, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupStartBinLocation, 0);
            this.Controls.SetChildIndex(this.lkupEndBinLocation, 0);
            this.Controls.SetChildIndex(this.lkupEnteredBy, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtEnteredDateTime, 0);
            this.Controls.SetChildIndex(this.edtPreparedDateTime, 0);
            this.Controls.SetChildIndex(this.lkupPreparedBy, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.edtPostedDateTime, 0);
            this.Controls.SetChildIndex(this.swedtPageBreak, 0);
            this.Controls.SetChildIndex(this.btnPrepareForStockTake, 0);
            this.Controls.SetChildIndex(this.btnPrintStockSheets, 0);
            this.Controls.SetChildIndex(this.btnEnterStockSheetResults, 0);
            this.Controls.SetChildIndex(this.btnPrintNotEnteredException, 0);
            this.Controls.SetChildIndex(this.btnPrintVarianceException, 0);
            this.Controls.SetChildIndex(this.btnPrintValuationExceptions, 0);
            this.Controls.SetChildIndex(this.btnPrintValuationDetailed, 0);
            this.Controls.SetChildIndex(this.btnPrintValuationSummary, 0);
            this.Controls.SetChildIndex(this.btnPostStockAdjustments, 0);
            this.Controls.SetChildIndex(this.btnResetStockTake, 0);
            this.Controls.SetChildIndex(this.baseCombo_WildcardField, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            ((System.ComponentModel.ISupportInitialize)(this.stockTakeDRBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Owns the binding source created in InitializeComponent, so Dispose releases it through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Veldazo.GeneralTextEdit edtDescription;
        private System.Windows.Forms.Label label1;
        private Veldazo.DateEdit edtStockTakeDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Veldazo.BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Veldazo.BinLocationLookUp lkupStartBinLocation;
        private Veldazo.BinLocationLookUp lkupEndBinLocation;
        private Veldazo.StaffLookup lkupEnteredBy;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Veldazo.DateTimeReadOnly edtEnteredDateTime;
        private Veldazo.DateTimeReadOnly edtPreparedDateTime;
        private Veldazo.StaffLookup lkupPreparedBy;
        private System.Windows.Forms.Label label9;
        private Veldazo.DateTimeReadOnly edtPostedDateTime;
        private System.Windows.Forms.Label label10;
        private Veldazo.SwitchEdit swedtPageBreak;
        private Button btnPrepareForStockTake;
        private Button btnPrintStockSheets;
        private Button btnEnterStockSheetResults;
        private Button btnPrintNotEnteredException;
        private Button btnPrintVarianceException;
        private Button btnPrintValuationExceptions;
        private Button btnPrintValuationDetailed;
        private Button btnPrintValuationSummary;
        private Button btnPostStockAdjustments;
        private Button btnResetStockTake;
        /// <summary>
        /// Designed against the StockTakeDR type, but at runtime its DataSource becomes the
        /// StockTake DataTable. The bound property names such as "Description" and "Branch"
        /// therefore resolve to that table's columns.
        /// </summary>
        private System.Windows.Forms.BindingSource stockTakeDRBindingSource;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Filled in the constructor from enumWildcardField with None selected.
        /// btnPrintStockSheets_Click casts its SelectedValue back to that enum.
        /// </summary>
        private BaseCombo baseCombo_WildcardField;


        /// <summary>
        /// Wrapper over the current stock take row. It is rebuilt in Load and in ResetDataBinding,
        /// so after DataSet is replaced it reflects the new copy only once ResetDataBinding has
        /// run.
        /// </summary>
        private StockTakeDR stockTakeDR;

        /// <summary>
        /// Reads stock manager settings from the first row of the service's stock manager dataset,
        /// so that table must have at least one row. It then fills the wildcard combo and passes
        /// both the data entry and maintenance roles to the security check before the form is used.
        /// </summary>
        public StockTakeEdit()
        {
            InitializeComponent();

            Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
            StockManagerDR StockManager = new StockManagerDR(IService.GetStockManagerDataSet().Tables[0].Rows[0]);

            //populate combo
            baseCombo_WildcardField.InitialiseComboUsingEnum(typeof(Veldazo.Report.StockTakeSheetsReport.enumWildcardField), Veldazo.Report.StockTakeSheetsReport.enumWildcardField.None);

            //verify user has appropriate security role
            List<int> requiredSecurityRoles = new List<int>();
            requiredSecurityRoles.Add(StockManager.StockTakeDataEntrySecurityRole);
            requiredSecurityRoles.Add(StockManager.StockTakeMaintenanceSecurityRole); //must allow this otherwise I can never set the role hence users can never perform stock take especially if they are locked out with no security role
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(requiredSecurityRoles);
        }


        /// <summary>
        /// Called after every save or fetch that replaces DataSet. AcceptChanges marks the returned
        /// rows unchanged, then the grid binding and stockTakeDR are both pointed at the new
        /// StockTake table.
        /// </summary>
        private void ResetDataBinding()
        {
            DataSet.AcceptChanges();
            stockTakeDRBindingSource.DataSource = DataSet.Tables["StockTake"];
            stockTakeDR = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);
        }

        /// <summary>
        /// Binds the first StockTake row, sets the title and decides which fields are editable.
        /// Later rules override earlier ones: prepared state first, then the maintenance role, then
        /// an empty description.
        /// </summary>
        private void StockTakeEdit_Load(object sender, EventArgs e)
        {
            stockTakeDRBindingSource.DataSource = DataSet.Tables["StockTake"];
            // Unlike the other handlers, this wrapper is built from the whole DataSet rather than
            // from Rows[0].
            stockTakeDR = new StockTakeDR(DataSet);
            // An Oid of zero or less is a record that has not been saved yet;
            // CreateStockTakeRecords refuses such records.
            if (stockTakeDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";
            }
            else
            {
                this.Text = this.Text + " - " + stockTakeDR.Description;
                SetStatusPanelOid(stockTakeDR.Oid.ToString());
            }
            lkupBranch.RestrictStaffInputBranch = true;

            //if stock take prepared and not posted then user cannot change data entry fields
            if ((stockTakeDR.PreparedDateTime != System.DateTime.MinValue) && (stockTakeDR.PostedDateTime < stockTakeDR.PreparedDateTime))
            {
                // For example, prepared at 9:00 with PostedDateTime still MinValue gives a lock,
                // because MinValue is earlier. A posting made after 9:00 unlocks, and a record
                // never prepared stays editable.
                SetReadOnlyDataEntryFields(true);
            }
            else
            {
                SetReadOnlyDataEntryFields(false);
            }

            //users without security should be read only
            Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
            // Fetches the settings record directly here, whereas the constructor builds it from
            // the first dataset row.
            StockManagerDR StockManager = IService.GetStockManagerDR();
            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(StockManager.StockTakeMaintenanceSecurityRole))
            {
                // Runs after the prepared check, so a user without the maintenance role is locked
                // out even when the record is unprepared. Because of the inverted flag, this also
                // leaves the reset button enabled; its handler rechecks the role.
                SetReadOnlyDataEntryFields(true);
            }

            //allow the description to be overridden afterwards as now we allocate a default description
            if (string.IsNullOrEmpty(stockTakeDR.Description))
            {
                // Applied last, so an empty description stays editable even when every other entry
                // field was locked above.
                edtDescription.ReadOnly = false;
            }



        }

        /// <summary>
        /// Locks or unlocks the editable fields and the prepare button as a group. The reset button
        /// takes the opposite flag, so it is usable exactly when the entry fields are locked, as in
        /// the prepared state.
        /// </summary>
        private void SetReadOnlyDataEntryFields(bool readOnly)
        {
            lkupStartBinLocation.ReadOnly = readOnly;
            lkupEndBinLocation.ReadOnly = readOnly;
            lkupBranch.ReadOnly = readOnly;
            btnPrepareForStockTake.ReadOnly = readOnly;
            edtStockTakeDate.ReadOnly = readOnly;
            edtEnteredDateTime.ReadOnly = readOnly;
            edtDescription.ReadOnly = readOnly;
            lkupEnteredBy.ReadOnly = readOnly;
            lkupPreparedBy.ReadOnly = readOnly;
            btnResetStockTake.ReadOnly = !readOnly;
        }


        /// <summary>
        /// Commits pending edits, then opens the results entry form as a modeless MDI sibling for
        /// this stock take's Oid, leaving this form open. A failure, such as the form's Init
        /// throwing, only sets the status text.
        /// </summary>
        private void btnEnterStockSheetResults_Click(object sender, EventArgs e)
        {
            try
            {
                stockTakeDRBindingSource.EndEdit();


                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading details to enter");

                StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);
                StockTakeResultsEdit EditForm = new StockTakeResultsEdit();
                EditForm.MdiParent = this.MdiParent;
                EditForm.Init(StockTake.Oid);
                EditForm.Show();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// The order of steps matters. It commits edits, validates, clamps the date, checks the
        /// seven-day window, saves and refetches, then asks for confirmation, locks the fields and
        /// prepares the records. Any exception unlocks the fields again.
        /// </summary>
        private void btnPrepareForStockTake_Click(object sender, EventArgs e)
        {

            try
            {
                stockTakeDRBindingSource.EndEdit();

                //adjust the date to today if in the past
                stockTakeDR.IsValid();
                // A past date is moved to today in both the editor and the wrapper, so the saved
                // record carries the adjusted date.
                if (stockTakeDR.StockTakeDate < System.DateTime.Today)
                {
                    edtStockTakeDate.DateTimeValue = System.DateTime.Today;
                    stockTakeDR.StockTakeDate = System.DateTime.Today;
                }
                // With today the 10th, the 17th passes (the 10th is not later than today) but the
                // 18th fails (the 11th is later than today). A date exactly seven days ahead is
                // the last one accepted.
                if (stockTakeDR.StockTakeDate.AddDays(-7) > System.DateTime.Today)
                {
                    throw new Exception("The stock take date must not be greater than 7 days in advance");
                }

                //save any changes prior to reset
                Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
                // The save happens before the confirmation prompt, so answering No still leaves
                // the edited header saved.
                DataSet = IService.SetStockTakeDataSet(DataSet);
                //perform a full fetch as rows might have been deleted
                ResetDataBinding();
                DataSet = IService.GetStockTakeDataSet(stockTakeDR.Oid);
                ResetDataBinding();

                if (System.Windows.Forms.MessageBox.Show("You have requested to prepare for stock take.  This will delete any details already entered for this stock take and reload the current on hand totals",
              "Reset Confirmation",
               System.Windows.Forms.MessageBoxButtons.YesNo,
              System.Windows.Forms.MessageBoxIcon.Warning,
             System.Windows.Forms.MessageBoxDefaultButton.Button2)
              == System.Windows.Forms.DialogResult.Yes)
                {

                    //secure read only
                    SetReadOnlyDataEntryFields(true);

                    //issue reset 
                    CreateStockTakeRecords();

                }
            }
            catch (Exception exception)
            {
                // Covers failures both before the prompt and inside CreateStockTakeRecords after
                // the fields were locked, so the fields end up unlocked either way.
                StatusStripText = exception.Message;
                SetReadOnlyDataEntryFields(false);
            }



        }

        /// <summary>
        /// Commits edits, requires the maintenance role and rejects a posted stock take. After
        /// confirmation it clears the bin-level stock take data, refetches and unlocks the fields.
        /// </summary>
        private void btnResetStockTake_Click(object sender, EventArgs e)
        {

            try
            {
                stockTakeDRBindingSource.EndEdit();

                //check permission
                Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR SM = new StockManagerDR(IService.GetStockManagerDataSet().Tables[0].Rows[0]);
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(SM.StockTakeMaintenanceSecurityRole);

                //test that it has not been posted 
                if (stockTakeDR.PostedDateTime != DateTime.MinValue)
                {
                    throw new Exception("Stock Take has already been posted");
                }


                if (System.Windows.Forms.MessageBox.Show("You have requested to reset stock take.  This will delete any details already entered for this stock take",
              "Reset Confirmation",
               System.Windows.Forms.MessageBoxButtons.YesNo,
              System.Windows.Forms.MessageBoxIcon.Warning,
             System.Windows.Forms.MessageBoxDefaultButton.Button2)
              == System.Windows.Forms.DialogResult.Yes)
                {


                    //issue reset 
                    IService.ClearStockTakeOnBinLocations(stockTakeDR.Oid);


                    //refresh the dataset
                    DataSet = IService.GetStockTakeDataSet(stockTakeDR.Oid);
                    // The refetched copy replaces DataSet, so the binding and stockTakeDR must be
                    // rebuilt before the fields are unlocked.
                    ResetDataBinding();

                    //undo the read only
                    SetReadOnlyDataEntryFields(false);

                    StatusStripText = "Reset Completed - Stock Take can now be deleted or re-used and prepared Again";

                }
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// Builds the stock sheet report from the row's Oid, the page break switch and the chosen
        /// wildcard column, then previews it. The Oid goes through ObjectToInt, so a DBNull or
        /// unsaved value reaches the report as whatever that helper returns.
        /// </summary>
        private void btnPrintStockSheets_Click(object sender, EventArgs e)
        {
            try
            {
                stockTakeDRBindingSource.EndEdit();

                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading details to report");

                Veldazo.Report.StockTakeSheetsReport Report = new Veldazo.Report.StockTakeSheetsReport();
                Report.StockTakeOid = Veldazo.HelperObject.ObjectToInt(DataSet.Tables["StockTake"].Rows[0]["Oid"]);
                Report.PageBreakOnBinLocation = swedtPageBreak.Checked;
                // SelectedValue is unboxed straight to the enum. This depends on the combo having
                // been filled from that same enum in the constructor.
                Report.WildcardField = (Veldazo.Report.StockTakeSheetsReport.enumWildcardField)baseCombo_WildcardField.SelectedValue;


                Report.Init();
                DisplayProgress("Preparing stock take sheet report");
                Report.ShowPreview();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Asks the shared exception report for the not-entered section only.
        /// </summary>
        private void btnPrintNotEnteredException_Click(object sender, EventArgs e)
        {

            PrintExceptionReport(true, false);
        }

        /// <summary>
        /// Asks the shared exception report for the variance section only.
        /// </summary>
        private void btnPrintVarianceException_Click(object sender, EventArgs e)
        {

            PrintExceptionReport(false, true);
        }


        /// <summary>
        /// The exceptions variant sets SummaryOnly false and ValuationExceptions true. The detailed
        /// and summary handlers below leave ValuationExceptions at the report's default.
        /// </summary>
        private void btnPrintValuationExceptions_Click(object sender, EventArgs e)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading valuation analysis");


                StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);


                Veldazo.Report.StockTakeValuationAnalysisReport Report = new Veldazo.Report.StockTakeValuationAnalysisReport();
                Report.StockTakeOid = StockTake.Oid;
                Report.SummaryOnly = false;
                Report.ValuationExceptions = true;


                Report.Init();
                DisplayProgress("Preparing stock take valuation analysis");
                Report.ShowPreview();
                // Clears the progress text once the preview call returns.
                DisplayProgress("");
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPrintValuationDetailed_Click(object sender, EventArgs e)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading valuation analysis");


                StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);


                Veldazo.Report.StockTakeValuationAnalysisReport Report = new Veldazo.Report.StockTakeValuationAnalysisReport();
                Report.StockTakeOid = StockTake.Oid;
                // Differs from the summary handler only in this flag.
                Report.SummaryOnly = false;


                Report.Init();
                DisplayProgress("Preparing stock take valuation analysis");
                Report.ShowPreview();
                DisplayProgress("");
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPrintValuationSummary_Click(object sender, EventArgs e)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading valuation analysis");


                StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);


                Veldazo.Report.StockTakeValuationAnalysisReport Report = new Veldazo.Report.StockTakeValuationAnalysisReport();
                Report.StockTakeOid = StockTake.Oid;
                // True gives the summary layout of the same valuation report.
                Report.SummaryOnly = true;


                Report.Init();
                DisplayProgress("Preparing stock take valuation analysis");
                Report.ShowPreview();
                DisplayProgress("");
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires the post adjustments role and refuses to post while any bin quantity is still
        /// unentered. After confirmation it posts, unlocks the fields, and closes the form if the
        /// stock take row no longer exists afterwards.
        /// </summary>
        private void btnPostStockAdjustments_Click(object sender, EventArgs e)
        {
            try
            {

                //check permission
                Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR SM = IService.GetStockManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(SM.StockTakePostAdjustmentsSecurityRole);


                //check for any unentered
                Veldazo.CommonService ICommon = ClientApplicationManager.Instance.Factory.GetCommonService();
                // Counts bin rows whose StockTakeQuantityEntered is 0 for stock branches linked to
                // this stock take, grouped by bin code. The left join keeps bin rows whose bin
                // location record is missing; those are counted under a null code.
                string sql =
                    string.Format(
                    @"SELECT 
					BL.Code, COUNT(*)As UnEntered
					FROM StockBranchBinLocation SBBL
					INNER JOIN dbo.StockBranch SB ON SBBL.StockBranch = SB.Oid
					LEFT JOIN dbo.BinLocation BL ON SBBL.BinLocation = BL.Oid --XYZ 02Mar16 changed to left join in case any bin locations were deleted by mistake after stock take preparation
					WHERE 
					SBBL.StockTakeQuantityEntered = 0
					AND SB.StockTake = {0}
					GROUP BY BL.Code
					ORDER BY BL.Code", stockTakeDR.Oid);
                DataSet UnEntered = ICommon.GetDataSetFromSql(sql);
                if (UnEntered.Tables[0].Rows.Count > 0)
                {
                    // Focus moves to the not-entered report button before the error message is
                    // raised.
                    btnPrintNotEnteredException.Focus();
                    // With bins A1 holding 3 unentered rows and B2 holding 1, the status text
                    // becomes the heading line followed by "A1,3 B2,1 ".
                    StringBuilder text = new StringBuilder("Missing Data - Print Not Entered Exception Report\r\n");
                    foreach (DataRow row in UnEntered.Tables[0].Rows)
                    {
                        text.Append(Veldazo.HelperObject.ObjectToString(row["Code"]) + "," + Veldazo.HelperObject.ObjectToInt(row["UnEntered"]).ToString() + " ");
                    }
                    throw new Exception(text.ToString());
                }


                if (System.Windows.Forms.MessageBox.Show("You have requested to post adjustments to the Stock system.  This will adjust stock quantities to those reflected in the stock take.",
              "Posting Confirmation",
               System.Windows.Forms.MessageBoxButtons.YesNo,
              System.Windows.Forms.MessageBoxIcon.Warning,
             System.Windows.Forms.MessageBoxDefaultButton.Button2)
              == System.Windows.Forms.DialogResult.Yes)
                {



                    IService.PostStockAdjustments(stockTakeDR.Oid);


                    //undo the read only
                    SetReadOnlyDataEntryFields(false);

                    // Rechecks the header row after posting; zero rows leads to notifying the
                    // accept handler and closing.
                    DataTable StockTakeDataTable = ICommon.GetDataTableFromSql("Select * from StockTake where Oid = " + stockTakeDR.Oid);
                    if (StockTakeDataTable.Rows.Count == 0)
                    {
                        if (AcceptHandler != null)
                        {
                            AcceptHandler(DataSet);
                        }
                        FormCloseRequestBy = Veldazo.BaseForm.enumFormCloseRequestedBy.ProgramMustClose; //requested by this form must tell this form to close
                        this.Close();
                    }

                }


            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }

        }




        /// <summary>
        /// Shared by both exception buttons. The two flags select which sections the report
        /// includes, and each button sets exactly one of them.
        /// </summary>
        private void PrintExceptionReport(bool NotEntered, bool Variances)
        {
            try
            {

                this.Cursor = Cursors.WaitCursor;
                DisplayProgress("Loading Exceptions report");


                StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);


                Veldazo.Report.StockTakeExceptionsReport Report = new Veldazo.Report.StockTakeExceptionsReport();
                Report.StockTakeOid = StockTake.Oid;
                Report.NotEnteredExceptions = NotEntered;
                Report.VarianceExceptions = Variances;


                Report.Init();
                DisplayProgress("Preparing stock take exception report");
                Report.ShowPreview();
                DisplayProgress("");
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires a saved record and first clears any earlier bin results. For every matching
        /// stock branch it copies OnHand into the expected quantity, links the branch to this stock
        /// take and seeds the bin quantities, saving each branch as it goes. Only then does it
        /// stamp the header as prepared, so a failure midway leaves earlier branches prepared while
        /// the header stays unprepared.
        /// </summary>
        private void CreateStockTakeRecords()
        {

            //assertions
            StockTakeDR StockTake = new StockTakeDR(DataSet.Tables["StockTake"].Rows[0]);
            if (StockTake.Oid <= 0) throw new Exception("Please save the stock take details before creating stock items");


            //perform the work
            Veldazo.CommonService ICommon = ClientApplicationManager.Instance.Factory.GetCommonService();
            Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
            IService.ClearStockTakeOnBinLocations(StockTake.Oid);
            DisplayProgress("Preparing for stock take");


            #region "Sql for retrieving stock branches"


            // The inner join to StockBranchBinLocation yields one row per bin link, so a stock
            // branch in two bins is listed twice and processed in each pass.
            string Sql = "SELECT StockBranch.Oid ";
            Sql += "FROM StockBranch ";
            Sql += "INNER JOIN StockBranchBinLocation ON StockBranchBinLocation.StockBranch = StockBranch.Oid ";
            Sql += "LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
            Sql += "WHERE StockBranch.OID is not null ";

            // A Branch of zero or less applies no branch filter, so all branches are included.
            if (StockTake.Branch > 0)
            {
                Sql += "AND StockBranch.Branch=" + StockTake.Branch + " ";
            }

            // Filters by bin code relative to the codes of the chosen start and end bins,
            // inclusive. With only a start bin, codes from that one upward are kept; with only an
            // end bin, codes up to it are kept; with both, the two tests are joined by AND.
            if ((StockTake.StartBinLocation > 0) || (StockTake.EndBinLocation > 0))
            {
                Sql += "AND StockBranch.Oid IN (SELECT StockBranch FROM StockBranchBinLocation LEFT JOIN BinLocation ON StockBranchBinLocation.BinLocation=BinLocation.Oid WHERE ";
                Sql += string.Format("{0} {1} {2})",
                    StockTake.StartBinLocation > 0 ? "BinLocation.Code>=(SELECT Code FROM BinLocation WHERE Oid=" + StockTake.StartBinLocation + ") " : "",
                    StockTake.StartBinLocation > 0 && StockTake.EndBinLocation > 0 ? "AND" : "",
                    StockTake.EndBinLocation > 0 ? "BinLocation.Code<=(SELECT Code FROM BinLocation WHERE Oid=" + StockTake.EndBinLocation + ") " : ""
                    );
            }

            #endregion

            DataSet StockBranchDataSet = ICommon.GetDataSetFromSql(Sql);
            Int32 counter = 0;
            // Used only for progress text; for example, 40 rows give "Setting 1 of 40 ..." through
            // "Setting 40 of 40 ...".
            Int32 sbcnt = StockBranchDataSet.Tables[0].Rows.Count;
            foreach (DataRow StockBranchDataRow in StockBranchDataSet.Tables[0].Rows)
            {
                // Loads the full stock branch dataset, including its StockBranchBinLocation rows,
                // so the changes below can be saved back as one dataset.
                DataSet dataset = IService.GetStockBranchDataSet(Veldazo.HelperObject.ObjectToInt(StockBranchDataRow["Oid"]));
                StockBranchDR StockBranch = new StockBranchDR(dataset.Tables["StockBranch"].Rows[0]);
                DisplayProgress("Setting " + ++counter + " of " + sbcnt + " stock item " + StockBranch.StockCode);

                // The expected quantity is the on-hand figure at preparation time; the posting and
                // variance reports work against this snapshot.
                StockBranch.StockTakeExpectedQuantity = StockBranch.OnHand;
                StockBranch.StockTake = StockTake.Oid;
                StockBranch.LastStockTakeDateTime = DateTime.Now;
                // This flag becomes true once the first bin row has been handled.
                // The whole expected quantity goes to the first bin in table order and
                // every later bin starts at zero, so an item with 12 on hand across three bins is
                // prepared as 12, 0, 0.
                Boolean firstBinDone = false;

                foreach (DataRow BinLocationRow in dataset.Tables["StockBranchBinLocation"].Rows)
                {
                    StockBranchBinLocationDR BinLocation = new StockBranchBinLocationDR(BinLocationRow);
                    if (firstBinDone)
                    {
                        BinLocation.StockTakeQuantity = 0;
                    }
                    else
                    {
                        BinLocation.StockTakeQuantity = StockBranch.StockTakeExpectedQuantity;
                        firstBinDone = true;
                    }
                    // Every bin starts as not entered. The posting check counts these rows until
                    // the results are entered.
                    BinLocation.StockTakeQuantityEntered = false;
                }
                // Each stock branch is saved individually inside the loop.
                IService.SetStockBranchDataSet(dataset);

            }


            // PostedDateTime is reset to MinValue after PreparedDateTime is set. Load's rule then
            // sees the record as prepared and not posted, and locks the entry fields.
            StockTake.PreparedByStaff = ClientApplicationManager.Instance.StaffOid;
            StockTake.PreparedDateTime = System.DateTime.Now;
            StockTake.PostedDateTime = System.DateTime.MinValue;


            //persist and refresh data binding
            DataSet = IService.SetStockTakeDataSet(DataSet);
            // Rebinds to the saved copy, so the prepared by and prepared time fields show the new
            // values.
            ResetDataBinding();



            DisplayProgress("Stock take details prepared");



        }





        /// <summary>
        /// Commits edits, runs IsValid, saves through the stock service and passes the returned
        /// DataSet to AcceptHandler when one is set. It returns true on success; on any exception
        /// it shows the message and returns false.
        /// </summary>
        override public bool HandleAccept()
        {
            bool result = false;
            try
            {
                stockTakeDRBindingSource.EndEdit();
                stockTakeDR.IsValid();

                Veldazo.StockService IService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet = IService.SetStockTakeDataSet(DataSet);
                if (AcceptHandler != null)
                {
                    AcceptHandler(DataSet);
                }
                result = true;
            }
            catch (Exception exception)
            {
                result = false;
                StatusStripText = exception.Message;
            }

            return result;
        }

        /// <summary>
        /// Performs no work and returns true, so cancelling is never blocked here.
        /// </summary>
        public override bool HandleCancel()
        {

            bool result = false;
            try
            {
                result = true;

            }
            catch (Exception exception)
            {
                result = false;
                StatusStripText = exception.Message;
            }

            return result;
        }
    }
}
