namespace Veldazo
{
    partial class CashBookDailyBankingAllocateEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle   = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdAccountTransaction = new global::Veldazo.DataGridViewBase();
            this.Trans                 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Due                   = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type                  = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OurRef                = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YourRef               = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description           = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Disputed              = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transaction           = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Allocated             = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnallocatedAmount     = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edtCashAmount         = new global::Veldazo.DecimalEdit();
            this.edtAllocatedAmount    = new global::Veldazo.DecimalEdit();
            this.edtRemainingAmount    = new global::Veldazo.DecimalEdit();
            this.label1                = new System.Windows.Forms.Label();
            this.label2                = new System.Windows.Forms.Label();
            this.label3                = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this.grdAccountTransaction)).BeginInit();
            this.SuspendLayout();
            //
            // button_Cancel
            //
            this.button_Cancel.Location = new System.Drawing.Point(592, 386);
            //
            // button_Accept
            //
            this.button_Accept.Location = new System.Drawing.Point(492, 386);
            //
            // grdAccountTransaction
            //
            this.grdAccountTransaction.Anchor                     = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAccountTransaction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAccountTransaction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.Trans,
                this.Due,
                this.Type,
                this.OurRef,
                this.YourRef,
                this.Description,
                this.Disputed,
                this.Transaction,
                this.Allocated,
                this.UnallocatedAmount
            });
            this.grdAccountTransaction.Location = new System.Drawing.Point(12, 12);
            this.grdAccountTransaction.Name     = "grdAccountTransaction";
            this.grdAccountTransaction.Size     = new System.Drawing.Size(670, 279);
            this.grdAccountTransaction.TabIndex = 103;
            //
            // Trans
            //
            this.Trans.HeaderText = "Trans";
            this.Trans.Name       = "Trans";
            //
            // Due
            //
            this.Due.HeaderText = "Due";
            this.Due.Name       = "Due";
            //
            // Type
            //
            this.Type.HeaderText = "Type";
            this.Type.Name       = "Type";
            //
            // OurRef
            //
            this.OurRef.HeaderText = "Our Ref";
            this.OurRef.Name       = "OurRef";
            //
            // YourRef
            //
            this.YourRef.HeaderText = "Your Ref";
            this.YourRef.Name       = "YourRef";
            //
            // Description
            //
            this.Description.HeaderText = "Description";
            this.Description.Name       = "Description";
            //
            // Disputed
            //
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format    = "N2";
            this.Disputed.DefaultCellStyle   = dataGridViewCellStyle1;
            this.Disputed.HeaderText         = "Disputed";
            this.Disputed.Name               = "Disputed";
            //
            // Transaction
            //
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format    = "N2";
            this.Transaction.DefaultCellStyle = dataGridViewCellStyle2;
            this.Transaction.HeaderText       = "Transaction";
            this.Transaction.Name             = "Transaction";
            //
            // Allocated
            //
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format    = "N2";
            this.Allocated.DefaultCellStyle  = dataGridViewCellStyle3;
            this.Allocated.HeaderText        = "Allocated";
            this.Allocated.Name              = "Allocated";
            //
            // UnallocatedAmount
            //
            dataGridViewCellStyle.Alignment    = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle.Format       = "N2";
            this.UnallocatedAmount.DefaultCellStyle = dataGridViewCellStyle;
            this.UnallocatedAmount.HeaderText = "Unallocated Amount";
            this.UnallocatedAmount.Name = "UnallocatedAmount";
            //
            // edtCashAmount
            //
            this.edtCashAmount.Anchor      = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtCashAmount.Location    = new System.Drawing.Point(501, 297);
            this.edtCashAmount.Name        = "edtCashAmount";
            this.edtCashAmount.Size        = new System.Drawing.Size(181, 20);
            this.edtCashAmount.TabIndex    = 104;
            //
            // edtAllocatedAmount
            //
            this.edtAllocatedAmount.Anchor   = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtAllocatedAmount.Location = new System.Drawing.Point(501, 323);
            this.edtAllocatedAmount.Name     = "edtAllocatedAmount";
            this.edtAllocatedAmount.Size     = new System.Drawing.Size(181, 20);
            this.edtAllocatedAmount.TabIndex = 105;
            //
            // edtRemainingAmount
            //
            this.edtRemainingAmount.Anchor   = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.edtRemainingAmount.Location = new System.Drawing.Point(501, 349);
            this.edtRemainingAmount.Name     = "edtRemainingAmount";
            this.edtRemainingAmount.Size     = new System.Drawing.Size(181, 20);
            this.edtRemainingAmount.TabIndex = 106;
            //
            // label1
            //
            this.label1.Anchor    = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize  = true;
            this.label1.Location  = new System.Drawing.Point(425, 300);
            this.label1.Name      = "label1";
            this.label1.Size      = new System.Drawing.Size(70, 13);
            this.label1.TabIndex  = 107;
            this.label1.Text      = "Cash Amount";
            //
            // label2
            //
            this.label2.Anchor    = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize  = true;
            this.label2.Location  = new System.Drawing.Point(444, 326);
            this.label2.Name      = "label2";
            this.label2.Size      = new System.Drawing.Size(51, 13);
            this.label2.TabIndex  = 108;
            this.label2.Text      = "Allocated";
            //
            // label3
            //
            this.label3.Anchor    = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize  = true;
            this.label3.Location  = new System.Drawing.Point(438, 352);
            this.label3.Name      = "label3";
            this.label3.Size      = new System.Drawing.Size(57, 13);
            this.label3.TabIndex  = 109;
            this.label3.Text      = "Remaining";
            //
            // CashBookDailyBankingAllocateEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(694, 433);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtRemainingAmount);
            this.Controls.Add(this.edtAllocatedAmount);
            this.Controls.Add(this.grdAccountTransaction);
            this.Controls.Add(this.edtCashAmount);
            this.Name = "CashBookDailyBankingAllocateEdit";
            this.Text = "Cash Book Daily Banking Allocate";
            this.Controls.SetChildIndex(this.edtCashAmount,          0);
            this.Controls.SetChildIndex(this.grdAccountTransaction,  0);
            this.Controls.SetChildIndex(this.button_Accept,          0);
            this.Controls.SetChildIndex(this.button_Cancel,          0);
            this.Controls.SetChildIndex(this.edtAllocatedAmount,     0);
            this.Controls.SetChildIndex(this.edtRemainingAmount,     0);
            this.Controls.SetChildIndex(this.label1,                 0);
            this.Controls.SetChildIndex(this.label2,                 0);
            this.Controls.SetChildIndex(this.label3,                 0);
            ((System.ComponentModel.ISupportInitialize) (this.grdAccountTransaction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::Veldazo.DataGridViewBase grdAccountTransaction;
        private global::Veldazo.DecimalEdit edtCashAmount;
        private global::Veldazo.DecimalEdit edtAllocatedAmount;
        private global::Veldazo.DecimalEdit edtRemainingAmount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trans;
        private System.Windows.Forms.DataGridViewTextBoxColumn Due;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn OurRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn YourRef;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Disputed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Transaction;
        private System.Windows.Forms.DataGridViewTextBoxColumn Allocated;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnallocatedAmount;
    }
}
