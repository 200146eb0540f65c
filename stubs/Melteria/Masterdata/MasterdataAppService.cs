// Stand-in for the Masterdata module: the lookups this module calls, answered from masterdata.json
// and filtered by their arguments.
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
    record Row(Guid Id, string Text, Guid GroupId, Guid ProviderId, List<Guid> ServiceIds,
        bool ReferringPhysicianProvider, bool ResponsibleSales);

    static readonly Dictionary<string, List<Row>> Data = JsonSerializer.Deserialize<Dictionary<string, List<Row>>>(
        typeof(MasterdataAppService).Assembly.GetManifestResourceStream("Melteria.masterdata.json"));

    static Task<ResultDto<T>> Result<T>(T value) => Task.FromResult(new ResultDto<T> { Value = value });

    static Task<ResultDto<List<SelectTwoDto<Guid>>>> SelectTwo(string kind, Func<Row, bool> filter = null) =>
        Result(Data[kind].Where(filter ?? (_ => true)).Select(x => new SelectTwoDto<Guid>(x.Id) { Text = x.Text }).ToList());

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetIdentityTypesSelectTwoListAsync() => SelectTwo("IdentityTypes");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetTitlesSelectTwoListAsync() => SelectTwo("Titles");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetNationalitiesSelectTwoListAsync() => SelectTwo("Nationalities");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetModalityGroupsSelectTwoListAsync() => SelectTwo("ModalityGroups");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetServicesSelectTwoListAsync() => SelectTwo("Services");

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetProviderCoveragePlansSelectTwoListAsync(Guid providerId) =>
        SelectTwo("CoveragePlans", x => x.ProviderId == providerId);

    public Task<ResultDto<List<SelectTwoDto<Guid>>>> GetResponsibleSalesSelectTwoListAsync() =>
        SelectTwo("Users", x => x.ResponsibleSales);

    public async Task<SelectTwoDto<Guid>> GetReferringPhysicianProviderAsync() =>
        (await SelectTwo("Providers", x => x.ReferringPhysicianProvider)).Value.First();

    public Task<ResultDto<List<ModalityDto>>> GetListByModalityGroupAsync(List<Guid> modalityGroupIds) =>
        Result(Data["Modalities"].Where(x => modalityGroupIds.Contains(x.GroupId))
            .Select(x => new ModalityDto { Id = x.Id, Group = new ModalityGroupDto { Id = x.GroupId } }).ToList());

    public Task<ResultDto<List<Guid>>> GetModalityServicesIdsAsync(Guid modalityId) =>
        Result(Data["Modalities"].FirstOrDefault(x => x.Id == modalityId)?.ServiceIds);
}
