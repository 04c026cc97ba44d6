/*
 * Pulls document-import emails through the common service and shows each progress message in the
 * list box. Opening the form runs the communication manager's document-import security-role check,
 * and Load moves the buttons and caches the communication manager record. HandleAccept passes the
 * progress method to the service as a callback, so the service's messages land in the list box as
 * they are reported. The isRunning flag shared with HandleCancel stops a second retrieval from
 * starting, and stops the form from closing, while one is under way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public class DocumentImportForm : BaseEditForm
    {
        #region constructors

        private CommunicationManagerDR _communicationManagerDR;
        private bool isRunning = false;
        private System.Windows.Forms.Label label1;
        private BaseListBox baseListBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        public DocumentImportForm()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                CommunicationManagerDR cmgrDR = service.GetCommunicationManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(cmgrDR.DocumentImportSecurityRole);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (DocumentImportForm));
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(576, 364);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(476, 364);
            this.button_Accept.Text = "Import (F10)";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                    ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(0, 115);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(688, 264);
            this.baseListBox1.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(688, 110);
            this.label1.TabIndex = 104;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // DocumentImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 398);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.baseListBox1);
            this.Name = "DocumentImportForm";
            this.Text = "Document Import";
            this.Load += new System.EventHandler(this.DocumentImportForm_Load);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region method overides

        private void DocumentImportForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
            CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
            this._communicationManagerDR = service.GetCommunicationManagerDR();
        }

        private void progress(string details)
        {
            // This is the callback handed to RetrieveDocumentImportEmails, so messages the service
            // reports appear here as list box lines.
            this.baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleAccept()
        {
            if (!isRunning)
            {
                isRunning = true;
                try
                {
                    CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                    progress("Retrieve Request - Started");
                    service.RetrieveDocumentImportEmails(progress);
                    progress("Retrieve Request - Completed");
                }
                catch (Exception ex)
                {
                    // Errors go to the list box alongside the progress lines rather than to the
                    // status strip.
                    progress(ex.Message);
                }
                finally
                {
                    // Cleared in finally so that a failed retrieval does not leave Accept and
                    // Cancel locked.
                    isRunning = false;
                }
            }
            return false;
        }

        public override bool HandleCancel()
        {
            if (isRunning)
            {
                // Refuses to close while a retrieval is still in progress.
                return false;
            }
            return true;
        }

        #endregion
    }
}
