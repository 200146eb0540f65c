namespace Melteria.UserManagement;

// The kind of a contact entry; its name is its localization key.
public enum ContactInfoType
{
    Phone,
    Mobile,
    Email,
    Fax
}

public class ContactInfoDto
{
    public ContactInfoType ContactInfoId { get; set; }
    public string Value { get; set; }
}
