namespace Veldazo
{
	partial class ReceivableStatementCreateForm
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
            this.button_Transport = new System.Windows.Forms.Button();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(480, 323);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(12, 324);
            this.button_Accept.Size = new System.Drawing.Size(200, 22);
            this.button_Accept.TabIndex = 1;
            this.button_Accept.Text = "Create Required Statements (F10)";
            // 
            // button_Transport
            // 
            this.button_Transport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Transport.Location = new System.Drawing.Point(216, 323);
            this.button_Transport.Name = "button_Transport";
            this.button_Transport.Size = new System.Drawing.Size(260, 23);
            this.button_Transport.TabIndex = 2;
            this.button_Transport.Text = "Transport (Print / Email) required statements";
            this.button_Transport.UseVisualStyleBackColor = true;
            this.button_Transport.Click += new System.EventHandler(this.button_Transport_Click);
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 0);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(592, 316);
            this.baseListBox1.TabIndex = 0;
            // 
            // AutoScaleMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.baseListBox1);
            this.Controls.Add(this.button_Transport);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ReceivableStatementCreateForm";
            this.Text = "Receivable Statement Create";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Transport, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button button_Transport;
		private BaseListBox baseListBox1;

	}
}
