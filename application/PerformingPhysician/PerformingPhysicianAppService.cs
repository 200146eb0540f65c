/*
 * Serves performing physicians from the context. Create and update both end in SaveAsync, which
 * copies a DTO onto a tracked entity and saves, while the user id and the restricted groups, held
 * only by the entity, have their own methods.
 */
using Melteria.Masterdata.PagedResultToSelectTwo;
using Melteria.UserManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;

namespace Melteria.UserManagement.PerformingPhysician;

public class PerformingPhysicianAppService(UserManagementDbContext db) : IPerformingPhysicianAppService, ITransientDependency
{
    public async Task<PerformingPhysicianDto> GetAsync(Guid id) => await db.PerformingPhysicians.FindAsync(id);

    public Task<List<PerformingPhysicianDto>> GetListAsync() =>
        db.PerformingPhysicians.OrderBy(x => x.PerformingPhysicianName).ToListAsync<PerformingPhysicianDto>();

    public async Task<RestrictedModalityGroupsDto> GetRestrictedModalityGroupsAsync(Guid id) =>
        new() { ModalityGroupIds = (await db.PerformingPhysicians.FindAsync(id)).RestrictedModalityGroupIds };

    public Task<List<SelectTwoDto<Guid>>> GetSelectTwoListUserIdsAsync() =>
        db.PerformingPhysicians.Select(x => new SelectTwoDto<Guid>(x.UserId) { Text = x.PerformingPhysicianName }).ToListAsync();

    public Task CreateAsync(PerformingPhysicianDto input) =>
        SaveAsync(db.Add(new PerformingPhysicianEntity { Id = Guid.NewGuid(), UserId = Guid.NewGuid() }).Entity, input);

    public async Task UpdateAsync(Guid id, PerformingPhysicianDto input) =>
        await SaveAsync(await db.PerformingPhysicians.FindAsync(id), input);

    public async Task UpdateRestrictedModalityGroupsAsync(Guid id, RestrictedModalityGroupsDto input)
    {
        (await db.PerformingPhysicians.FindAsync(id)).RestrictedModalityGroupIds = input.ModalityGroupIds;
        await db.SaveChangesAsync();
    }

    async Task SaveAsync(PerformingPhysicianEntity entity, PerformingPhysicianDto input)
    {
        // SetValues copies the key too, and a tracked entity's key cannot change, so the input's
        // Id is overwritten first. A client-sent Id therefore has no effect.
        input.Id = entity.Id;
        input.PerformingPhysicianContactInfo = input.PerformingPhysicianContactInfo.WithValue();
        db.Entry(entity).CurrentValues.SetValues(input);
        await db.SaveChangesAsync();
    }
}
