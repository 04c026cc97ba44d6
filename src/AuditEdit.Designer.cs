namespace Veldazo
{
    partial class AuditEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bindingSource1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly_EnteredDateTime = new Veldazo.DateTimeReadOnly();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimeReadOnly_LastModifiedDateTime = new Veldazo.DateTimeReadOnly();
            this.dataGridViewBase1 = new Veldazo.DataGridViewBase();
            this.LogDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(726, 555);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(541, 555);
            this.button_Accept.Visible = false;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.AuditDR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "First Entered";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly_EnteredDateTime
            // 
            this.dateTimeReadOnly_EnteredDateTime.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_EnteredDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "EnteredDateTime", true));
            this.dateTimeReadOnly_EnteredDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_EnteredDateTime.Location = new System.Drawing.Point(12, 22);
            this.dateTimeReadOnly_EnteredDateTime.Name = "dateTimeReadOnly_EnteredDateTime";
            this.dateTimeReadOnly_EnteredDateTime.ReadOnly = true;
            this.dateTimeReadOnly_EnteredDateTime.Size = new System.Drawing.Size(223, 20);
            this.dateTimeReadOnly_EnteredDateTime.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(396, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(223, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Last Amended";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateTimeReadOnly_LastModifiedDateTime
            // 
            this.dateTimeReadOnly_LastModifiedDateTime.BackColor = System.Drawing.Color.DimGray;
            this.dateTimeReadOnly_LastModifiedDateTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "LastModifiedDateTime", true));
            this.dateTimeReadOnly_LastModifiedDateTime.ForeColor = System.Drawing.Color.Magenta;
            this.dateTimeReadOnly_LastModifiedDateTime.Location = new System.Drawing.Point(396, 22);
            this.dateTimeReadOnly_LastModifiedDateTime.Name = "dateTimeReadOnly_LastModifiedDateTime";
            this.dateTimeReadOnly_LastModifiedDateTime.ReadOnly = true;
            this.dateTimeReadOnly_LastModifiedDateTime.Size = new System.Drawing.Size(223, 20);
            this.dateTimeReadOnly_LastModifiedDateTime.TabIndex = 7;
            // 
            // dataGridViewBase1
            // 
            this.dataGridViewBase1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LogDateTime,
            this.UserCode,
            this.Description});
            this.dataGridViewBase1.Location = new System.Drawing.Point(0, 49);
            this.dataGridViewBase1.Name = "dataGridViewBase1";
            this.dataGridViewBase1.Size = new System.Drawing.Size(850, 503);
            this.dataGridViewBase1.TabIndex = 8;
            // 
            // LogDateTime
            // 
            this.LogDateTime.DataPropertyName = "LogDateTime";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.LogDateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.LogDateTime.HeaderText = "Log Date Time";
            this.LogDateTime.Name = "LogDateTime";
            // 
            // UserCode
            // 
            this.UserCode.DataPropertyName = "UserCode";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.UserCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.UserCode.FillWeight = 50F;
            this.UserCode.HeaderText = "User Code";
            this.UserCode.Name = "UserCode";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Description.DefaultCellStyle = dataGridViewCellStyle3;
            this.Description.FillWeight = 500F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // AuditEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 577);
            this.Controls.Add(this.dataGridViewBase1);
            this.Controls.Add(this.dateTimeReadOnly_LastModifiedDateTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimeReadOnly_EnteredDateTime);
            this.Controls.Add(this.label1);
            this.Name = "AuditEdit";
            this.Text = "Audit";
            this.Load += new System.EventHandler(this.AuditEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly_EnteredDateTime, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.dateTimeReadOnly_LastModifiedDateTime, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Data.DataSet DataSet;
        private System.Windows.Forms.Label label1;
        private DateTimeReadOnly dateTimeReadOnly_EnteredDateTime;
        private System.Windows.Forms.Label label4;
        private DateTimeReadOnly dateTimeReadOnly_LastModifiedDateTime;
        private DataGridViewBase dataGridViewBase1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
    }
}
