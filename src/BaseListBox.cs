/*
 * List box for progress logs: each line gets a date and time stamp, the newest line is selected
 * and the box repaints at once. A context menu copies every line to the clipboard or clears them
 * all, and a copy reports through the containing BaseForm when there is one.
 */
namespace Veldazo
{
    using System; 
    using System.Windows.Forms;
    using System.ComponentModel;
    /// <summary>
    /// Summary description for BaseListBox.
    /// </summary>
    public class BaseListBox : System.Windows.Forms.ListBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
 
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
            this.SuspendLayout();
            // 
            // BaseListBox
            // 
            this.Name = "BaseListBox";
            this.Size = new System.Drawing.Size(640, 569);
            this.ResumeLayout(false);

		}
		#endregion
		public BaseListBox()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //
            // Set default selection mode to one
            //
            this.SelectionMode = SelectionMode.One;
            //
            // Set default context menu
            //
            this.ContextMenu = new ContextMenu();
            this.ContextMenu.MenuItems.Clear();
            this.ContextMenu.MenuItems.Add("Copy",new EventHandler(Copy_Click));
            this.ContextMenu.MenuItems.Add("Delete", new EventHandler(Delete_Click));
		} // Constructor()
        /// <summary>
        /// This method would be used to drag out report leaving a vertical scroll bar to the bottom.
        /// </summary>
        /// <param name="progress"></param>
        public void DisplayProgressInListBox(string progress)
        {
            // Line format is the date as dd-MMM-yy, a tab, the short time in the current culture,
            // a tab, then the text.
            DateTime dt = DateTime.Now;
            string lineToAdd = dt.ToString("dd-MMM-yy") + "\t" + dt.ToShortTimeString() + "\t" + progress;
            this.Items.Add(lineToAdd);
            // Selecting the last item scrolls it into view, so the newest line stays visible.
            this.SelectedIndex = this.Items.Count - 1;
            // Update repaints now and DoEvents handles pending messages, so progress appears
            // during long work on the UI thread; other events, such as clicks, can run in between.
            this.Update();
            Application.DoEvents();
        } // DisplayProgressInListBox
        public string GetContents()
        {
            string output = "";
            // Each item is cast to string, so an item of another type throws; an empty list
            // returns an empty string.
            foreach (string item in this.Items)
            {
                output = HelperString.AddLine(output, item);
            } // foreach
            return output;
        } // GetContents()
        /// <summary>
        /// Handle user click context menu "Copy"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_Click(object sender, EventArgs e)
        {
            try
            {
                string contents = this.GetContents();
                // An empty list copies nothing and shows no message.
                if (!String.IsNullOrEmpty(contents))
                {
                    Clipboard.SetText(contents);
                    //
                    // find out if I am contained by a base form ? if so display some progress
                    //
                    Control control = this.FindForm();
                    // FindForm gives null when the box is on no form, and the cast gives null for
                    // a form that is not a BaseForm; in both cases no message is shown.
                    BaseForm baseForm = control as BaseForm;
                    if (baseForm != null)
                    {
                        baseForm.DisplayProgress("Contents of Progress List has been copied");
                    } // if
                } // if
            } // try
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            } // catch
        }
        /// <summary>
        /// Handle user click context menu "Delete"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears every line, not just the selected one.
                this.Items.Clear();
            } // try
            catch (Exception exception)
            {
                BaseForm.DisplayException(exception);
            } // catch
        }
        public void ClearContents()
        {
            this.Items.Clear();
        } // ClearContents()

    } // BaseListBox
}
