using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;
namespace Veldazo {
    partial class ReceivableInvoiceCreateForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.baseListBox1 = new BaseListBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(765, 550);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(617, 550);
            this.button_Accept.Size = new System.Drawing.Size(142, 22);
            this.button_Accept.Text = "Create Invoices (F10)";
            this.button_Accept.Click += new System.EventHandler(this.button_Accept_Click);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.Location = new System.Drawing.Point(0, 0);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(867, 537);
            this.baseListBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(12, 550);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(588, 23);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.Text = "Check Sales Orders and Create All Invoices Not On Hold (Normally used at month en" +
                "d)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ReceivableInvoiceCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 597);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.button1);
            this.Name = "ReceivableInvoiceCreateForm";
            this.Text = "Receivable Invoice Create Form";
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private BaseListBox baseListBox1;
        private Button button1;
    }
}
