/*
 * Report form that offers one other database in a drop-down list. The database name is taken from
 * the "SlaveDatabaseConnectionString1" app setting. The constructor passes that connection string
 * to getDatabaseName and adds the name only if it is non-empty, so the list can be empty. Accept
 * leaves the form open and does no report work in this code, and Cancel closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace Veldazo
{
    public class StockInconsistenciesInOtherDatabaseReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Designer generated code

        private BaseCombo baseCombo1;
        private System.Windows.Forms.Label label4;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.baseCombo1 = new BaseCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(425, 82);
            this.button_Cancel.TabIndex = 7;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(319, 82);
            this.button_Accept.TabIndex = 6;
            // 
            // baseCombo1
            // 
            this.baseCombo1.DataSource = null;
            this.baseCombo1.DisplayMember = "";
            this.baseCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo1.Location = new System.Drawing.Point(12, 33);
            this.baseCombo1.Name = "baseCombo1";
            this.baseCombo1.ReadOnly = false;
            this.baseCombo1.Size = new System.Drawing.Size(361, 21);
            this.baseCombo1.TabIndex = 110;
            this.baseCombo1.TabStop = false;
            this.baseCombo1.ValueMember = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(361, 20);
            this.label4.TabIndex = 109;
            this.label4.Text = "Other Branch / Company  Database";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // StockInconsistenciesInOtherDatabaseReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 129);
            this.Controls.Add(this.baseCombo1);
            this.Controls.Add(this.label4);
            this.Name = "StockInconsistenciesInOtherDatabaseReportEdit";
            this.Text = "Stock Inconsistencies In Other Database Report";
            this.Load += new System.EventHandler(this.StockInconsistenciesInOtherDatabaseReporttEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.baseCombo1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public StockInconsistenciesInOtherDatabaseReportEdit(NameValueCollection appSettings)
        {
            InitializeComponent();

            if (!DesignMode)
            {
                string databaseName = getDatabaseName(appSettings["SlaveDatabaseConnectionString1"]);
                if (!string.IsNullOrEmpty(databaseName))
                {
                    baseCombo1.Items.Add(databaseName);
                }
            }
        }
        /// <summary>
        /// Returns an empty string for a null or empty connection string, or when no catalog entry
        /// is found. The lazy match needs a terminating ';', so a catalog entry at the end of the
        /// string with no semicolon is not matched.
        /// </summary>
        private string getDatabaseName(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return string.Empty;
            }
            // The pattern takes the text from "Catalog" up to the next semicolon. Replacing "="
            // with spaces and then splitting makes the name the second part. For example, "Initial
            // Catalog=Branch2;" becomes "Catalog Branch2", and parts[1] is "Branch2". If the name
            // has a space in it, only its first word is kept.
            string valueWithEquals = Regex.Match(connectionString, "Catalog*=*[\\w\\W]*?;", RegexOptions.IgnoreCase).Value;
            string valueWithoutEquals = valueWithEquals.Replace("=", " ").Replace(";", "");
            string[] parts = valueWithoutEquals.Split(' ');
            // If there is no match, Value is "" and Split gives one part, so the result is empty.
            if (parts.Length < 2)
            {
                return string.Empty;
            }
            return parts[1];
        }

        /// <summary>
        /// Returns false so the form stays open; nothing else is done on Accept here.
        /// </summary>
        public override bool HandleAccept()
        {
            return false; // don't close
        }

        public override bool HandleCancel()
        {
            return true;  // close form
        }

        private void StockInconsistenciesInOtherDatabaseReporttEdit_Load(object sender, EventArgs e)
        {
        }
   }
}
