/*
 * Lets the user choose which paper type sits in one printer tray, working on a copy of the
 * LLPaperSource row it is given. On load it fills the paper type combo from the LLPaperType table,
 * binds the controls to a one-row clone of DataRow, and adds the tray description to the title.
 * Accept copies the bound values back into DataRow and also stores the combo's display text in a
 * PaperTypeDescription column. The tray description box is read-only, so only the paper type can
 * change.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The paper type loaded in one tray of a printer; edits the LLPaperSource row it is given.
	/// </summary>
	public class LLPaperSourceEdit : BaseEditForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private GeneralTextEdit generalTextEdit_Description;
		private BaseCombo baseCombo_PaperType;
		private System.Windows.Forms.BindingSource bindingSource1;

		public DataRow DataRow;

		public LLPaperSourceEdit()
		{
			this.InitializeComponent();
		}

		private void LLPaperSourceEdit_Load(object sender, EventArgs e)
		{
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// The list must be loaded before the binding source gets its data, so the bound
			// LLPaperType value can select a matching Oid in the combo.
			DataTable paperTypes = commonService.GetDataTableFromSql("SELECT Oid, Description FROM LLPaperType ORDER BY Description");
			this.baseCombo_PaperType.DisplayMember = "Description";
			this.baseCombo_PaperType.ValueMember = "Oid";
			this.baseCombo_PaperType.DataSource = paperTypes;
			// Edits go into a clone, so a cancel leaves DataRow unchanged.
			this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRow);
			// The title reads the original row, not the clone.
			this.Text += " - " + new LLPaperSourceDR(this.DataRow).Description;
		}

		public override bool HandleAccept()
		{
			try
			{
				this.bindingSource1.EndEdit();
				// The write-back runs inside the try, so an error leaves the form open with its
				// message in the status strip.
				VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRow);
				// Makes sure the non-database columns exist before PaperTypeDescription is
				// written, since the caller's table may lack them.
				LLPaperSourceDR.AddNonDBColumnsToTable(this.DataRow.Table);
				// Stores the shown description so whoever receives DataRow can display the paper
				// type without another query.
				this.DataRow["PaperTypeDescription"] = this.baseCombo_PaperType.Text;
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataRow);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		public override bool HandleCancel()
		{
			this.bindingSource1.CancelEdit();
			if (this.CancelHandler != null)
			{
				this.CancelHandler(this.DataRow);
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.generalTextEdit_Description = new Veldazo.GeneralTextEdit();
			this.baseCombo_PaperType = new Veldazo.BaseCombo();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(357, 123);
			this.button_Accept.Location = new System.Drawing.Point(241, 123);
			this.label1.Location = new System.Drawing.Point(21, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(436, 19);
			this.label1.Text = "Paper Tray";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.generalTextEdit_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "Description", true));
			this.generalTextEdit_Description.Location = new System.Drawing.Point(21, 36);
			this.generalTextEdit_Description.Name = "generalTextEdit_Description";
			this.generalTextEdit_Description.ReadOnly = true;
			this.generalTextEdit_Description.Size = new System.Drawing.Size(436, 20);
			this.generalTextEdit_Description.TabIndex = 1;
			this.label2.Location = new System.Drawing.Point(21, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(436, 18);
			this.label2.Text = "Paper Type";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.baseCombo_PaperType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource1, "LLPaperType", true));
			this.baseCombo_PaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baseCombo_PaperType.Location = new System.Drawing.Point(21, 74);
			this.baseCombo_PaperType.Name = "baseCombo_PaperType";
			this.baseCombo_PaperType.Size = new System.Drawing.Size(436, 21);
			this.baseCombo_PaperType.TabIndex = 2;
			this.bindingSource1.DataSource = typeof(Veldazo.LLPaperSourceDR);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 173);
			this.Controls.Add(this.baseCombo_PaperType);
			this.Controls.Add(this.generalTextEdit_Description);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "LLPaperSourceEdit";
			this.Text = "Paper Source";
			this.Load += new System.EventHandler(this.LLPaperSourceEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
