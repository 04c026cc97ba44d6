namespace Veldazo
{
    partial class StockConsolidateForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.stockLookUp_Delete = new StockLookUp();
            this.stockLookUp_Consolidate = new StockLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(380, 126);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(274, 126);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Consolidate any linked details to Stock";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(468, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Stock to Delete from the system";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stockLookUp_Delete
            // 
            this.stockLookUp_Delete.IntValue = 0;
            this.stockLookUp_Delete.Location = new System.Drawing.Point(12, 34);
            this.stockLookUp_Delete.Name = "stockLookUp_Delete";
            this.stockLookUp_Delete.ReadOnly = false;
            this.stockLookUp_Delete.Size = new System.Drawing.Size(468, 20);
            this.stockLookUp_Delete.TabIndex = 1;
            this.stockLookUp_Delete.Value = 0;
            // 
            // stockLookUp_Consolidate
            // 
            this.stockLookUp_Consolidate.IntValue = 0;
            this.stockLookUp_Consolidate.Location = new System.Drawing.Point(12, 74);
            this.stockLookUp_Consolidate.Name = "stockLookUp_Consolidate";
            this.stockLookUp_Consolidate.ReadOnly = false;
            this.stockLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
            this.stockLookUp_Consolidate.TabIndex = 3;
            this.stockLookUp_Consolidate.Value = 0;
            // 
            // StockConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 173);
            this.Controls.Add(this.stockLookUp_Consolidate);
            this.Controls.Add(this.stockLookUp_Delete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StockConsolidateForm";
            this.Text = "Consolidate Stock";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Delete, 0);
            this.Controls.SetChildIndex(this.stockLookUp_Consolidate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private StockLookUp stockLookUp_Delete;
        private StockLookUp stockLookUp_Consolidate;
    }
}
