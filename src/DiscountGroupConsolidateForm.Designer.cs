using System.Windows.Forms;
namespace Veldazo
{
	/// <summary>
	/// A form to allow user to Consolidate discountGroup Maintenance Types
	/// </summary>
	partial class DiscountGroupConsolidateForm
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
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.discountGroupLookUp_Consolidate = new Veldazo.DiscountGroupLookUp();
			this.discountGroupLookUp_delete = new Veldazo.DiscountGroupLookUp();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(468, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Consolidate any linked details to Discount Group";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(468, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Discount Group to Delete from the system";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// discountGroupLookUp_Consolidate
			// 
			this.discountGroupLookUp_Consolidate.IntValue = 0;
			this.discountGroupLookUp_Consolidate.Location = new System.Drawing.Point(12, 84);
			this.discountGroupLookUp_Consolidate.Name = "discountGroupLookUp_Consolidate";
			this.discountGroupLookUp_Consolidate.ReadOnly = false;
			this.discountGroupLookUp_Consolidate.Size = new System.Drawing.Size(468, 20);
			this.discountGroupLookUp_Consolidate.TabIndex = 3;
			this.discountGroupLookUp_Consolidate.Value = 0;
			// 
			// discountGroupLookUp_delete
			// 
			this.discountGroupLookUp_delete.IntValue = 0;
			this.discountGroupLookUp_delete.Location = new System.Drawing.Point(12, 44);
			this.discountGroupLookUp_delete.Name = "discountGroupLookUp_delete";
			this.discountGroupLookUp_delete.ReadOnly = false;
			this.discountGroupLookUp_delete.Size = new System.Drawing.Size(468, 20);
			this.discountGroupLookUp_delete.TabIndex = 1;
			this.discountGroupLookUp_delete.Value = 0;
			// 
			// DiscountGroupConsolidateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.discountGroupLookUp_delete);
			this.Controls.Add(this.discountGroupLookUp_Consolidate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "DiscountGroupConsolidateForm";
			this.Text = "Consolidate Discount Group";
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.discountGroupLookUp_Consolidate, 0);
			this.Controls.SetChildIndex(this.discountGroupLookUp_delete, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	 
		#endregion
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DiscountGroupLookUp discountGroupLookUp_Consolidate;
		private DiscountGroupLookUp discountGroupLookUp_delete;
	}
}
