using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A standard letter: its documents (one per company) are filled in for an entity to make a communication.
	/// </summary>
	public class LetterMasterDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(LetterMasterDR));

		public LetterMasterDR(DataRow row) : base(row)
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public int CommunicationType { get { return this.GetInt("CommunicationType"); } set { this.SetValue("CommunicationType", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
	}
}
