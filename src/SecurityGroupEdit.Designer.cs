namespace Veldazo
{
    partial class SecurityGroupEdit
    {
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
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewBase_AllSecurityRoles = new Veldazo.DataGridViewBase();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewBase_AssignedSecurityRoles = new Veldazo.DataGridViewBase();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.nameEdit_Description = new Veldazo.NameEdit();
            this.upperCaseEdit_Code = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AllSecurityRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssignedSecurityRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(679, 543);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(579, 543);
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Add.Location = new System.Drawing.Point(403, 515);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(372, 23);
            this.button_Add.TabIndex = 10;
            this.button_Add.Text = "Add highlighted Security Role to this security group";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Remove
            // 
            this.button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Remove.Location = new System.Drawing.Point(12, 515);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(372, 23);
            this.button_Remove.TabIndex = 9;
            this.button_Remove.Text = "Remove highlighted Security Role from this security group";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(403, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(372, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "All Active Security Roles";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(372, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "Security Roles assigned to this Security Group";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dataGridViewBase_AllSecurityRoles
            // 
            this.dataGridViewBase_AllSecurityRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBase_AllSecurityRoles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AllSecurityRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column5});
            this.dataGridViewBase_AllSecurityRoles.Location = new System.Drawing.Point(403, 127);
            this.dataGridViewBase_AllSecurityRoles.Name = "dataGridViewBase_AllSecurityRoles";
            this.dataGridViewBase_AllSecurityRoles.Size = new System.Drawing.Size(372, 383);
            this.dataGridViewBase_AllSecurityRoles.TabIndex = 8;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Code";
            this.Column3.HeaderText = "Code";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Description";
            this.Column4.FillWeight = 300F;
            this.Column4.HeaderText = "Description";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "IsStandardSecurityRole";
            this.Column5.FillWeight = 50F;
            this.Column5.HeaderText = "Standard";
            this.Column5.Name = "Column5";
            // 
            // dataGridViewBase_AssignedSecurityRoles
            // 
            this.dataGridViewBase_AssignedSecurityRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewBase_AssignedSecurityRoles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBase_AssignedSecurityRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridViewBase_AssignedSecurityRoles.Location = new System.Drawing.Point(12, 127);
            this.dataGridViewBase_AssignedSecurityRoles.Name = "dataGridViewBase_AssignedSecurityRoles";
            this.dataGridViewBase_AssignedSecurityRoles.Size = new System.Drawing.Size(372, 383);
            this.dataGridViewBase_AssignedSecurityRoles.TabIndex = 6;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "SecurityRoleCode";
            this.Column1.HeaderText = "Code";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "SecurityRoleDescription";
            this.Column2.FillWeight = 300F;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(671, 25);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.SecurityGroupDR);
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit_Description.Location = new System.Drawing.Point(12, 66);
            this.nameEdit_Description.Name = "nameEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size(763, 20);
            this.nameEdit_Description.TabIndex = 3;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(12, 28);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(139, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(763, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SecurityGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 590);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataGridViewBase_AllSecurityRoles);
            this.Controls.Add(this.dataGridViewBase_AssignedSecurityRoles);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit_Description);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SecurityGroupEdit";
            this.Text = "Security Group";
            this.Load += new System.EventHandler(this.SecurityGroupEdit_Load);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.nameEdit_Description, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_AssignedSecurityRoles, 0);
            this.Controls.SetChildIndex(this.dataGridViewBase_AllSecurityRoles, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.button_Remove, 0);
            this.Controls.SetChildIndex(this.button_Add, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AllSecurityRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBase_AssignedSecurityRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Veldazo.DataGridViewBase dataGridViewBase_AllSecurityRoles;
        private Veldazo.DataGridViewBase dataGridViewBase_AssignedSecurityRoles;
        private Veldazo.SwitchEdit switchEdit_Active;
        private Veldazo.NameEdit nameEdit_Description;
        private Veldazo.UpperCaseEdit upperCaseEdit_Code;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column5;
    }
}
