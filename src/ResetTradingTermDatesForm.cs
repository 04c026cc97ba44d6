/*
 * Lets a user with the database maintenance security role clear, in bulk, the entity
 * trading-agreement signed dates and the account rewards agreement dates. The constructor checks
 * that role outside the designer. HandleAccept runs the matching service reset for each ticked
 * switch, entity first, then account.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Veldazo
{
	public class ResetTradingTermDatesForm : BaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private SwitchEdit switchEdit_Entity;
		private SwitchEdit switchEdit_Rewards;

		public ResetTradingTermDatesForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if ( ! this.DesignMode )
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DatabaseManagerDR dr  = service.GetDatabaseManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( dr.DatabaseMaintenanceSecurityRole );
			}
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
			this.switchEdit_Entity = new Veldazo.SwitchEdit();
			this.switchEdit_Rewards = new Veldazo.SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(282, 94);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(144, 94);
			this.button_Accept.Size = new System.Drawing.Size(132, 22);
			this.button_Accept.Text = "Reset Dates  (F10)";
			// 
			// switchEdit_Entity
			// 
			this.switchEdit_Entity.Location = new System.Drawing.Point(27, 13);
			this.switchEdit_Entity.Name = "switchEdit_Entity";
			this.switchEdit_Entity.Size = new System.Drawing.Size(347, 20);
			this.switchEdit_Entity.TabIndex = 103;
			this.switchEdit_Entity.Text = "Reset ALL Entity \'Trading Agreement Signed Date\' (Clear date) ";
			this.switchEdit_Entity.UseVisualStyleBackColor = true;
			// 
			// switchEdit_Rewards
			// 
			this.switchEdit_Rewards.Location = new System.Drawing.Point(27, 48);
			this.switchEdit_Rewards.Name = "switchEdit_Rewards";
			this.switchEdit_Rewards.Size = new System.Drawing.Size(347, 20);
			this.switchEdit_Rewards.TabIndex = 104;
			this.switchEdit_Rewards.Text = "Reset ALL Account \'Rewards T && C Date\' (Clear date)";
			this.switchEdit_Rewards.UseVisualStyleBackColor = true;
			// 
			// ResetTradingTermDatesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 143);
			this.Controls.Add(this.switchEdit_Rewards);
			this.Controls.Add(this.switchEdit_Entity);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "ResetTradingTermDatesForm";
			this.Text = "Reset Trading Term Dates";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.switchEdit_Entity, 0);
			this.Controls.SetChildIndex(this.switchEdit_Rewards, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    
		public override bool HandleAccept()
		{    
			try
			{
				if ( this.switchEdit_Entity.Checked == true )
				{
					CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
					service.ResetEntityDateTradingAgreementSigned();
				}

				// If the entity reset throws, this rewards reset is skipped and the exception text
				// becomes the status message.
				if ( this.switchEdit_Rewards.Checked == true )
				{
					AccountService service = ClientApplicationManager.Instance.Factory.GetAccountService();
					service.ResetAccountDateRewardAgreementSigned();
				}

 
				// This is reached only after every ticked reset has returned, including when
				// neither switch is ticked.
				this.StatusStripText = "Done";			
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			
			return false;
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
