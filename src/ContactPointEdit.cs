/*
 * Edits one contact point row in a form. Load binds a copy of the caller's row to the controls.
 * Accept copies the edits back into DataRow, fills derived columns and passes the row to
 * AcceptHandler. Cancel discards pending edits and passes the row to CancelHandler. Changing the
 * type combo relabels the first address field and locks or unlocks the other address fields, and a
 * failed email or fax check sets canClose so the next Accept or Cancel is refused once.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public partial class ContactPointEdit : BaseEditForm
    {
        /// <summary>
        /// Set by the caller before the form loads; Load replaces it with the wrapper's Row, and
        /// HandleAccept writes the edited values into it.
        /// </summary>
        public DataRow DataRow;

        public ContactPointEdit()
        {
            InitializeComponent();
            // Called after InitializeComponent because the combo only exists from then on. It is
            // filled from the enum values, with Telephone preselected.
            baseCombo_Type.InitialiseComboUsingEnum(typeof(enumContactPointType), enumContactPointType.Telephone);
          }
        
        /// <summary>
        /// Set false only when the delivery address check fails. The next HandleAccept or
        /// HandleCancel then returns false and resets it, so the form stays open for exactly one
        /// refused close.
        /// </summary>
        bool canClose = true;
        
        private void ContactPointEdit_Load(object sender, EventArgs e)
        {
            // The controls are bound to the result of CreateTableAndCloneRow, not to DataRow.
            // Edits reach DataRow only when HandleAccept copies them across.
            contactPointBindingSource.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRow);

            // Pick out this one item:
            ContactPointDR cpdr = new ContactPointDR(DataRow);

            // An Oid of zero or less is treated as a new record. Only existing records show their
            // description in the title and their Oid in the status panel.
            if (cpdr.Oid <= 0)
            {
                this.Text += " - NEW";
            }
            else
            {
                this.Text += " - " + cpdr.Description;
                SetStatusPanelOid(cpdr.Oid.ToString());
            }

            DataRow = cpdr.Row;
        }

        public override bool HandleAccept()
        {
            // Immediate cancellation
            if (canClose == false)
            {
                canClose = true;
                return false;
            }

            try
            {
                // Commits any value still pending in a control into the bound row. Without it, the
                // last field typed could be missed by the copy below.
                contactPointBindingSource.EndEdit();

                VeldazoDR.CopyFromBindingSourceToRow(contactPointBindingSource, DataRow);

                // Pick out this one item:
                ContactPointDR cpdr = new ContactPointDR(DataRow);

                cpdr.SetAddressRow();

                // The derived columns are written only if the row's table has them, so tables
                // without these columns do not throw.
                if (DataRow.Table.Columns.Contains(enumContactPointDR.SingleLineAddress.ToString()))
                {
                    DataRow[enumContactPointDR.SingleLineAddress.ToString()] = cpdr.SingleLineAddress;
                }

                if (DataRow.Table.Columns.Contains(enumContactPointDR.TypeDescription.ToString()))
                {
                    // Stores the enum name, for example "Telephone".
                    DataRow[enumContactPointDR.TypeDescription.ToString()] = cpdr.Type.ToString();
                }

                if (AcceptHandler != null)
                {
                    AcceptHandler(DataRow);
                }

                // Close the form:
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is shown in the status strip, and the method returns false to keep
                // the form open.
                StatusStripText = ex.Message;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            // Immediate cancellation
            if (canClose == false)
            {
                canClose = true;
                return false;
            }

            // Drops pending edits in the bound copy. DataRow is still handed to CancelHandler.
            contactPointBindingSource.CancelEdit();

            if (CancelHandler != null)
            {
                CancelHandler(DataRow);
            }

            // Close the form:
            return true;
        }

        private void baseCombo_Type_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If SelectedValue is null or not this enum, the cast throws and the empty catch
                // leaves every control as it was.
                enumContactPointType cpt = (enumContactPointType)baseCombo_Type.SelectedValue;

                // Every address field is unlocked first, so switching from Email or a phone type
                // back to another type frees them again.
                nameEdit_City.ReadOnly = false;
                nameEdit_PostCode.ReadOnly = false;
                nameEdit_Street.ReadOnly = false;
                nameEdit_Suburb.ReadOnly = false;

                nameEdit_City.Enabled = true;
                nameEdit_PostCode.Enabled = true;
                nameEdit_Street.Enabled = true;
                nameEdit_Suburb.Enabled = true;

                if (cpt == enumContactPointType.Business)
                {
                    labelDeliveryAddress.Text = "Building Name";
                     return;
               }

                if(cpt == enumContactPointType.Email)
                {
                    labelDeliveryAddress.Text = "Email Address";

                    // Email, Fax and Telephone blank out and lock the four address fields because
                    // they use only the first field.
                    nameEdit_City.Text = "";
                    nameEdit_PostCode.Text = "";
                    nameEdit_Street.Text = "";
                    nameEdit_Suburb.Text = "";

                    nameEdit_City.Enabled = false;
                    nameEdit_PostCode.Enabled = false;
                    nameEdit_Street.Enabled = false;
                    nameEdit_Suburb.Enabled = false;

                    nameEdit_City.ReadOnly = true;
                    nameEdit_PostCode.ReadOnly = true;
                    nameEdit_Street.ReadOnly = true;
                    nameEdit_Suburb.ReadOnly = true;

                    return;
                }

                if (cpt == enumContactPointType.Fax || cpt == enumContactPointType.Telephone)
                {
                    labelDeliveryAddress.Text = "Phone Number";

                    nameEdit_City.Text = "";
                    nameEdit_PostCode.Text = "";
                    nameEdit_Street.Text = "";
                    nameEdit_Suburb.Text = "";

                    nameEdit_City.Enabled = false;
                    nameEdit_PostCode.Enabled = false;
                    nameEdit_Street.Enabled = false;
                    nameEdit_Suburb.Enabled = false;

                    nameEdit_City.ReadOnly = true;
                    nameEdit_PostCode.ReadOnly = true;
                    nameEdit_Street.ReadOnly = true;
                    nameEdit_Suburb.ReadOnly = true;

                    return;
                }

                // Any other type falls through to this label with all fields editable.
                labelDeliveryAddress.Text = "Delivery Address";

            }
            catch { }
        }

        private void nameEdit_DeliveryAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                enumContactPointType currentlyEnteredCPT = (enumContactPointType)baseCombo_Type.SelectedValue;

                // Only Email and Fax are checked; Telephone and the remaining types leave without
                // validation.
                if (currentlyEnteredCPT != enumContactPointType.Email && currentlyEnteredCPT != enumContactPointType.Fax)
                {
                    return;
                }

                string email = generalTextEdit_DeliveryAddress.Text.Trim();

                if (string.IsNullOrEmpty(email))
                {
                    generalTextEdit_DeliveryAddress.Focus();
                    throw new Exception("Email and Fax Addresses must not be blank");
                }

                // Fax is checked only for being blank.
                if (currentlyEnteredCPT == enumContactPointType.Fax)
                {
                  return;
               }

                if (email.Length < 10 || email.Contains(" ") || email.Contains(".") == false || email.Contains("@") == false)
                {
                    DialogResult result = MessageBox.Show("\r\n\r\nAccept Email Address " + email + " ?", "WARNING : Email Address is probably invalid"
                                                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        generalTextEdit_DeliveryAddress.Focus();
                        throw new Exception("Please correct email address");
                    }
                    return;
                }

                return;
            }
            catch (Exception ex)
            {
                // Makes the next Accept or Cancel return false, so the user stays on the form to
                // correct the address.
                canClose = false;

                generalTextEdit_DeliveryAddress.Focus();
                StatusStripText = ex.Message;
            }
        }

     }
}
