/*
 * Edits the path and filename of one sales quote file attachment row. The caller sets DataRow
 * before showing the form. On load, the binding source gets a table built from that row. Values go
 * back into DataRow only on Accept, which then passes the row to AcceptHandler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace Veldazo
{
	public class SalesQuoteFileAttachmentEdit : BaseEditForm
	{
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource bindingSource1;
        private PathFilenameEdit pathFilenameEdit1;
        private Label label1;
		/// <summary>
		/// Must be assigned before the form loads, because the Load handler reads it.
		/// </summary>
		public DataRow DataRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesQuoteFileAttachmentEdit));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.pathFilenameEdit1 = new Veldazo.PathFilenameEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(487, 52);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(387, 52);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.SalesQuoteFileAttachmentDR);
            // 
            // pathFilenameEdit1
            // 
            this.pathFilenameEdit1.CheckFileExists = true;
            this.pathFilenameEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PathAndFilename", true));
            this.pathFilenameEdit1.Location = new System.Drawing.Point(5, 24);
            this.pathFilenameEdit1.Name = "pathFilenameEdit1";
            this.pathFilenameEdit1.ReadOnly = false;
            this.pathFilenameEdit1.Size = new System.Drawing.Size(582, 20);
            this.pathFilenameEdit1.TabIndex = 103;
            this.pathFilenameEdit1.Value = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(582, 20);
            this.label1.TabIndex = 104;
            this.label1.Text = "Path && Filename";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SalesQuoteFileAttachmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 99);
            this.Controls.Add(this.pathFilenameEdit1);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "SalesQuoteFileAttachmentEdit";
            this.Text = "Sales Quote File Attachment Edit";
            this.Load += new System.EventHandler(this.SalesQuoteFileAttachmentEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public SalesQuoteFileAttachmentEdit()
		{
			this.InitializeComponent();
		}

		private void SalesQuoteFileAttachmentEdit_Load(object sender, EventArgs e)
		{
			this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(this.DataRow);
			SalesQuoteFileAttachmentDR SalesQuoteFileAttachmentDR = new SalesQuoteFileAttachmentDR(this.DataRow);
			// An Oid of zero or less marks an unsaved record. The title gets " - NEW" and no Oid
			// goes to the status panel.
			if (SalesQuoteFileAttachmentDR.Oid <= 0)
			{
				this.Text = this.Text + " - NEW";
				return;
			}
			this.Text = this.Text;
			base.SetStatusPanelOid(SalesQuoteFileAttachmentDR.Oid.ToString());
		}

		public override bool HandleAccept()
		{
			try
			{
				// EndEdit commits the value still pending in the control, so the copy below sees
				// the last edit.
				this.bindingSource1.EndEdit();
				VeldazoDR.CopyFromBindingSourceToRow(this.bindingSource1, this.DataRow);
				if (this.AcceptHandler != null)
				{
					this.AcceptHandler(this.DataRow);
				}
				return true;
			}
			catch (Exception exception)
			{
				base.StatusStripText = exception.Message;
			}
			return false;
		}

		/// <summary>
		/// Discards pending binding edits and passes DataRow, unchanged by this form, to
		/// CancelHandler; it always returns true.
		/// </summary>
		public override bool HandleCancel()
		{
			this.bindingSource1.CancelEdit();
			if (base.CancelHandler != null)
			{
				base.CancelHandler(this.DataRow);
			}
			return true;
		}
	}
}
