/*
 * Imports receivable stock codes from a client-side CSV file for the chosen receivable account.
 * HandleAccept checks the file, loads the account record from the receivable service, and passes
 * its Oid, the delete switch and the progress method to the stock service. The stock service
 * reports progress line by line into the list box through progress.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.IO;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Summary description for StockReceivableCodeImportForm.
	/// </summary>
	public class StockReceivableCodeImportForm : BaseEditForm
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_Help;
        private System.Windows.Forms.Label label3;
        private PathFilenameEdit edtFileName;
        private BaseListBox baseListBox1;
        private ReceivableAccountLookUp receivableAccountLookUp1;
        private System.Windows.Forms.Label label1;
        private SwitchEdit switchEdit_Delete;

        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockReceivableCodeImportForm));
            this.label_Help = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtFileName = new Veldazo.PathFilenameEdit();
            this.baseListBox1 = new Veldazo.BaseListBox();
            this.receivableAccountLookUp1 = new Veldazo.ReceivableAccountLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.switchEdit_Delete = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(738, 410);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(638, 410);
            this.button_Accept.Text = "Import (F10)";
            // 
            // label_Help
            // 
            this.label_Help.BackColor = System.Drawing.SystemColors.Info;
            this.label_Help.Location = new System.Drawing.Point(414, 19);
            this.label_Help.Name = "label_Help";
            this.label_Help.Size = new System.Drawing.Size(385, 95);
            this.label_Help.TabIndex = 105;
            this.label_Help.Text = resources.GetString("label_Help.Text");
            this.label_Help.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(385, 20);
            this.label3.TabIndex = 103;
            this.label3.Text = "Import File (csv)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtFileName
            // 
            this.edtFileName.CheckFileExists = true;
            this.edtFileName.FileFilter = "";
            this.edtFileName.InitialDirectory = "";
            this.edtFileName.Location = new System.Drawing.Point(12, 94);
            this.edtFileName.Name = "edtFileName";
            this.edtFileName.ReadOnly = false;
            this.edtFileName.Size = new System.Drawing.Size(385, 20);
            this.edtFileName.TabIndex = 104;
            this.edtFileName.Value = "";
            // 
            // baseListBox1
            // 
            this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListBox1.FormattingEnabled = true;
            this.baseListBox1.Location = new System.Drawing.Point(7, 130);
            this.baseListBox1.Name = "baseListBox1";
            this.baseListBox1.Size = new System.Drawing.Size(837, 277);
            this.baseListBox1.TabIndex = 106;
            // 
            // receivableAccountLookUp1
            // 
            this.receivableAccountLookUp1.IntValue = 0;
            this.receivableAccountLookUp1.Location = new System.Drawing.Point(12, 32);
            this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
            this.receivableAccountLookUp1.ReadOnly = false;
            this.receivableAccountLookUp1.Size = new System.Drawing.Size(382, 20);
            this.receivableAccountLookUp1.TabIndex = 107;
            this.receivableAccountLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(385, 20);
            this.label1.TabIndex = 108;
            this.label1.Text = "Receivable Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_Delete
            // 
            this.switchEdit_Delete.AutoSize = true;
            this.switchEdit_Delete.Location = new System.Drawing.Point(68, 58);
            this.switchEdit_Delete.Name = "switchEdit_Delete";
            this.switchEdit_Delete.Size = new System.Drawing.Size(326, 17);
            this.switchEdit_Delete.TabIndex = 109;
            this.switchEdit_Delete.Text = "Delete All Receivable Stock Codes for this Receivable Account";
            this.switchEdit_Delete.UseVisualStyleBackColor = true;
            // 
            // StockReceivableCodeImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(850, 444);
            this.Controls.Add(this.switchEdit_Delete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.receivableAccountLookUp1);
            this.Controls.Add(this.label_Help);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edtFileName);
            this.Controls.Add(this.baseListBox1);
            this.Name = "StockReceivableCodeImportForm";
            this.Text = "Stock Receivable Code Import Form";
            this.Load += new System.EventHandler(this.StockReceivableCodeImportForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.baseListBox1, 0);
            this.Controls.SetChildIndex(this.edtFileName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label_Help, 0);
            this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Delete, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		public StockReceivableCodeImportForm()
		{
			InitializeComponent();
		}

        private void StockReceivableCodeImportForm_Load(object sender, System.EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        /// <summary>
        /// Its signature matches the callback taken by ImportReceivableStockFromCsv, so service
        /// messages are added to the list box.
        /// </summary>
        private void progress(String details)
        {
            baseListBox1.DisplayProgressInListBox(details);
        }

        public override bool HandleAccept()
        {
            bool success = false;
            try
            {
                // The list is cleared so that each import attempt shows only its own messages.
                baseListBox1.ClearContents();
                baseListBox1.DisplayProgressInListBox("Import Started");
                Cursor = Cursors.WaitCursor;
                string fileName = edtFileName.Text;
                if (string.IsNullOrEmpty(fileName))
                    throw new Exception("Must choose a valid .csv File");
                // File.Exists checks the client machine, since the file name is passed on as a
                // local path.
                if (!File.Exists(fileName))
                    throw new Exception(fileName + " Must Be Present on Client");
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // The lookup's IntValue selects the account; the service gets the record's Oid
                // rather than the lookup value itself.
                DataSet dts = receivableService.GetReceivableAccountDataSet(false, receivableAccountLookUp1.IntValue, false, false);
                ReceivableAccountDR dr = new ReceivableAccountDR(dts);
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                // When the switch is checked, the service is told to delete the account's existing
                // receivable stock codes.
                stockService.ImportReceivableStockFromCsv(fileName, switchEdit_Delete.Checked, dr.Oid, this.progress);
                baseListBox1.DisplayProgressInListBox("Import Finished");
            }
            catch (Exception e)
            {
                // Errors go to the status strip only; the list box keeps "Import Started" and any
                // progress lines already added.
                StatusStripText = e.Message;
            }
            // The cursor is restored after both the success and the error paths.
            Cursor = Cursors.Default;
            // success is never set to true here, so this returns false in every case.
            return success;
        }

        /// <summary>
        /// Nothing in the try block can throw, so Cancel always returns true.
        /// </summary>
        public override bool HandleCancel()
        {
            bool success = false;
            try
            {
                success = true;
            }
            catch (Exception e)
            {
                success = false;
                StatusStripText = e.Message;
            }
            return success;
        }

    }
}
