/*
 * An edit form over two tables of a caller-supplied DataSet: a "Communication" row whose
 * Description is edited, and a "PPSRVehicleSearch" row holding a registration plate and VIN. On
 * load both binding sources point at their tables, and the title and status panel reflect the
 * communication row's Oid. Accept commits both sources and passes the same DataSet to
 * AcceptHandler without calling a service. Cancel passes it to CancelHandler.
 */
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class PPSRVehicleSearchEdit : BaseEditForm
    {

        public DataSet DataSet;

        private System.ComponentModel.IContainer components;
        private BindingSource communicationBindingSource;
        private BindingSource pPSRVehicleSearchBindingSource;
        
        public PPSRVehicleSearchEdit()
        {
            InitializeComponent();
        }

        private void PPSRVehicleSearchEdit_Load(object sender, System.EventArgs e)
        {
            button_Accept.Text = "Accept(F10)";

            communicationBindingSource.DataSource = DataSet.Tables["Communication"];
            pPSRVehicleSearchBindingSource.DataSource = DataSet.Tables["PPSRVehicleSearch"];

            // Rows[0] requires a communication row. Oid zero or less titles the form "NEW";
            // otherwise the Oid is also shown in the status panel.
            CommunicationDR communicationDR = new CommunicationDR(DataSet.Tables["Communication"].Rows[0]);

            if (communicationDR.Oid <= 0)
            {
                this.Text = this.Text + " - NEW";


            }
            else
            {
                this.Text = this.Text + " - " + communicationDR.Description;

                this.SetStatusPanelOid(communicationDR.Oid.ToString());
            }
        }

        public override bool HandleAccept()
        {
            communicationBindingSource.EndEdit();
            // Both sources are committed before the handler runs, so each table holds the values
            // typed in its fields.
            pPSRVehicleSearchBindingSource.EndEdit();

            try {
                if (AcceptHandler != null) {
                    AcceptHandler(DataSet);
                }

                return true;
            } catch (System.Exception e) {
                // A failure in the handler is shown in the status strip, and HandleAccept returns
                // false.
                base.StatusStripText = e.Message;
            }

            return false;

        }

        public override bool HandleCancel()
        {
            if (CancelHandler != null)
            {
                CancelHandler(DataSet);
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each ScreenLayout.Field call returns the control it places, so its binding is added in
        /// the same statement. The three fields take tab indexes 1 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PPSRVehicleSearchEdit));
            this.communicationBindingSource = new BindingSource(this.components);
            this.pPSRVehicleSearchBindingSource = new BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPSRVehicleSearchBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(680, 509);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(580, 509);
            // 
            // communicationBindingSource
            // 
            this.communicationBindingSource.DataSource = typeof(CommunicationDR);
            // 
            // pPSRVehicleSearchBindingSource
            // 
            this.pPSRVehicleSearchBindingSource.DataSource = typeof(PPSRVehicleSearchDR);
            ScreenLayout.Field(this, new NameEdit(), "nameEdit_Description", "Description", 12, 12, 476, 1).DataBindings.Add(new Binding("Text", this.communicationBindingSource, "Description", true));
            ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_RegistrationPlate", "Registration Plate", 12, 52, 150, 2).DataBindings.Add(new Binding("Text", this.pPSRVehicleSearchBindingSource, "RegistrationPlate", true));
            ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_VIN", "VIN", 170, 52, 318, 3).DataBindings.Add(new Binding("Text", this.pPSRVehicleSearchBindingSource, "VIN", true));
            // 
            // PPSRVehicleSearchEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Name = "PPSRVehicleSearchEdit";
            this.Text = "PPSR Vehicle Search Edit";
            this.Load += new System.EventHandler(this.PPSRVehicleSearchEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.communicationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pPSRVehicleSearchBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
