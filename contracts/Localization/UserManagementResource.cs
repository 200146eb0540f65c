/*
 * Marker type whose name, without Resource, picks the folder of this module's texts in the
 * localizer factory.
 */
namespace Melteria.UserManagement.Localization;

public class UserManagementResource;
