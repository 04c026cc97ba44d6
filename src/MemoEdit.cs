using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for MemoEdit.
	/// </summary>
	public class MemoEdit : GeneralTextEdit, ILLHelp, ILLUIControl
	{
		public MemoEdit()
		{
			Multiline = true;
			AcceptsReturn = true;
		}

		protected override void OnEnter(EventArgs e)
		{
			// The base call runs first so that the selection made here is not overwritten.
			base.OnEnter (e);		// have to do this to set highlight behaviour
			Select( 0,0); // MS hate controls to highlight with Focus - overriding their cumbersome behaviour
			// Marks the first click as already handled so it does not select the whole memo.
			firstMouseUpReceived = true;
		}

		#region ILLUIControl Members

		bool ILLUIControl.TabStop
		{
			get
			{
				return this.TabStop;
			}
			set
			{
				this.TabStop = value;
			}
		}

		#endregion
	}
}
