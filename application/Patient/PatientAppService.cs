/*
 * Reads, lists by name, creates and updates patients through the context. CreateAsync adds a
 * record with a new id and UpdateAsync loads one, and both pass it to SaveAsync, which copies the
 * input onto it and saves.
 */
using Melteria.UserManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Melteria.UserManagement.Patient;

public class PatientAppService(UserManagementDbContext db) : IPatientAppService, ITransientDependency
{
    public async Task<CreateUpdatePatientDto> GetForUpdateAsync(Guid id) => await db.Patients.FindAsync(id);

    public Task<List<PatientDto>> GetListAsync() => db.Patients.OrderBy(x => x.PatientName).ToListAsync();

    public Task CreateAsync(CreateUpdatePatientDto input) => SaveAsync(db.Add(new PatientDto { Id = Guid.NewGuid() }).Entity, input);

    public async Task UpdateAsync(Guid id, CreateUpdatePatientDto input) => await SaveAsync(await db.Patients.FindAsync(id), input);

    async Task SaveAsync(PatientDto patient, CreateUpdatePatientDto input)
    {
        input.PatientContactInfoDto = input.PatientContactInfoDto.WithValue();
        // SetValues copies properties by name, and the input type has no Id, so the new or loaded
        // record keeps its own. An unknown id arrives here as null, and Entry throws on it.
        db.Entry(patient).CurrentValues.SetValues(input);
        await db.SaveChangesAsync();
    }
}
