/*
 * Edits one matrix line row supplied by the caller through DataRowPassed, which must be set before
 * the form loads. The controls are bound to a copy made from that row, so the caller's row changes
 * only when Accept copies the bound values back. Accept and Cancel then hand DataRowPassed to the
 * matching caller-supplied handler.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Veldazo
{
	/// <summary>
	/// Summary description for MatrixLineEdit.
	/// </summary>
	public class MatrixLineEdit : BaseEditForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private MoneyEdit moneyEdit1;
		private MoneyEdit moneyEdit2;
		private MoneyEdit moneyEdit3;
		private MoneyEdit moneyEdit4;
		private PercentEdit percentEdit1;
		private MoneyEdit moneyEdit5;
		private System.Windows.Forms.BindingSource bindingSource1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Row being edited; it is read on load and written back only on Accept.
		/// </summary>
		public System.Data.DataRow DataRowPassed;
		CommonService cService;
		public MatrixLineEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.moneyEdit1 = new MoneyEdit();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.moneyEdit2 = new MoneyEdit();
			this.moneyEdit3 = new MoneyEdit();
			this.moneyEdit4 = new MoneyEdit();
			this.percentEdit1 = new PercentEdit();
			this.moneyEdit5 = new MoneyEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(454, 126);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(354, 126);
			this.button_Accept.Text = "Accept (F10)";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(166, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "Selection Band Minimum";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(166, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "Selection Band Maximum";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(196, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(166, 19);
			this.label3.TabIndex = 4;
			this.label3.Text = "Base Amount";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(196, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(166, 19);
			this.label4.TabIndex = 6;
			this.label4.Text = "Rate";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(380, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(166, 19);
			this.label5.TabIndex = 8;
			this.label5.Text = "Result Minimum Amount";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(380, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(166, 19);
			this.label6.TabIndex = 10;
			this.label6.Text = "Result Maximum Amount";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// moneyEdit1
			// 
			this.moneyEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BandMinimumAmount", true));
			this.moneyEdit1.Location = new System.Drawing.Point(12, 28);
			this.moneyEdit1.Name = "moneyEdit1";
			this.moneyEdit1.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit1.TabIndex = 1;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Veldazo.MatrixLineDR);
			// 
			// moneyEdit2
			// 
			this.moneyEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BandMaximumAmount", true));
			this.moneyEdit2.Location = new System.Drawing.Point(12, 67);
			this.moneyEdit2.Name = "moneyEdit2";
			this.moneyEdit2.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit2.TabIndex = 3;
			// 
			// moneyEdit3
			// 
			this.moneyEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MinimumAmount", true));
			this.moneyEdit3.Location = new System.Drawing.Point(380, 28);
			this.moneyEdit3.Name = "moneyEdit3";
			this.moneyEdit3.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit3.TabIndex = 9;
			// 
			// moneyEdit4
			// 
			this.moneyEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "MaximumAmount", true));
			this.moneyEdit4.Location = new System.Drawing.Point(380, 67);
			this.moneyEdit4.Name = "moneyEdit4";
			this.moneyEdit4.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit4.TabIndex = 11;
			// 
			// percentEdit1
			// 
			this.percentEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Rate", true));
			this.percentEdit1.Location = new System.Drawing.Point(196, 67);
			this.percentEdit1.Name = "percentEdit1";
			this.percentEdit1.Size = new System.Drawing.Size(100, 20);
			this.percentEdit1.TabIndex = 7;
			// 
			// moneyEdit5
			// 
			this.moneyEdit5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "BaseAmount", true));
			this.moneyEdit5.Location = new System.Drawing.Point(196, 28);
			this.moneyEdit5.Name = "moneyEdit5";
			this.moneyEdit5.Size = new System.Drawing.Size(100, 20);
			this.moneyEdit5.TabIndex = 5;
			// 
			// MatrixLineEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(556, 173);
			this.Controls.Add(this.moneyEdit5);
			this.Controls.Add(this.percentEdit1);
			this.Controls.Add(this.moneyEdit4);
			this.Controls.Add(this.moneyEdit3);
			this.Controls.Add(this.moneyEdit2);
			this.Controls.Add(this.moneyEdit1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MinimumSize = new System.Drawing.Size(0, 0);
			this.Name = "MatrixLineEdit";
			this.Text = "Matrix Line";
			this.Load += new System.EventHandler(this.MatrixLineEdit_Load);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.moneyEdit1, 0);
			this.Controls.SetChildIndex(this.moneyEdit2, 0);
			this.Controls.SetChildIndex(this.moneyEdit3, 0);
			this.Controls.SetChildIndex(this.moneyEdit4, 0);
			this.Controls.SetChildIndex(this.percentEdit1, 0);
			this.Controls.SetChildIndex(this.moneyEdit5, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void MatrixLineEdit_Load(object sender, System.EventArgs e)
		{
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);

			MatrixLineDR loDR = new MatrixLineDR(DataRowPassed);
			// An Oid of zero or less marks an unsaved row, so the title shows NEW and no Oid
			// appears in the status panel.
			if (loDR.Oid <= 0)
				this.Text = this.Text + " - NEW";
			else
			{
				this.Text = this.Text + " - EDIT ";
				this.SetStatusPanelOid(loDR.Oid.ToString());
			}
		}

		public override bool HandleAccept()
		{
			// EndEdit commits any pending control value into the bound copy before it is copied to
			// DataRowPassed.
			bindingSource1.EndEdit();

			VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, this.DataRowPassed);

			try
			{
				if (this.AcceptHandler != null)
					this.AcceptHandler(this.DataRowPassed);
				return true;
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			// Discards edits in the bound copy; DataRowPassed is left unchanged and is still
			// passed to CancelHandler.
			bindingSource1.CancelEdit();

			try
			{
				if (this.CancelHandler != null)
					this.CancelHandler(this.DataRowPassed);
				return true;
			}
			catch (System.Exception v)
			{
				StatusStripText = v.Message;
			}
			return false;
		}
	}
}
