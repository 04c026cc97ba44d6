/*
 * Runs a database backup to the file path held on the common service's database manager record,
 * and shows when the last backup ran. Outside design mode, the constructor passes the back-office
 * administrator and database maintenance roles from that record to the role check. Load fills the
 * path and the last backup time. HandleAccept sends whatever path is in the edit box to
 * RunDatabaseBackup and reports progress in the read-only text box.
 */
using System;
using System.Collections.Generic;

namespace Veldazo
{
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class BackupEdit : BaseEditForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Text starts as the stored backup path, and any edit the user makes there becomes the
        /// target that HandleAccept passes to RunDatabaseBackup.
        /// </summary>
        private PathFilenameEdit pathFilenameEdit1;
        private DateTimeReadOnly dateTimeReadOnly1;
        private GeneralTextEdit generalTextEdit1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        private void InitializeComponent()
        {
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            pathFilenameEdit1 = new PathFilenameEdit();
            dateTimeReadOnly1 = new DateTimeReadOnly();
            generalTextEdit1 = new GeneralTextEdit();
            SuspendLayout();

            button_Cancel.Location = new System.Drawing.Point(390, 155);
            button_Accept.Location = new System.Drawing.Point(290, 155);
            button_Accept.Text = "Backup (F10)";

            label3.Location = new System.Drawing.Point(12, 91);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(468, 21);
            label3.TabIndex = 4;
            label3.Text = "Progress";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(12, 50);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(139, 21);
            label2.TabIndex = 2;
            label2.Text = "Last Backup Date && Time";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(468, 21);
            label1.TabIndex = 0;
            label1.Text = "Path && Filename";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pathFilenameEdit1
            // 
            pathFilenameEdit1.CheckFileExists = true;
            pathFilenameEdit1.FileFilter = "";
            pathFilenameEdit1.Location = new System.Drawing.Point(12, 30);
            pathFilenameEdit1.Name = "pathFilenameEdit1";
            pathFilenameEdit1.ReadOnly = false;
            pathFilenameEdit1.Size = new System.Drawing.Size(468, 20);
            pathFilenameEdit1.TabIndex = 1;
            pathFilenameEdit1.Value = "";
            // 
            // dateTimeReadOnly1
            // 
            dateTimeReadOnly1.BackColor = System.Drawing.Color.DimGray;
            dateTimeReadOnly1.ForeColor = System.Drawing.Color.Magenta;
            dateTimeReadOnly1.Location = new System.Drawing.Point(12, 71);
            dateTimeReadOnly1.Name = "dateTimeReadOnly1";
            dateTimeReadOnly1.ReadOnly = true;
            dateTimeReadOnly1.Size = new System.Drawing.Size(139, 20);
            dateTimeReadOnly1.TabIndex = 3;
            // 
            // generalTextEdit1
            // 
            generalTextEdit1.BackColor = System.Drawing.Color.DimGray;
            generalTextEdit1.ForeColor = System.Drawing.Color.Magenta;
            generalTextEdit1.Location = new System.Drawing.Point(12, 112);
            generalTextEdit1.Name = "generalTextEdit1";
            generalTextEdit1.ReadOnly = true;
            generalTextEdit1.Size = new System.Drawing.Size(468, 20);
            generalTextEdit1.TabIndex = 5;


            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(492, 202);
            Controls.Add(generalTextEdit1);
            Controls.Add(dateTimeReadOnly1);
            Controls.Add(pathFilenameEdit1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);


            Name = "BackupEdit";
            Text = "Backup Database";
            Load += BackupEdit_Load;


            Controls.SetChildIndex(button_Accept, 0);
            Controls.SetChildIndex(button_Cancel, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(pathFilenameEdit1, 0);
            Controls.SetChildIndex(dateTimeReadOnly1, 0);
            Controls.SetChildIndex(generalTextEdit1, 0);
            ResumeLayout(false);
            PerformLayout();
        }
        #region Constructor
        /// <summary>
        /// Consstructor
        /// </summary>
        public BackupEdit()
        {
            InitializeComponent();
            // The service lookup and role check run only when DesignMode is false.
            if (!DesignMode)
            {
                var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                var databaseManagerDR = commonService.GetDatabaseManagerDR();
                var requiredSecurityRoles = new List<int>();
                requiredSecurityRoles.Add(databaseManagerDR.BackOfficeAdministratorSecurityRole);
                requiredSecurityRoles.Add(databaseManagerDR.DatabaseMaintenanceSecurityRole);
                // Both roles go in one list, and CheckUserContainsSecurityRole decides what
                // happens when the user lacks them.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(requiredSecurityRoles);
            }
        }

        #endregion

        #region Events
        #region BackupEdit_Load
        /// <summary>
        /// BackupEdit_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackupEdit_Load(object sender, System.EventArgs e)
        {
            var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            var databaseManagerDR = commonService.GetDatabaseManagerDR();
            // The stored path is only a default: HandleAccept reads the edit box again, not this
            // record.
            pathFilenameEdit1.Text = databaseManagerDR.BackUpPathAndFilename;
            dateTimeReadOnly1.Value = databaseManagerDR.LastBackupDatetime;
        }

        #endregion

        #endregion

        #region Overrides
        #region HandleAccept
        /// <summary>
        /// HandleAccept
        /// </summary>
        /// <returns></returns>
        public override bool HandleAccept()
        {
            try
            {
                generalTextEdit1.Text = "P R O C E S S I N G ";
                // Refresh repaints the box now, so the text is visible while RunDatabaseBackup
                // runs on this same thread.
                generalTextEdit1.Refresh();

                var commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                commonService.RunDatabaseBackup(pathFilenameEdit1.Text);

                generalTextEdit1.Text = "Finished Backup ";
            }

            catch (System.Exception ex)
            {
                // On failure the progress box keeps showing the processing text, and the message
                // appears only in the status strip.
                StatusStripText = ex.Message;
            }

            // Returns false whether the backup succeeded or failed, whereas HandleCancel returns
            // true.
            return false;
        }

        #endregion

        #region HandleCancel
        /// <summary>
        /// HandleCancel
        /// </summary>
        /// <returns></returns>
        public override bool HandleCancel()
        {
            return true;
        }
        #endregion
        #endregion
    }
}
