/*
 * Identifies the profile fields an employee can see or edit, and the editor kinds used to show
 * them. IMyProfileService.UpdateNotifications takes a value of this type.
 */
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
        ShiftChange,
        // The kinds of editor a profile row shows.
        ReadOnly,
        Text,
        Decimal,
        PositiveInteger,
        Integer,
        Number,
        Phone,
        Time12Hour,
        Time24Hour,
        MultiLine,
        Date,
        DateTime,
        Picker
    }
}
