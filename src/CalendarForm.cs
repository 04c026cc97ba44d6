/*
 * Shows a grid of three by three months with weeks starting on Monday, and the accept button
 * hidden. Both accept and cancel return true, so neither handler blocks the form or records
 * anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class CalendarForm : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private MonthCalendar monthCalendar1;

        public CalendarForm()
        {            
            InitializeComponent();  
        }

        private void CalendarForm_Load(object sender, EventArgs e)
        {
            MoveCancelAndAcceptButton();
        }

        public override bool HandleCancel()
        {
            return true;
        }

        public override bool HandleAccept()
        {
            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(564, 454);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(464, 454);
            this.button_Accept.Text = "Save (F10) Invisible";
            this.button_Accept.Visible = false;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar1.CalendarDimensions = new System.Drawing.Size(3, 3);
            this.monthCalendar1.FirstDayOfWeek = System.Windows.Forms.Day.Monday;
            this.monthCalendar1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 103;
            // 
            // CalendarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 488);
            this.Controls.Add(this.monthCalendar1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "CalendarForm";
            this.Text = "Calendar Form";
            this.Load += new System.EventHandler(this.CalendarForm_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.monthCalendar1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
