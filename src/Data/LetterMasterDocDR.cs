/*
 * Wraps a letter master document row, giving typed access to its LetterMaster and Company numbers
 * and its file path, each read and written by column name through the base helpers.
 */
using System.Data;

namespace Veldazo
{
	public class LetterMasterDocDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LetterMasterDocDR));

		public LetterMasterDocDR(DataRow row) : base(row)
		{
		}

		public int LetterMaster { get { return this.GetInt("LetterMaster"); } set { this.SetValue("LetterMaster", value); } }
		public int Company { get { return this.GetInt("Company"); } set { this.SetValue("Company", value); } }
		public string PathAndFilename { get { return this.GetString("PathAndFilename"); } set { this.SetValue("PathAndFilename", value); } }
	}
}
