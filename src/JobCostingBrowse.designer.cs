namespace Veldazo
{
    partial class JobCostingBrowse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCostingBrowse));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewJobCostings = new Veldazo.DataGridViewBase();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnteredAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upperCaseEditCode = new Veldazo.UpperCaseEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.baseComboStatus = new Veldazo.BaseCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.upperCaseEditKeywords = new Veldazo.UpperCaseEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.integerEdit1 = new Veldazo.IntegerEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.dateRangeEdit_Entered = new Veldazo.DateRangeEdit();
            this.button_TryKeywords = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJobCostings)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Image = ((System.Drawing.Image)(resources.GetObject("button_Search.Image")));
            this.button_Search.Location = new System.Drawing.Point(359, 525);
            this.button_Search.TabIndex = 10;
            // 
            // button_Clear
            // 
            this.button_Clear.Image = ((System.Drawing.Image)(resources.GetObject("button_Clear.Image")));
            this.button_Clear.Location = new System.Drawing.Point(469, 525);
            this.button_Clear.TabIndex = 11;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(689, 525);
            this.button_Cancel.TabIndex = 13;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 525);
            this.button_Accept.TabIndex = 12;
            // 
            // dataGridViewJobCostings
            // 
            this.dataGridViewJobCostings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridViewJobCostings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJobCostings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.Column1,
            this.Description,
            this.EnteredAt,
            this.Status});
            this.dataGridViewJobCostings.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewJobCostings.Location = new System.Drawing.Point(0, -4);
            this.dataGridViewJobCostings.Name = "dataGridViewJobCostings";
            this.dataGridViewJobCostings.Size = new System.Drawing.Size(792, 351);
            this.dataGridViewJobCostings.TabIndex = 14;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "AccountDescription";
            this.Column1.FillWeight = 200F;
            this.Column1.HeaderText = "Receivable Account";
            this.Column1.Name = "Column1";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.FillWeight = 200F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // EnteredAt
            // 
            this.EnteredAt.DataPropertyName = "EnteredDateTime";
            dataGridViewCellStyle1.Format = "dd-MMM-yy";
            this.EnteredAt.DefaultCellStyle = dataGridViewCellStyle1;
            this.EnteredAt.HeaderText = "Entered";
            this.EnteredAt.Name = "EnteredAt";
            // 
            // Status
            // 
            this.Status.DataPropertyName = "StatusString";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            // 
            // upperCaseEditCode
            // 
            this.upperCaseEditCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEditCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEditCode.Location = new System.Drawing.Point(12, 370);
            this.upperCaseEditCode.Name = "upperCaseEditCode";
            this.upperCaseEditCode.Size = new System.Drawing.Size(227, 20);
            this.upperCaseEditCode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseComboStatus
            // 
            this.baseComboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.baseComboStatus.DataSource = null;
            this.baseComboStatus.DisplayMember = "";
            this.baseComboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseComboStatus.Location = new System.Drawing.Point(12, 491);
            this.baseComboStatus.Name = "baseComboStatus";
            this.baseComboStatus.ReadOnly = false;
            this.baseComboStatus.Size = new System.Drawing.Size(227, 21);
            this.baseComboStatus.TabIndex = 4;
            this.baseComboStatus.ValueMember = "";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(12, 468);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 107;
            this.label2.Text = "Status";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(263, 370);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(253, 20);
            this.receivableAccountLookUp1.TabIndex = 5;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(263, 350);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 20);
            this.label3.TabIndex = 109;
            this.label3.Text = "Receivable Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // upperCaseEditKeywords
            // 
            this.upperCaseEditKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.upperCaseEditKeywords.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEditKeywords.Location = new System.Drawing.Point(12, 445);
            this.upperCaseEditKeywords.Name = "upperCaseEditKeywords";
            this.upperCaseEditKeywords.Size = new System.Drawing.Size(227, 20);
            this.upperCaseEditKeywords.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Location = new System.Drawing.Point(12, 422);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 20);
            this.label4.TabIndex = 110;
            this.label4.Text = "Keywords (Code, Description, Internal Notes)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(557, 350);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 20);
            this.label5.TabIndex = 113;
            this.label5.Text = "Entered Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(263, 413);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(253, 20);
            this.branchLookUp1.TabIndex = 6;
            this.branchLookUp1.Value = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Location = new System.Drawing.Point(263, 393);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 20);
            this.label6.TabIndex = 115;
            this.label6.Text = "Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit1
            // 
            this.integerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(557, 460);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(171, 20);
            this.integerEdit1.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.Location = new System.Drawing.Point(557, 436);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 118;
            this.label8.Text = "Top Number";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateRangeEdit_Entered
            // 
            this.dateRangeEdit_Entered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateRangeEdit_Entered.Location = new System.Drawing.Point(560, 374);
            this.dateRangeEdit_Entered.Name = "dateRangeEdit_Entered";
            this.dateRangeEdit_Entered.Size = new System.Drawing.Size(168, 60);
            this.dateRangeEdit_Entered.TabIndex = 8;
            // 
            // button_TryKeywords
            // 
            this.button_TryKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_TryKeywords.BackColor = System.Drawing.Color.White;
            this.button_TryKeywords.Location = new System.Drawing.Point(12, 396);
            this.button_TryKeywords.Name = "button_TryKeywords";
            this.button_TryKeywords.Size = new System.Drawing.Size(227, 23);
            this.button_TryKeywords.TabIndex = 2;
            this.button_TryKeywords.Text = "&Try Keywords Instead";
            this.button_TryKeywords.UseVisualStyleBackColor = true;
            this.button_TryKeywords.Click += new System.EventHandler(this.button_TryKeywords_Click);
            // 
            // JobCostingBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_TryKeywords);
            this.Controls.Add(this.dateRangeEdit_Entered);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.upperCaseEditKeywords);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.baseComboStatus);
            this.Controls.Add(this.upperCaseEditCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridViewJobCostings);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "JobCostingBrowse";
            this.Text = "Job Costing Browse";
            this.Load += new System.EventHandler(this.JobCostingBrowse_Load);
            this.Controls.SetChildIndex(this.dataGridViewJobCostings, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.upperCaseEditCode, 0);
            this.Controls.SetChildIndex(this.baseComboStatus, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.upperCaseEditKeywords, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit_Entered, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Search, 0);
            this.Controls.SetChildIndex(this.button_Clear, 0);
            this.Controls.SetChildIndex(this.button_TryKeywords, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJobCostings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Veldazo.DataGridViewBase dataGridViewJobCostings;
        public Veldazo.UpperCaseEdit upperCaseEditCode;
        private System.Windows.Forms.Label label1;
        private Veldazo.BaseCombo baseComboStatus;
        private System.Windows.Forms.Label label2;
        private Veldazo.ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label3;
        public Veldazo.UpperCaseEdit upperCaseEditKeywords;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Veldazo.BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label6;
        private Veldazo.IntegerEdit integerEdit1;
        private System.Windows.Forms.Label label8;
        private Veldazo.DateRangeEdit dateRangeEdit_Entered;
        private System.Windows.Forms.Button button_TryKeywords;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn EnteredAt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
