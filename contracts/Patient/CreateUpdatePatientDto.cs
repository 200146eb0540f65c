/*
 * Holds the patient's editable fields, which are stored as columns because PatientDto, adding only
 * the Id key, is itself the stored entity. The contact list starts empty and is kept as JSON.
 */
namespace Melteria.UserManagement.Patient;

public class CreateUpdatePatientDto
{
    public string PatientName { get; set; }
    public Guid? IdentityTypeId { get; set; }
    public string IdentityNumber { get; set; }
    public Guid? TitleId { get; set; }
    public Guid? NationalityId { get; set; }
    public List<PatientContactInfoDto> PatientContactInfoDto { get; set; } = new();
}

public class PatientContactInfoDto : ContactInfoDto;

public class PatientDto : CreateUpdatePatientDto
{
    public Guid Id { get; set; }
}
