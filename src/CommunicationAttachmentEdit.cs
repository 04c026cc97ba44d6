/*
 * Lets the user edit one attachment row without touching the caller's row until Accept. The form
 * binds to a clone of DataRow, so DataRow must be set before the form loads. On Accept, the edited
 * values are copied back into DataRow and that row is passed to AcceptHandler. Cancel passes the
 * unchanged row to CancelHandler. The preview button sends whatever path is currently in the field
 * to the common service.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using DevExpress.XtraReports.UI;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Veldazo 
{
	///<summary>
	///Code for CommunicationAttachment edit page.
	///</summary>

	public class CommunicationAttachmentEdit : BaseEditForm
	{
		///<summary>
		///Standard constructor. 
		///</summary>
		public CommunicationAttachmentEdit()
		{
			InitializeComponent();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.BindingSource communicationAttachmentBindingSource;
  		private PathFilenameEdit pathFilenameEdit_PathAndFilename;
  		private System.Windows.Forms.Label label1;

		private System.ComponentModel.IContainer components;

		private Button button_PreviewAttachment;
		
		///<summary>
		///Standard designer layout.
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationAttachmentEdit));
			this.communicationAttachmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.pathFilenameEdit_PathAndFilename = new PathFilenameEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.button_PreviewAttachment = new Veldazo.Button();
			((System.ComponentModel.ISupportInitialize)(this.communicationAttachmentBindingSource)).BeginInit();
			this.SuspendLayout();
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(418, 115);
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(318, 115);
			this.button_Accept.Text = "Accept (F10)";
			// 
			// communicationAttachmentBindingSource
			// 
			this.communicationAttachmentBindingSource.DataSource = typeof(Veldazo.CommunicationAttachmentDR);
			// 
			// pathFilenameEdit_PathAndFilename
			// 
			this.pathFilenameEdit_PathAndFilename.CheckFileExists = true;
			this.pathFilenameEdit_PathAndFilename.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.communicationAttachmentBindingSource, "PathAndFilename", true));
			this.pathFilenameEdit_PathAndFilename.Location = new System.Drawing.Point(8, 25);
			this.pathFilenameEdit_PathAndFilename.Name = "pathFilenameEdit_PathAndFilename";
			this.pathFilenameEdit_PathAndFilename.ReadOnly = false;
			this.pathFilenameEdit_PathAndFilename.Size = new System.Drawing.Size(510, 20);
			this.pathFilenameEdit_PathAndFilename.TabIndex = 1;
			this.pathFilenameEdit_PathAndFilename.Value = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(525, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Path And Filename";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_PreviewAttachment
			// 
			this.button_PreviewAttachment.Location = new System.Drawing.Point(8, 58);
			this.button_PreviewAttachment.Name = "button_PreviewAttachment";
			this.button_PreviewAttachment.Size = new System.Drawing.Size(299, 22);
			this.button_PreviewAttachment.TabIndex = 103;
			this.button_PreviewAttachment.Text = "Preview Attachment";
			this.button_PreviewAttachment.UseVisualStyleBackColor = true;
			this.button_PreviewAttachment.Click += new System.EventHandler(this.button_PreviewAttachment_Click);
			// 
			// CommunicationAttachmentEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(530, 173);
			this.Controls.Add(this.pathFilenameEdit_PathAndFilename);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_PreviewAttachment);
			this.Name = "CommunicationAttachmentEdit";
			this.Text = "Communication Attachment Edit";
			this.Load += new System.EventHandler(this.CommunicationAttachmentEdit_Load);
			this.Controls.SetChildIndex(this.button_PreviewAttachment, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.pathFilenameEdit_PathAndFilename, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.communicationAttachmentBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		///<summary>Standard if dataset has table for CommunicationAttachment</summary>
		public System.Data.DataRow DataRow;

		///<summary>Standard clone DataSet and Show() SD</summary>
		private void CommunicationAttachmentEdit_Load(object sender, System.EventArgs e)
		{
			// Binding to a clone instead of DataRow means cancelling leaves the caller's row as it
			// was. Values reach DataRow only in HandleAccept.
			communicationAttachmentBindingSource.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRow);

			CommunicationAttachmentDR communicationAttachmentDR = new CommunicationAttachmentDR(DataRow);
			// An Oid of zero or less marks a row that has not been saved yet, such as one the
			// caller has just added.
			if(communicationAttachmentDR.Oid<=0)
			{
				Text = Text + " - NEW";
			}
			else
			{
				SetStatusPanelOid(communicationAttachmentDR.Oid.ToString());
			}
		}

		///<summary>Calls Callback non-standard</summary>
		public override bool HandleAccept()
		{
			try
			{
				// EndEdit pushes a value still being typed into the clone. Without it, the copy
				// below would miss the last edit.
				communicationAttachmentBindingSource.EndEdit();
				VeldazoDR.CopyFromBindingSourceToRow(communicationAttachmentBindingSource, DataRow);

				if(AcceptHandler!=null)
				{
					AcceptHandler(DataRow);
				}
				return true;
			}	
			catch (System.Exception exception)
			{ 
				// A failure in the copy or in the caller's handler keeps the form open, shows the
				// message and returns false.
				StatusStripText = exception.Message;
			}
			return false;
		}

		///<summary>Calls cancel handler for BaseForm.HandleCancel non standard</summary>
		public override bool  HandleCancel()
		{
			// Always returns true so the form can close. The row is passed as it was.
			if(CancelHandler!=null)
			{
				CancelHandler(DataRow);
			}
			return true;
		}
		
		///<summary>Opens the document with whatever, if it recognises the file type.</summary>
		private void button_PreviewAttachment_Click(object sender, System.EventArgs e)
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Uses the field's current value, so a path can be previewed before it is
				// accepted. Errors go to a dialog, not the status strip.
				commonService.PreviewCommunicationAttachment(HelperObject.ObjectToString(pathFilenameEdit_PathAndFilename.Value));
			}
			catch(System.Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
		}
	}
}
