/*
 * Collects a national supplier, a discount-group prefix, two switch settings and an export path
 * and file name (.csv) from the user, then builds and previews a GarleRixDiscountGroupReport from
 * them. Accepting creates the report, passes it the entered values along with two common services,
 * and shows a preview. Any exception is shown in the status strip instead of being raised.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for GarleRixDiscountGroupReportEdit.
    /// </summary>
	public class GarleRixDiscountGroupReportEdit : Veldazo.BaseReportForm
	{
        private System.ComponentModel.IContainer components;

        private NationalSupplierLookUp nationalSupplierLookUp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UpperCaseEdit upperCaseEdit1;
        private SwitchEdit switchEdit_HasLocalDiscountGroup;
        private SwitchEdit switchEdit_HasNOLocalDiscountGroup;
        private Label label3;
        private Label label4;
        private PathFilenameEdit pathFilenameEdit_ExportPathAndFileName;
        private Label label5;

		public GarleRixDiscountGroupReportEdit()
		{
			InitializeComponent ();
		}


		/// <summary>
		/// Passes the control values to the report exactly as entered, with no checks on this form:
		/// a supplier of 0, an empty prefix or an empty path all go through unchanged. Returns
		/// false whether the preview succeeds or fails.
		/// </summary>
		public override bool HandleAccept () 
		{
			try
			{
                GarleRixDiscountGroupReport report = new GarleRixDiscountGroupReport();

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The report draws on two services, one from the garlerix factory and one
                // from the local factory, so both are passed in.
                CommonService cService_GarleRix = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();

                // The argument order matters: the garlerix service comes before the local one,
                // which is the reverse of the order in which they were fetched above.
                report.Init(
                    nationalSupplierLookUp1.IntValue,
                    upperCaseEdit1.Text,
                    switchEdit_HasLocalDiscountGroup.Checked,
                    switchEdit_HasNOLocalDiscountGroup.Checked,
                    pathFilenameEdit_ExportPathAndFileName.Text,
                    cService_GarleRix,
                    cService
                );
                report.ShowPreview();
			}
			catch(Exception ex)
			{
				// Errors from Init or ShowPreview go to the status strip, and the form stays in
				// the same state.
				StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Cancel is always accepted, with no checks.
		/// </summary>
		public override bool HandleCancel () 
		{
			return true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarleRixDiscountGroupReportEdit));
            this.nationalSupplierLookUp1 = new Veldazo.NationalSupplierLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.upperCaseEdit1 = new Veldazo.UpperCaseEdit();
            this.switchEdit_HasLocalDiscountGroup = new Veldazo.SwitchEdit();
            this.switchEdit_HasNOLocalDiscountGroup = new Veldazo.SwitchEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pathFilenameEdit_ExportPathAndFileName = new Veldazo.PathFilenameEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(340, 413);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(240, 413);
            // 
            // nationalSupplierLookUp1
            // 
            this.nationalSupplierLookUp1.IntValue = 0;
            this.nationalSupplierLookUp1.Location = new System.Drawing.Point(15, 188);
            this.nationalSupplierLookUp1.Name = "nationalSupplierLookUp1";
            this.nationalSupplierLookUp1.ReadOnly = false;
            this.nationalSupplierLookUp1.Size = new System.Drawing.Size(323, 20);
            this.nationalSupplierLookUp1.TabIndex = 1;
            this.nationalSupplierLookUp1.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 172);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "National Supplier";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "National Supplier Discount Group Starts With";
            // 
            // upperCaseEdit1
            // 
            this.upperCaseEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit1.Location = new System.Drawing.Point(237, 237);
            this.upperCaseEdit1.Name = "upperCaseEdit1";
            this.upperCaseEdit1.Size = new System.Drawing.Size(100, 20);
            this.upperCaseEdit1.TabIndex = 3;
            // 
            // switchEdit_HasLocalDiscountGroup
            // 
            this.switchEdit_HasLocalDiscountGroup.AutoSize = true;
            this.switchEdit_HasLocalDiscountGroup.Location = new System.Drawing.Point(187, 270);
            this.switchEdit_HasLocalDiscountGroup.Name = "switchEdit_HasLocalDiscountGroup";
            this.switchEdit_HasLocalDiscountGroup.Size = new System.Drawing.Size(151, 17);
            this.switchEdit_HasLocalDiscountGroup.TabIndex = 4;
            this.switchEdit_HasLocalDiscountGroup.Text = "Has Local Discount Group";
            this.switchEdit_HasLocalDiscountGroup.UseVisualStyleBackColor = true;
            // 
            // switchEdit_HasNOLocalDiscountGroup
            // 
            this.switchEdit_HasNOLocalDiscountGroup.AutoSize = true;
            this.switchEdit_HasNOLocalDiscountGroup.Location = new System.Drawing.Point(168, 293);
            this.switchEdit_HasNOLocalDiscountGroup.Name = "switchEdit_HasNOLocalDiscountGroup";
            this.switchEdit_HasNOLocalDiscountGroup.Size = new System.Drawing.Size(170, 17);
            this.switchEdit_HasNOLocalDiscountGroup.TabIndex = 5;
            this.switchEdit_HasNOLocalDiscountGroup.Text = "Has NO Local Discount Group";
            this.switchEdit_HasNOLocalDiscountGroup.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Info;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(421, 143);
            this.label3.TabIndex = 109;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(15, 318);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(157, 13);
            this.label4.TabIndex = 111;
            this.label4.Text = "Export Path and Filename (.csv)";
            // 
            // pathFilenameEdit_ExportPathAndFileName
            // 
            this.pathFilenameEdit_ExportPathAndFileName.CheckFileExists = true;
            this.pathFilenameEdit_ExportPathAndFileName.FileFilter = "";
            this.pathFilenameEdit_ExportPathAndFileName.Location = new System.Drawing.Point(15, 334);
            this.pathFilenameEdit_ExportPathAndFileName.Name = "pathFilenameEdit_ExportPathAndFileName";
            this.pathFilenameEdit_ExportPathAndFileName.ReadOnly = false;
            this.pathFilenameEdit_ExportPathAndFileName.Size = new System.Drawing.Size(349, 20);
            this.pathFilenameEdit_ExportPathAndFileName.TabIndex = 110;
            this.pathFilenameEdit_ExportPathAndFileName.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.Info;
            this.label5.Location = new System.Drawing.Point(15, 357);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(337, 26);
            this.label5.TabIndex = 112;
            this.label5.Text = "The Export file can be used to prepare files for the Stock Price Helper,\r\nPayable " +
                "Contracts and Receivable Contract Groups and Contracts ";
            // 
            // GarleRixDiscountGroupReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 460);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pathFilenameEdit_ExportPathAndFileName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.switchEdit_HasNOLocalDiscountGroup);
            this.Controls.Add(this.switchEdit_HasLocalDiscountGroup);
            this.Controls.Add(this.upperCaseEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nationalSupplierLookUp1);
            this.Name = "GarleRixDiscountGroupReportEdit";
            this.Text = "GarleRix Discount Group Report";
            this.Controls.SetChildIndex(this.nationalSupplierLookUp1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit1, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasLocalDiscountGroup, 0);
            this.Controls.SetChildIndex(this.switchEdit_HasNOLocalDiscountGroup, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit_ExportPathAndFileName, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
