// Stand-in for the Masterdata module: lookups answered from masterdata.json, where the number n
// stands for the id 00000000-0000-0000-0000-{n:D12}.
using System.Text.Json;
using Melteria.Masterdata.CoveragePlan;
using Melteria.Masterdata.IdentityType;
using Melteria.Masterdata.LocalUser;
using Melteria.Masterdata.Modality;
using Melteria.Masterdata.ModalityGroup;
using Melteria.Masterdata.ModalityService;
using Melteria.Masterdata.Nationality;
using Melteria.Masterdata.Provider;
using Melteria.Masterdata.Service;
using Melteria.Masterdata.Title;

namespace Melteria.Masterdata;

public class MasterdataAppService : IIdentityTypeAppService, ITitleAppService, INationalityAppService,
    IModalityGroupLookupAppService, IServiceServiceAppService, IModalityAppService, IModalityServiceAppService,
    IProviderAppService, ICoveragePlanAppService, ILocalUserLookupAppService
{
    record Row(int Id, string Text, int GroupId, int ProviderId, List<int> ServiceIds,
        bool ReferringPhysicianProvider, bool ResponsibleSales);

    static Guid ToGuid(int id) => Guid.Parse($"00000000-0000-0000-0000-{id:D12}");

    static readonly Dictionary<string, List<Row>> Data = JsonSerializer.Deserialize<Dictionary<string, List<Row>>>(
        typeof(MasterdataAppService).Assembly.GetManifestResourceStream("Melteria.masterdata.json"));

    static Task<ResultDto<T>> Result<T>(T value) => Task.FromResult(new ResultDto<T> { Value = value });

    static Task<ResultDto<List<SelectTwoDto<Guid>>>> SelectTwo(string kind, Func<Row, bool> filter = null) =>
        Result(Data[kind].Where(filter ?? (_ => true)).Select(x => new SelectTwoDto<Guid>(ToGuid(x.Id)) { Text = x.Text }).ToList());

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetIdentityTypesSelectTwoListAsync() => SelectTwo("IdentityTypes");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetTitlesSelectTwoListAsync() => SelectTwo("Titles");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetNationalitiesSelectTwoListAsync() => SelectTwo("Nationalities");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetModalityGroupsSelectTwoListAsync() => SelectTwo("ModalityGroups");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetServicesSelectTwoListAsync() => SelectTwo("Services");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetProviderCoveragePlansSelectTwoListAsync(Guid providerId) =>
        SelectTwo("CoveragePlans", x => ToGuid(x.ProviderId) == providerId);

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetResponsibleSalesSelectTwoListAsync() =>
        SelectTwo("Users", x => x.ResponsibleSales);

    public async Task<SelectTwoDto<Guid>> GetReferringPhysicianProviderAsync() =>
        (await SelectTwo("Providers", x => x.ReferringPhysicianProvider)).Value.First();

    public Task<ResultDto<List<ModalityDto>>> GetListByModalityGroupAsync(List<Guid> modalityGroupIds) =>
        Result(Data["Modalities"].Where(x => modalityGroupIds.Contains(ToGuid(x.GroupId)))
            .Select(x => new ModalityDto { Id = ToGuid(x.Id), Group = new(ToGuid(x.GroupId)) }).ToList());

    public Task<ResultDto<List<Guid>>> GetModalityServicesIdsAsync(Guid modalityId) =>
        Result(Data["Modalities"].FirstOrDefault(x => ToGuid(x.Id) == modalityId)?.ServiceIds.Select(ToGuid).ToList());
}
