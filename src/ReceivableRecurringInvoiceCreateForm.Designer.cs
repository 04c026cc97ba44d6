using System.Windows.Forms;
namespace Veldazo
{
	/// <summary>
	/// A form to allow user to post Receivable Recurring Invoices that are due
	/// </summary>
	partial class ReceivableRecurringInvoiceCreateForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.label_Help = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(470, 330);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(370, 330);
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, 85);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(612, 251);
			this.baseListBox1.TabIndex = 115;
			// 
			// label_Help
			// 
			this.label_Help.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Help.BackColor = System.Drawing.SystemColors.Info;
			this.label_Help.Location = new System.Drawing.Point(0, 4);
			this.label_Help.Name = "label_Help";
			this.label_Help.Size = new System.Drawing.Size(612, 76);
			this.label_Help.TabIndex = 116;
			this.label_Help.Text = "This form posts Receivable Recurring Invoices Due.\r\n* Only Invoices due before or" +
			    " up to today will be posted.\r\n* Only Invoices for the current month will be post" +
			    "ed";
			this.label_Help.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ReceivableRecurringInvoiceCreateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(613, 364);
			this.Controls.Add(this.baseListBox1);
			this.Controls.Add(this.label_Help);
			this.Name = "ReceivableRecurringInvoiceCreateForm";
			this.Text = "Receivable Recurring Invoice Create Form";
			this.Load += new System.EventHandler(this.ReceivableRecurringInvoiceCreateForm_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label_Help, 0);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	 
		#endregion
		private BaseListBox baseListBox1;
		private System.Windows.Forms.Label label_Help;
	}
}
