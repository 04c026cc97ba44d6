namespace Veldazo
{
    using System.ComponentModel;
    using System.Windows.Forms;
    
    partial class WithholdingTaxEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WithholdingTaxEdit));
            this.switchEdit_Active = new SwitchEdit();
            this.bindingSource1 = new BindingSource(this.components);
            this.nameEdit_Description = new NameEdit();
            this.upperCaseEdit_Code = new UpperCaseEdit();
            this.label2 = new Label();
            this.label1 = new Label();
            this.rateEdit_Rate = new RateEdit();
            this.baseCombo_Type = new BaseCombo();
            this.label3 = new Label();
            this.label4 = new Label();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(380, 183);
            this.button_Cancel.TabIndex = 10;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(274, 183);
            this.button_Accept.TabIndex = 9;
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "Active", true));
            this.switchEdit_Active.Location = new System.Drawing.Point(354, 36);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(104, 20);
            this.switchEdit_Active.TabIndex = 8;
            this.switchEdit_Active.Text = "Active";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(WithholdingTaxDR);
            // 
            // nameEdit_Description
            // 
            this.nameEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
            this.nameEdit_Description.Location = new System.Drawing.Point(22, 74);
            this.nameEdit_Description.Name = "generalTextEdit_Description";
            this.nameEdit_Description.Size = new System.Drawing.Size(436, 20);
            this.nameEdit_Description.TabIndex = 3;
            // 
            // upperCaseEdit_Code
            // 
            this.upperCaseEdit_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_Code.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Code", true));
            this.upperCaseEdit_Code.Location = new System.Drawing.Point(22, 36);
            this.upperCaseEdit_Code.Name = "upperCaseEdit_Code";
            this.upperCaseEdit_Code.Size = new System.Drawing.Size(139, 20);
            this.upperCaseEdit_Code.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(436, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // rateEdit_Rate
            // 
            this.rateEdit_Rate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rate", true));
            this.rateEdit_Rate.Location = new System.Drawing.Point(22, 113);
            this.rateEdit_Rate.Name = "rateEdit_Rate";
            this.rateEdit_Rate.Size = new System.Drawing.Size(139, 20);
            this.rateEdit_Rate.TabIndex = 5;
            // 
            // baseCombo_Type
            // 
            this.baseCombo_Type.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "Type", true));
            this.baseCombo_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.baseCombo_Type.Location = new System.Drawing.Point(22, 152);
            this.baseCombo_Type.Name = "baseCombo_Type";
            this.baseCombo_Type.Size = new System.Drawing.Size(197, 21);
            this.baseCombo_Type.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(22, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "Rate";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(22, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // WithholdingTaxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 230);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.baseCombo_Type);
            this.Controls.Add(this.rateEdit_Rate);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.nameEdit_Description);
            this.Controls.Add(this.upperCaseEdit_Code);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "WithholdingTaxEdit";
            this.Text = "Withholding Tax  Edit";
            this.Load += new System.EventHandler(this.WithholdingTaxEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_Code, 0);
            this.Controls.SetChildIndex(this.nameEdit_Description, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.Controls.SetChildIndex(this.rateEdit_Rate, 0);
            this.Controls.SetChildIndex(this.baseCombo_Type, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SwitchEdit switchEdit_Active;
        private NameEdit nameEdit_Description;
        private UpperCaseEdit upperCaseEdit_Code;
        private Label label2;
        private Label label1;
        private BindingSource bindingSource1;
        private RateEdit rateEdit_Rate;
        private BaseCombo baseCombo_Type;
        private Label label3;
        private Label label4;
    }
}
