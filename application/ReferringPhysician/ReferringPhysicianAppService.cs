/*
 * Serves referring physicians: reads, a list filtered by id, create and update through SaveAsync,
 * a spreadsheet upload that creates or updates by code, and a merge. Each path saves at once, and
 * new records always come from Add, which gives them a fresh id.
 */
using Melteria.UserManagement.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using MiniExcelLibs;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Volo.Abp.DependencyInjection;

namespace Melteria.UserManagement.ReferringPhysician;

public class ReferringPhysicianAppService(UserManagementDbContext db) : IReferringPhysicianAppService, ITransientDependency
{
    public async Task<ReferringPhysicianDto> GetAsync(Guid id) => await db.ReferringPhysicians.FindAsync(id);

    public async Task<PagedResultDto<ReferringPhysicianDto>> GetListAsync(GetReferringPhysicianListDto input) => new()
    {
        Items = await db.ReferringPhysicians.Where(x => input.Ids == null || input.Ids.Contains(x.Id)).OrderBy(x => x.ReferringPhysicianName).ToListAsync()
    };

    public Task CreateAsync(ReferringPhysicianDto input) => SaveAsync(Add(), input);

    public async Task UpdateAsync(Guid id, ReferringPhysicianDto input) => await SaveAsync(await db.ReferringPhysicians.FindAsync(id), input);

    public async Task UploadAsync(IRemoteStreamContent content)
    {
        foreach (IDictionary<string, object> row in MiniExcel.Query(content.GetStream(), true))
        {
            string Cell(string column) => row.TryGetValue(column, out var value) ? value?.ToString() : null;
            // Rows whose cells are all empty or blank are skipped, so a spacer row creates
            // nothing.
            if (row.Values.All(x => string.IsNullOrWhiteSpace(x?.ToString())))
                continue;
            // A known code updates that physician; other rows create one. The contact columns are
            // named after the contact kinds.
            var code = Cell("Code");
            // A row without a Code never matches and so always creates a record.
            var physician = await db.ReferringPhysicians.FirstOrDefaultAsync(x => code != null && x.Code == code) ?? Add();
            physician.Code = code;
            // Name and Speciality are overwritten from the row even on update, so a missing column
            // clears them. The coverage plan, sales and assigned user are left untouched.
            physician.ReferringPhysicianName = Cell("Name");
            physician.Speciality = Cell("Speciality");
            physician.ReferringPhysicianContactInfo = Enum.GetValues<ContactInfoType>()
                .Select(x => new ReferringPhysicianContactInfoDto { ContactInfoId = x, Value = Cell(x.ToString()) }).ToList().WithValue();
            // Saving each row before reading the next lets a later row with the same code update
            // the earlier one. It also keeps rows already saved if a later one fails.
            await db.SaveChangesAsync();
        }
    }

    public async Task MergeAsync(Guid keepId, List<Guid> ids)
    {
        var physicians = await db.ReferringPhysicians.Where(x => ids.Contains(x.Id) || x.Id == keepId).ToListAsync();
        var kept = physicians.Single(x => x.Id == keepId);
        // The x != kept key sorts the kept record first, since false orders before true, and
        // DistinctBy keeps the first entry of each type and value. For example, kept Phone 0111
        // plus another record's Phone 0111 and Email gives Phone 0111, then the Email.
        kept.ReferringPhysicianContactInfo = physicians.OrderBy(x => x != kept).SelectMany(x => x.ReferringPhysicianContactInfo)
            .DistinctBy(x => (x.ContactInfoId, x.Value)).ToList();
        // Only contacts carry over; the other fields of the removed records are lost.
        db.RemoveRange(physicians.Where(x => x != kept));
        await db.SaveChangesAsync();
    }

    ReferringPhysicianDto Add() => db.Add(new ReferringPhysicianDto { Id = Guid.NewGuid() }).Entity;

    async Task SaveAsync(ReferringPhysicianDto physician, ReferringPhysicianDto input)
    {
        input.Id = physician.Id;
        input.ReferringPhysicianContactInfo = input.ReferringPhysicianContactInfo.WithValue();
        db.Entry(physician).CurrentValues.SetValues(input);
        await db.SaveChangesAsync();
    }
}
