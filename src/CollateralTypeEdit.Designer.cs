namespace Veldazo
{
    partial class CollateralTypeEdit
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
            this.switchEdit_Active = new Veldazo.SwitchEdit();
            this.generalTextEdit1 = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.baseCombo_Register = new Veldazo.BaseCombo();
            this.baseCombo_Type = new Veldazo.BaseCombo();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(368, 170);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(262, 170);
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(344, 28);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 4;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // generalTextEdit1
            // 
            this.generalTextEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.generalTextEdit1.Location = new System.Drawing.Point(12, 68);
            this.generalTextEdit1.Name = "generalTextEdit1";
            this.generalTextEdit1.Size = new System.Drawing.Size(436, 20);
            this.generalTextEdit1.TabIndex = 3;
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit1.Location = new System.Drawing.Point(12, 28);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(103, 20);
            this.upperCaseEdit1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.CollateralTypeDR);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Register";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(200, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // baseCombo_Register
            // 
            this.baseCombo_Register.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Register", true));
            this.baseCombo_Register.DataSource = null;
            this.baseCombo_Register.DisplayMember = "";
            this.baseCombo_Register.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Register.Location = new System.Drawing.Point(12, 108);
            this.baseCombo_Register.Name = "baseCombo_Register";
            this.baseCombo_Register.ReadOnly = false;
            this.baseCombo_Register.Size = new System.Drawing.Size(137, 21);
            this.baseCombo_Register.TabIndex = 6;
            this.baseCombo_Register.ValueMember = "";
            // 
            // baseCombo_Type
            // 
            this.baseCombo_Type.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Type", true));
            this.baseCombo_Type.DataSource = null;
            this.baseCombo_Type.DisplayMember = "";
            this.baseCombo_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_Type.Location = new System.Drawing.Point(200, 108);
            this.baseCombo_Type.Name = "baseCombo_Type";
            this.baseCombo_Type.ReadOnly = false;
            this.baseCombo_Type.Size = new System.Drawing.Size(137, 21);
            this.baseCombo_Type.TabIndex = 8;
            this.baseCombo_Type.ValueMember = "";
            // 
            // CollateralTypeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 204);
            this.Controls.Add(this.baseCombo_Type);
            this.Controls.Add(this.baseCombo_Register);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.generalTextEdit1);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CollateralTypeEdit";
            this.Text = "Collateral Type Edit";
            this.Load += new System.EventHandler(this.CollateralTypeEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.generalTextEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.baseCombo_Register, 0);
            this.Controls.SetChildIndex(this.baseCombo_Type, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SwitchEdit switchEdit_Active;
        private GeneralTextEdit generalTextEdit1;
        private UpperCaseEdit upperCaseEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private BaseCombo baseCombo_Register;
        private BaseCombo baseCombo_Type;

    }
}
