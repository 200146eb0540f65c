/*
 * Describes a referring physician, stored as it is: the contact list, coverage plan and
 * responsible sales become JSON columns, and the last two start as null, unlike the list.
 * GetReferringPhysicianListDto filters by Ids, where null means no filter.
 */
using Volo.Abp.Application.Dtos;

namespace Melteria.UserManagement.ReferringPhysician;

public class ReferringPhysicianDto : EntityDto<Guid>
{
    public string ReferringPhysicianName { get; set; }
    public string Code { get; set; }
    public string Speciality { get; set; }
    public List<ReferringPhysicianContactInfoDto> ReferringPhysicianContactInfo { get; set; } = new();
    public ReferringPhysicianCoveragePlanDto CoveragePlan { get; set; }
    public ReferringPhysicianResponsibleSalesDto ResponsibleSales { get; set; }

    public Guid? AssignedUserId { get; set; }
}

public class ReferringPhysicianContactInfoDto : ContactInfoDto;

public class ReferringPhysicianCoveragePlanDto
{
    public Guid? CoveragePlanId { get; set; }
}

public class ReferringPhysicianResponsibleSalesDto
{
    public Guid? UserId { get; set; }
}

public class GetReferringPhysicianListDto
{
    public List<Guid> Ids { get; set; }
}
