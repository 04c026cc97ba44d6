/*
 * Posts fixed asset transactions to the general ledger and shows progress messages in a list box.
 * When not in design mode, the constructor checks that the user holds the maintenance security
 * role named in the fixed asset manager record. Accept passes DisplayProgressInListBox to the
 * service as its progress callback. Any exception message is written to the same list.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// A Form subclass (which is really a subclass of an abstract class in its own right)
	/// </summary>
	public class FixedAssetPostTransactionForm : BaseEditForm
	{
		private System.ComponentModel.IContainer components;
		private BaseListBox baseListBox1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.baseListBox1 = new Veldazo.BaseListBox();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(531, 407);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(385, 407);
			this.button_Accept.Size = new System.Drawing.Size(146, 22);
			this.button_Accept.Text = "Post Transactions (F10)";
			// 
			// baseListBox1
			// 
			this.baseListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.baseListBox1.FormattingEnabled = true;
			this.baseListBox1.Location = new System.Drawing.Point(0, -1);
			this.baseListBox1.Name = "baseListBox1";
			this.baseListBox1.Size = new System.Drawing.Size(643, 420);
			this.baseListBox1.TabIndex = 103;
			// 
			// FixedAssetPostTransactionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(643, 441);
			this.Controls.Add(this.baseListBox1);
			this.Name = "FixedAssetPostTransactionForm";
			this.Text = "Fixed Asset Post Transaction";
			this.Load += new System.EventHandler(this.FixedAssetPostTransactionForm_Load);
			this.Controls.SetChildIndex(this.baseListBox1, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public FixedAssetPostTransactionForm() : base()
		{
			InitializeComponent();

			// The role lookup runs only outside the designer, since it needs the application's
			// service factory.
			if (!this.DesignMode)
			{				
				FixedAssetService gService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
				FixedAssetManagerDR dr = gService.GetFixedAssetManagerDR();

				//
				// Check against the default security role from the database
				//
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(dr.MaintenanceSecurityRole);
			}
		}

		private void FixedAssetPostTransactionForm_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}

		#region Event methods


        /// <summary>
        /// Each progress message from the posting service arrives here and is added to the list
        /// box.
        /// </summary>
        private void DisplayProgressInListBox(string details)
        {
			baseListBox1.DisplayProgressInListBox(details);
        }

		//
		// Accept
		//
		public override bool HandleAccept()
		{
			try
			{
				FixedAssetService gService = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
				// The method group converts to the service's callback delegate, so the service
				// reports progress step by step.
				gService.PostTransactionsToGeneralLedger(DisplayProgressInListBox);
			}
			catch (Exception exception)
			{
				//
				// Feedback onscreen about what happened
				//
				DisplayProgressInListBox(exception.Message);
			}
			
			// Returns false whether posting succeeded or failed, unlike HandleCancel, which
			// returns true.
			return (false);
		}

		public override bool HandleCancel()
		{
			return (true);
		}
		#endregion

	}
}
