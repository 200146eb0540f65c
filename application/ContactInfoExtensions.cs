namespace Melteria.UserManagement;

public static class ContactInfoExtensions
{
    // Contact rows with an empty value are not stored.
    public static List<T> WithValue<T>(this List<T> contactInfo) where T : ContactInfoDto =>
        contactInfo.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToList();
}
