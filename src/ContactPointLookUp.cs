/*
 * A lookup control that picks one contact point by oid and shows its description next to the code
 * box. The constructor adds a format string that turns an oid into display text, hides the edit
 * button and gives its width to the code box. HandleBrowse opens a ContactPointBrowse in lookup
 * mode and presets its filters from the associated lookups, oids and type flags.
 * BrowseAcceptCallback then writes the chosen record's oid back into IntValue. InHandleBrowse is
 * set when the browse opens and cleared when a selection comes back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace Veldazo
{
    public class ContactPointLookUp: LookUp
    {
        /// <summary>
        /// When set, this lookup must hold a nonzero value before browsing, or HandleBrowse throws;
        /// its value fixes the browse's staff filter.
        /// </summary>
        public StaffLookup AssociatedStaffLookUp;
        /// <summary>
        /// A nonzero value fixes the staff filter. It is applied after AssociatedStaffLookUp, so it
        /// overrides that lookup's value.
        /// </summary>
        public int AssociatedStaffOid;
        public EntityLookup AssociatedEntityLookUp;
        public ReceivableAccountLookUp AssociatedReceivableAccountLookUp;
        public PayableAccountLookUp AssociatedPayableAccountLookUp;
        /// <summary>
        /// A nonzero value makes HandleBrowse read this account's MainEntity and fix the entity
        /// filter to it.
        /// </summary>
        public int AccountOid;

        /// <summary>
        /// The type flags are applied in the order EmailOrFax, Email, Address, so if several are
        /// set, the last one set wins.
        /// </summary>
        public bool BrowseShouldSetContactPointTypeToEmailOrFax;
        public bool BrowseShouldSetContactPointTypeToAddress;
        public bool BrowseShouldSetContactPointTypeToEmail;

        public ContactPointLookUp()
            : base()
        {
            // For Type 500 the description is the stored Description; otherwise it is
            // DeliveryAddress and Street joined by a space, with nulls as empty and the result
            // trimmed. For example, a null DeliveryAddress and Street "High St" gives "High St".
            // The {0} placeholder takes the oid.
            this.SelectStatementFormat = this.SelectStatementFormat +
                                          "SELECT LTRIM(RTRIM(CASE WHEN [Type] = " + 
                                               500 +
                                               " THEN [Description] ELSE coalesce(DeliveryAddress,'') + ' ' + coalesce(Street,'') END)) AS Description " +
                                          " FROM ContactPoint WHERE oid = {0}";

            this.Factory = ClientApplicationManager.Instance.Factory;

		    // The hidden edit button's width goes to the code box, so the control keeps its
		    // overall width.
		    this.buttonEdit.Enabled = false;
		    this.buttonEdit.Visible = false;
		    this.textEditCode.Size = new Size( this.textEditCode.Size.Width + this.buttonEdit.Size.Width , this.textEditCode.Size.Height );
        }

        /// <summary>
        /// Called when the browse form is accepted. The flag is cleared before the disposed check,
        /// so it resets even if the control is gone. An object that is not a ContactPointDR leaves
        /// IntValue unchanged, and failures go to the status strip.
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject)
        {
            InHandleBrowse = false;

            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                ContactPointDR ContactPointDR = callbackObject as ContactPointDR;

                if (ContactPointDR != null)
                {
                    this.IntValue = ContactPointDR.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Throws if a linked lookup is empty, before any form is shown. Entity and staff filters
        /// set here are made read-only so the user cannot widen the search.
        /// </summary>
        public override void HandleBrowse()
        {
            this.InHandleBrowse = true;

            this.Focus();

            ContactPointBrowse f = new ContactPointBrowse();

            f.InLookup = true;//dont want to edit

            string contactpoint = this.textEditCode.Text;

            // Whatever is typed in the code box becomes the browse's keyword filter.
            if (!string.IsNullOrEmpty(contactpoint))
            {
                f.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
            }

            if (this.AssociatedEntityLookUp != null)
            {
                if (this.AssociatedEntityLookUp.IntValue == 0)
                {
                    throw new Exception("Enter Entity details before selecting a contact point");
                }

                f.entityLookup1.IntValue = this.AssociatedEntityLookUp.IntValue;
                f.entityLookup1.ReadOnly = true;
            }

            if (this.AssociatedStaffLookUp != null)
            {
                if (this.AssociatedStaffLookUp.IntValue == 0)
                {
                    throw new Exception("Enter Staff details before selecting a contact point");
                }

                f.staffLookup1.IntValue = this.AssociatedStaffLookUp.IntValue;
                f.staffLookup1.ReadOnly = true;
            }

            if (this.AssociatedStaffOid != 0)
            {
                f.staffLookup1.IntValue = this.AssociatedStaffOid;
                f.staffLookup1.ReadOnly = true;
            }

            if (this.AssociatedReceivableAccountLookUp != null)
            {
                if (this.AssociatedReceivableAccountLookUp.IntValue == 0)
                {
                    throw new Exception("Enter Account details before selecting a contact point");
                }

                // A receivable account is resolved to its MainEntity. AccountOid and a payable
                // account are checked later, so if they are also set, they overwrite this entity
                // filter.
                int accountOid = this.AssociatedReceivableAccountLookUp.IntValue;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                string sql = "SELECT MainEntity FROM Account WHERE Account.Oid = " + accountOid;

                DataSet ds =  commonService.GetDataSetFromSql(sql);

                if (ds == null)
                {
                    throw new Exception("Cannot find associated entity for contact point lookup");
                }

                // The entity oid is taken from the first cell of the first returned row.
                int entityOid = (int)(ds.Tables[0].Rows[0][0]);

                f.entityLookup1.IntValue = entityOid;
                f.entityLookup1.ReadOnly = true;
            }
            if (this.AccountOid != 0)
            {
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                string sql = "SELECT MainEntity FROM Account WHERE Account.Oid = " + AccountOid;

                DataSet ds = commonService.GetDataSetFromSql(sql);

                if (ds == null)
                {
                    throw new Exception("Cannot find associated entity for contact point lookup");
                }

                int entityOid = (int)(ds.Tables[0].Rows[0][0]);

                f.entityLookup1.IntValue = entityOid;
                f.entityLookup1.ReadOnly = true;
            }

            if (this.AssociatedPayableAccountLookUp != null)
            {
                if (this.AssociatedPayableAccountLookUp.IntValue == 0)
                {
                    throw new Exception("Enter Account details before selecting a contact point");
                }

                int accountOid = this.AssociatedPayableAccountLookUp.IntValue;

                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                string sql = "SELECT MainEntity FROM Account WHERE Account.Oid = " + accountOid;

                DataSet ds = commonService.GetDataSetFromSql(sql);

                if (ds == null)
                {
                    throw new Exception("Cannot find associated entity for contact point lookup");
                }

                int entityOid = (int)(ds.Tables[0].Rows[0][0]);

                f.entityLookup1.IntValue = entityOid;
                f.entityLookup1.ReadOnly = true;
            }

            if (this.BrowseShouldSetContactPointTypeToEmailOrFax)
            {
                f.baseCombo1.SelectedValue = enumContactPointTypeSelection.EmailOrFax;

                // If a payable account with a positive oid is linked, the EmailOrFax preset
                // narrows to Fax.
                if (this.AssociatedPayableAccountLookUp != null && this.AssociatedPayableAccountLookUp.IntValue > 0)
                {
                    f.baseCombo1.SelectedValue = enumContactPointTypeSelection.Fax;
                }

                f.switchEdit_Active.Checked = true;
            }

			if(this.BrowseShouldSetContactPointTypeToEmail)
			{
				f.baseCombo1.SelectedValue = enumContactPointTypeSelection.Email;
				f.switchEdit_Active.Checked = true;
			}
			if(this.BrowseShouldSetContactPointTypeToAddress)
			{
				f.baseCombo1.SelectedValue = enumContactPointTypeSelection.Address;
				f.switchEdit_Active.Checked = true;
			}

            // Active is checked whether or not any type flag was set.
            f.switchEdit_Active.Checked = true;

            // Both callbacks are wired before Show, so an immediate accept or cancel still reaches
            // this control.
            f.AcceptHandler = new Callback(BrowseAcceptCallback);
            f.CancelHandler = new Callback(BrowseCancelCallback);

            // The browse opens as an MDI sibling of the form that hosts this control, so the
            // control must be placed on a form.
            f.MdiParent = this.ParentForm.MdiParent;
            f.MaximiseHeight = true;

            f.Show();

        }
    }
}
