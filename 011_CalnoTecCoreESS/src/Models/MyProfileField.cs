namespace CalnoTec.Core.ESS.Models
{
    public enum MyProfileField
    {
		None,
		Address,
		AddressLine2,
		City,
		PostalCode,
		HomePhone,
		WorkPhone,
		CellPhone,
		Email,
		EmergencyContactName,
		EmergencyContactPhoneNumber,
		EmergencyContactRelationship,
        ShiftPickup,
        ShiftChange
    }
}
