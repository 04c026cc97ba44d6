/*
 * A form that prepares a registration request for a national price file and sends it as three
 * emails, each from the logged-in staff member's address. Load fetches that staff record and the
 * default company, and prefills an editable letter to the supplier. The user can fill the supplier
 * fields from a payable account's main entity. HandleAccept checks the staff email and every
 * supplier field, then sends, in order, the letter to the supplier, a detailed request to a fixed
 * price-file address and a copy to the sender. Errors go to the status strip, and the form is
 * never closed by Accept.
 */
using System;
using System.Data;

using Veldazo.Shared;
using Veldazo.ClientDataDefinition;
using System.Drawing;

namespace Veldazo
{
    public class GarleRixRegistrationForm : Veldazo.BaseEditForm
    {
        /// <summary>
        /// Filled by the Load handler and read again by each send method, so none of them work
        /// before Load has run.
        /// </summary>
        private DataSet staffDS;
        /// <summary>
        /// The default company's dataset, loaded once in Load. Its description closes the prefilled
        /// letter and heads the request email.
        /// </summary>
        private DataSet companyDS;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public GarleRixRegistrationForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }
        #region Dispose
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
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private NameEdit nameEdit_SupplierName;
        private MemoEdit memoEdit_SupplierPostalAddress;
        private MemoEdit memoEdit_SupplierActualAddress;
        private NameEdit nameEdit_SupplierContactPerson;
        private GeneralTextEdit generalTextEdit_SupplierContactEmailAddress;
        private UpperCaseEdit upperCaseEdit_SupplierPhone;
        private MemoEdit memoEdit_SupplierBodyText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private PayableAccountLookUp payableAccountLookUp1;
        private System.Windows.Forms.Button button_LoadSupplierDetails;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nameEdit_SupplierName = new Veldazo.NameEdit();
            this.memoEdit_SupplierPostalAddress = new Veldazo.MemoEdit();
            this.memoEdit_SupplierActualAddress = new Veldazo.MemoEdit();
            this.nameEdit_SupplierContactPerson = new Veldazo.NameEdit();
            this.generalTextEdit_SupplierContactEmailAddress = new Veldazo.GeneralTextEdit();
            this.upperCaseEdit_SupplierPhone = new Veldazo.UpperCaseEdit();
            this.memoEdit_SupplierBodyText = new Veldazo.MemoEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.button_LoadSupplierDetails = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(680, 511);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(329, 511);
            this.button_Accept.Size = new System.Drawing.Size(324, 22);
            this.button_Accept.Text = "Send Request to Veldazo and confirmation to supplier (F10)";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(271, 20);
            this.label7.TabIndex = 3;
            this.label7.Text = "Supplier Name";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(329, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 20);
            this.label1.TabIndex = 11;
            this.label1.Text = "Supplier Contact Email Address";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(329, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(271, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Supplier Contact Person";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(271, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Supplier Actual Address";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(271, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Supplier Postal Address";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(329, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 20);
            this.label5.TabIndex = 13;
            this.label5.Text = "Supplier Phone Number";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nameEdit_SupplierName
            // 
            this.nameEdit_SupplierName.Location = new System.Drawing.Point(12, 149);
            this.nameEdit_SupplierName.Name = "nameEdit_SupplierName";
            this.nameEdit_SupplierName.Size = new System.Drawing.Size(271, 20);
            this.nameEdit_SupplierName.TabIndex = 4;
            // 
            // memoEdit_SupplierPostalAddress
            // 
            this.memoEdit_SupplierPostalAddress.AcceptsReturn = true;
            this.memoEdit_SupplierPostalAddress.Location = new System.Drawing.Point(12, 189);
            this.memoEdit_SupplierPostalAddress.Multiline = true;
            this.memoEdit_SupplierPostalAddress.Name = "memoEdit_SupplierPostalAddress";
            this.memoEdit_SupplierPostalAddress.Size = new System.Drawing.Size(271, 60);
            this.memoEdit_SupplierPostalAddress.TabIndex = 6;
            // 
            // memoEdit_SupplierActualAddress
            // 
            this.memoEdit_SupplierActualAddress.AcceptsReturn = true;
            this.memoEdit_SupplierActualAddress.Location = new System.Drawing.Point(12, 269);
            this.memoEdit_SupplierActualAddress.Multiline = true;
            this.memoEdit_SupplierActualAddress.Name = "memoEdit_SupplierActualAddress";
            this.memoEdit_SupplierActualAddress.Size = new System.Drawing.Size(271, 60);
            this.memoEdit_SupplierActualAddress.TabIndex = 8;
            // 
            // nameEdit_SupplierContactPerson
            // 
            this.nameEdit_SupplierContactPerson.Location = new System.Drawing.Point(329, 29);
            this.nameEdit_SupplierContactPerson.Name = "nameEdit_SupplierContactPerson";
            this.nameEdit_SupplierContactPerson.Size = new System.Drawing.Size(271, 20);
            this.nameEdit_SupplierContactPerson.TabIndex = 10;
            // 
            // generalTextEdit_SupplierContactEmailAddress
            // 
            this.generalTextEdit_SupplierContactEmailAddress.Location = new System.Drawing.Point(329, 69);
            this.generalTextEdit_SupplierContactEmailAddress.Name = "generalTextEdit_SupplierContactEmailAddress";
            this.generalTextEdit_SupplierContactEmailAddress.Size = new System.Drawing.Size(271, 20);
            this.generalTextEdit_SupplierContactEmailAddress.TabIndex = 12;
            // 
            // upperCaseEdit_SupplierPhone
            // 
            this.upperCaseEdit_SupplierPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.upperCaseEdit_SupplierPhone.Location = new System.Drawing.Point(329, 109);
            this.upperCaseEdit_SupplierPhone.Name = "upperCaseEdit_SupplierPhone";
            this.upperCaseEdit_SupplierPhone.Size = new System.Drawing.Size(122, 20);
            this.upperCaseEdit_SupplierPhone.TabIndex = 14;
            // 
            // memoEdit_SupplierBodyText
            // 
            this.memoEdit_SupplierBodyText.AcceptsReturn = true;
            this.memoEdit_SupplierBodyText.Location = new System.Drawing.Point(329, 149);
            this.memoEdit_SupplierBodyText.Multiline = true;
            this.memoEdit_SupplierBodyText.Name = "memoEdit_SupplierBodyText";
            this.memoEdit_SupplierBodyText.Size = new System.Drawing.Size(451, 333);
            this.memoEdit_SupplierBodyText.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(329, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(451, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "Supplier Text To Send in Email";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(271, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "Payable Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(12, 33);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(271, 20);
            this.payableAccountLookUp1.TabIndex = 1;
            this.payableAccountLookUp1.Value = 0;
            // 
            // button_LoadSupplierDetails
            // 
            this.button_LoadSupplierDetails.Location = new System.Drawing.Point(12, 60);
            this.button_LoadSupplierDetails.Name = "button_LoadSupplierDetails";
            this.button_LoadSupplierDetails.Size = new System.Drawing.Size(271, 23);
            this.button_LoadSupplierDetails.TabIndex = 2;
            this.button_LoadSupplierDetails.Text = "Load Known Supplier Details From Payable Account";
            this.button_LoadSupplierDetails.UseVisualStyleBackColor = true;
            this.button_LoadSupplierDetails.Click += new System.EventHandler(this.button_LoadSupplierDetails_Click);
            // 
            // GarleRixRegistrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.button_LoadSupplierDetails);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.memoEdit_SupplierBodyText);
            this.Controls.Add(this.upperCaseEdit_SupplierPhone);
            this.Controls.Add(this.generalTextEdit_SupplierContactEmailAddress);
            this.Controls.Add(this.nameEdit_SupplierContactPerson);
            this.Controls.Add(this.memoEdit_SupplierActualAddress);
            this.Controls.Add(this.memoEdit_SupplierPostalAddress);
            this.Controls.Add(this.nameEdit_SupplierName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Name = "GarleRixRegistrationForm";
            this.Text = "National Price File Registration Request";
            this.Load += new System.EventHandler(this.GarleRixRegistrationForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.nameEdit_SupplierName, 0);
            this.Controls.SetChildIndex(this.memoEdit_SupplierPostalAddress, 0);
            this.Controls.SetChildIndex(this.memoEdit_SupplierActualAddress, 0);
            this.Controls.SetChildIndex(this.nameEdit_SupplierContactPerson, 0);
            this.Controls.SetChildIndex(this.generalTextEdit_SupplierContactEmailAddress, 0);
            this.Controls.SetChildIndex(this.upperCaseEdit_SupplierPhone, 0);
            this.Controls.SetChildIndex(this.memoEdit_SupplierBodyText, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.button_LoadSupplierDetails, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region HandleAccept
        /// <summary>
        /// The checks run top to bottom and stop at the first failure, which focuses the offending
        /// field. IsNullOrEmpty lets whitespace-only text pass. It returns false in every path,
        /// success included, so the form stays open after sending.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                // The sender's own email address is checked first, because all three emails use it
                // as the from address.
                StaffDR staffDR = new StaffDR(this.staffDS);

                if (string.IsNullOrEmpty(staffDR.GetEmailAddress()))
                    throw new Exception("Your staff details do not have an associated email address.  Please amend your staff record to include an email address");

                if (string.IsNullOrEmpty(nameEdit_SupplierName.Text))
                {
                    nameEdit_SupplierName.Focus();
                    throw new Exception("Supplier Name Must be entered");
                }

                if (string.IsNullOrEmpty(memoEdit_SupplierPostalAddress.Text))
                {
                    memoEdit_SupplierPostalAddress.Focus();
                    throw new Exception("Supplier Postal Address MUST be entered");
                }

                if (string.IsNullOrEmpty(memoEdit_SupplierActualAddress.Text))
                {
                    memoEdit_SupplierActualAddress.Focus();
                    throw new Exception("Supplier Actual Address MUST be entered");
                }

                if (string.IsNullOrEmpty(nameEdit_SupplierContactPerson.Text))
                {
                    nameEdit_SupplierContactPerson.Focus();
                    throw new Exception("Supplier Contact Person MUST be entered");
                }

                if (string.IsNullOrEmpty(generalTextEdit_SupplierContactEmailAddress.Text))
                {
                    generalTextEdit_SupplierContactEmailAddress.Focus();
                    throw new Exception("Supplier Contact Email Address MUST be entered");
                }

                if (string.IsNullOrEmpty(upperCaseEdit_SupplierPhone.Text))
                {
                    upperCaseEdit_SupplierPhone.Focus();
                    throw new Exception("Supplier Phone Number MUST be entered");
                }

                // These sends run in sequence, with no rollback. If the second one throws, the
                // supplier has already received the letter and the copy is never sent. The catch
                // then shows only that one error.
                SendEmailToSupplier();
                SendEmailToVeldazo();
                SendEmailToWholsaler();
                System.Windows.Forms.MessageBox.Show("Email sent to Supplier, a copy to you, and to Veldazo");
            }
            catch (Exception ex)
            {
                base.StatusStripText =  ex.Message;
            }

            return false;
        }
        #endregion

        #region SendEmailToSupplier

        /// <summary>
        /// The email goes from the staff member to the supplier contact, and its body is the
        /// editable letter text as it stands.
        /// </summary>
        private void SendEmailToSupplier()
        {
            StaffDR staffDR = new StaffDR(this.staffDS);
            
            // Despite its name, this variable holds the logged-in staff member's address, and it
            // is used as the sender.
            string strSupplierEmailAddress = staffDR.GetEmailAddress();
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            cService.SendEmail(strSupplierEmailAddress, 
                staffDR.Description, 
                generalTextEdit_SupplierContactEmailAddress.Text, 
                nameEdit_SupplierContactPerson.Text, 
                "National Price File - Data Request",                                                 
                memoEdit_SupplierBodyText.Text, 
                null, 
                null, 
                null);

        }

        /// <summary>
        /// The body is the company description, then each supplier field as a label line and a
        /// value line, set apart by blank lines. The user's letter text comes last. For example, a
        /// supplier named A gives "...\r\n\r\nSupplier:\r\nA\r\n\r\nSupplierPostalAddress:...".
        /// </summary>
        private void SendEmailToVeldazo()
        {
            StaffDR staffDR = new StaffDR(this.staffDS);

            string strSupplierEmailAddress = staffDR.GetEmailAddress();
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            CompanyDR companyDR = new CompanyDR(this.companyDS);

            string strVeldazoEmailBody = string.Empty;

            strVeldazoEmailBody = companyDR.Description;

            strVeldazoEmailBody += "\r\n\r\nSupplier:\r\n" + nameEdit_SupplierName.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierPostalAddress:\r\n" + memoEdit_SupplierPostalAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierActualAddress:\r\n" + memoEdit_SupplierActualAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPerson:\r\n" + nameEdit_SupplierContactPerson.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPersonEmail:\r\n" + generalTextEdit_SupplierContactEmailAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPersonPhone:\r\n" + upperCaseEdit_SupplierPhone.Text;
            strVeldazoEmailBody += "\r\n\r\n" + memoEdit_SupplierBodyText.Text;


            // The recipient is fixed, and the subject carries the company description so the
            // requesting company can be identified.
            cService.SendEmail(strSupplierEmailAddress, 
                staffDR.Description, 
                "taldaza@pricefile.example",
                "TALDAZA Request",
                "National Price File - Data Request - " + companyDR.Description,
                strVeldazoEmailBody,
                null,
                null,
                null);
        }

        /// <summary>
        /// Sends the staff member a copy, with the sender and recipient both set to their own
        /// address. Unlike the request email, the letter text comes first here, followed by the
        /// same labelled supplier fields, and there is no company line.
        /// </summary>
        private void SendEmailToWholsaler()
        {
            StaffDR staffDR = new StaffDR(this.staffDS);

            string strSupplierEmailAddress = staffDR.GetEmailAddress();
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();

            string strVeldazoEmailBody = memoEdit_SupplierBodyText.Text;

            strVeldazoEmailBody += "\r\n\r\nSupplier:\r\n" + nameEdit_SupplierName.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierPostalAddress:\r\n" + memoEdit_SupplierPostalAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierActualAddress:\r\n" + memoEdit_SupplierActualAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPerson:\r\n" + nameEdit_SupplierContactPerson.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPersonEmail:\r\n" + generalTextEdit_SupplierContactEmailAddress.Text;
            strVeldazoEmailBody += "\r\n\r\nSupplierContactPersonPhone:\r\n" + upperCaseEdit_SupplierPhone.Text;


            cService.SendEmail(strSupplierEmailAddress,
                staffDR.Description,
                strSupplierEmailAddress,
                staffDR.Description,
                "National Price File - Data Request - Copy of Email Sent",
                strVeldazoEmailBody,
                null,
                null,
                null);
        }

        #endregion
        #region HandleCancel
        /// <summary>
        /// Returning true on Cancel signals the base form that it may close without any checks.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// The staff record is loaded by the logged-in StaffOid, and the company comes from the
        /// database manager's DefaultCompany.
        /// </summary>
        private void GarleRixRegistrationForm_Load(object sender, System.EventArgs e)
        {
            // get the logged in staff details
            CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            this.staffDS = cService.GetStaffDataSet(false, ClientApplicationManager.Instance.StaffOid, false, false, false);
            StaffDR staffDR = new StaffDR(this.staffDS);

            DatabaseManagerDR databaseManagerDR = cService.GetDatabaseManagerDR();
            this.companyDS = cService.GetCompanyDataSet(false, databaseManagerDR.DefaultCompany);
            CompanyDR companyDR = new CompanyDR(this.companyDS);

            // The prefilled letter closes with the staff and company descriptions. Because it is
            // plain editable text, whatever the user changes is what gets sent.
            this.memoEdit_SupplierBodyText.Text = "Following our discussions we have requested Veldazo Ltd to contact you directly.";
            this.memoEdit_SupplierBodyText.Text += "\r\nThey maintain a National Price File (TALDAZA) for our company and other electrical wholesalers.";
            this.memoEdit_SupplierBodyText.Text += "\r\nPlease supply them with your FULL product catalogue including standard list prices where applicable.";
            this.memoEdit_SupplierBodyText.Text += "\r\nWe also authorise you to transfer to Veldazo Ltd our standard BUY prices (or discounts off trade).";
            this.memoEdit_SupplierBodyText.Text += "\r\n\r\nRegards";
            this.memoEdit_SupplierBodyText.Text += "\r\n" + staffDR.Description;
            this.memoEdit_SupplierBodyText.Text += "\r\n" + companyDR.Description;

        }

        /// <summary>
        /// IntValue 0 means no payable account was chosen, so the user is stopped before any
        /// service call. Only the name, actual address, postal address and phone are filled. The
        /// contact person and email must still be typed in by hand.
        /// </summary>
        private void button_LoadSupplierDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.payableAccountLookUp1.IntValue == 0)
                {
                    this.payableAccountLookUp1.Focus();
                    throw new Exception("Please enter a valid payable account");
                }

                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                AccountService aService = ClientApplicationManager.Instance.Factory.GetAccountService();
                DataSet accountDS = aService.GetAccountDataSet(this.payableAccountLookUp1.IntValue);
                AccountDR accountDR = new AccountDR(accountDS);

                // The account's MainEntity is loaded with its contact points, and the address and
                // phone helpers below read from that ContactPoint table.
                DataSet entityDS = cService.GetEntityDataSet(false, accountDR.MainEntity, true, false, false, false, false, false, false, false);
                EntityDR entityDR = new EntityDR(entityDS);

                this.nameEdit_SupplierName.Text = entityDR.Description;
                this.memoEdit_SupplierActualAddress.Text = entityDR.GetActualAddress(entityDS.Tables["ContactPoint"]);
                this.memoEdit_SupplierPostalAddress.Text = entityDR.GetPostalAddress(entityDS.Tables["ContactPoint"]);
                this.upperCaseEdit_SupplierPhone.Text = entityDR.GetWorkPhone(entityDS.Tables["ContactPoint"]);

            }
            catch (Exception ex)
            {
                // A failed lookup leaves any fields already filled in place and shows only the
                // error message.
                base.StatusStripText = ex.Message;
            }

        }
    }
}
