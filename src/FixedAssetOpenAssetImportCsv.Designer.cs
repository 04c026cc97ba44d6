namespace Veldazo
{
    partial class FixedAssetOpenAssetImportCsv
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
            this.label_Notes = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(613, 412);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(513, 412);
            this.button_Accept.Text = "Import  (F10)";
            // 
            // label_Notes
            // 
            this.label_Notes.Location = new System.Drawing.Point(2, 9);
            this.label_Notes.Name = "label_Notes";
            this.label_Notes.Size = new System.Drawing.Size(440, 133);
            this.label_Notes.TabIndex = 103;
            this.label_Notes.Text = "Column headings required :: BranchCode, AssetCode, Description, PurchaseDate, Co" +
                "stPrice, DepreciationProvision, AssetTypeCode";
            this.label_Notes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(723, 20);
            this.label2.TabIndex = 104;
            this.label2.Text = "Import path and filename (csv)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.FileFilter = "";
            this.pathFilenameEdit1.Location = new System.Drawing.Point(0, 162);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(723, 20);
            this.pathFilenameEdit1.TabIndex = 105;
            this.pathFilenameEdit1.Value = "";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 182);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(725, 225);
            this.baseListBox1.TabIndex = 106;
            // 
            // FixedAssetOpenAssetImportCsv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 446);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.label_Notes);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "FixedAssetOpenAssetImportCsv";
            this.Text = "Fixed Asset Open Asset Import";
            this.Load += new System.EventHandler(this.FixedAssetOpenAssetImportCsv_Load);
            this.Controls.SetChildIndex(this.label_Notes, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Notes;
        private System.Windows.Forms.Label label2;
        private PathFilenameEdit pathFilenameEdit1;
        private BaseListBox baseListBox1;


    }
}
