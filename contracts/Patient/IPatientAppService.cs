/*
 * Patient operations; creation takes no id because the service assigns a new one.
 */
namespace Melteria.UserManagement.Patient;

public interface IPatientAppService
{
    Task<CreateUpdatePatientDto> GetForUpdateAsync(Guid id);

    Task<List<PatientDto>> GetListAsync();

    Task CreateAsync(CreateUpdatePatientDto input);

    Task UpdateAsync(Guid id, CreateUpdatePatientDto input);
}
