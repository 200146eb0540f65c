namespace Melteria.UserManagement.Patient;

public interface IPatientAppService
{
    Task<CreateUpdatePatientDto> GetForUpdateAsync(Guid id);
}
