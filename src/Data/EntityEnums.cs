namespace Veldazo
{
	/// <summary>
	/// The kind of a contact point, stored in ContactPoint.Type. The screens name one kind in
	/// several ways; each other name stands for the same stored value as its first name.
	/// </summary>
	public enum enumContactPointType
	{
		None = 0,
		Preferred = None,
		TransportPreferred = None,
		Address = 1,
		ActualAddress = Address,
		AddressPhysical = Address,
		Physical = Address,
		AddressesOnly = Address,
		Phone = 2,
		Telephone = Phone,
		PhoneAny = Phone,
		CTYPE_Other = Phone,
		Fax = 3,
		FaxAny = Fax,
		CTYPE_FaxOther = Fax,
		Email = 4,
		EmailAddress = Email,
		eEMail = Email,
		RemoteEmail = Email,
		CTYPE_HomeEmail = Email,
		DeliveryAddress = 5,
		Branch = 6,
		Business = 7,
		General = 8,
		Printer = 9,
		PdfDirectory = 10,
	}

	/// <summary>
	/// The contact point browse's type filter: a single type has the stored value of that type.
	/// </summary>
	public enum enumContactPointTypeSelection
	{
		All = -1,
		Address = enumContactPointType.Address,
		Phone = enumContactPointType.Phone,
		Fax = enumContactPointType.Fax,
		Email = enumContactPointType.Email,
		EmailOrFax = 100,
		Branch = enumContactPointType.Branch,
		EntityPersonalStaff = 101,
	}

	/// <summary>
	/// Display columns that screens add to a ContactPoint table beside its stored columns.
	/// </summary>
	public enum enumContactPointDR
	{
		SingleLineAddress,
		TypeDescription,
	}

	public enum enumEntityType
	{
		Individual = 0,
		Organisation = 1,
	}

	/// <summary>
	/// How a person stands to an entity (EntityXPerson.Type).
	/// </summary>
	public enum enumPersonType
	{
		ENTITY = 0,
		Individual = ENTITY,
		DIRECTOR = 1,
		TRUSTEE = 2,
		ALIAS = 3,
	}

	public enum enumGender
	{
		NOT_SPECIFIED = 0,
		NotSet = NOT_SPECIFIED,
		Male = 1,
		Female = 2,
	}

	public enum enumMaritalStatus
	{
		NOT_SPECIFIED = 0,
		Single = 1,
		Married = 2,
		Separated = 3,
		Divorced = 4,
		Widowed = 5,
	}

	public enum enumAddressStatus
	{
		NOT_SPECIFIED = 0,
		Owner = 1,
		Renting = 2,
		Boarding = 3,
		WithParents = 4,
	}

	/// <summary>
	/// The entity browse's credit rating filter: entities rated at or better than the choice
	/// (Entity.CreditRating holds 1 for A, 2 for B …).
	/// </summary>
	public enum enumCreditRatingSelection
	{
		NotSpecified = 0,
		A = 1,
		B = 2,
		C = 3,
		D = 4,
		E = 5,
	}

	/// <summary>
	/// How a communication goes out (Communication.TransportMethod); the other names of a method
	/// stand for the same stored value.
	/// </summary>
	public enum enumCommunicationTransportMethod
	{
		DoNotSend = 0,
		Email = 1,
		EmailSource = Email,
		Print = 2,
		Printed = Print,
		Printer = Print,
		Mail = 3,
		Phone = 4,
		InPerson = 5,
		Fax = 6,
		DirectToClientDatabase = 7,
	}

	public enum enumOwnedBy
	{
		Staff = 0,
	}

	public enum enumCollateralRegister
	{
		LAND_TRANSPORT = 1,
	}

	public enum enumCollateralType
	{
		VEHICLE = 1,
	}
}
