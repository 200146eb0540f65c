/*
 * Describes a performing physician as clients see and send it, stored through the
 * PerformingPhysicianEntity subclass with the contact, modality-group and service lists as JSON.
 * Every list starts empty, so a DTO built without them has empty lists rather than null.
 * RestrictedModalityGroupsDto carries just the group ids that UpdateRestrictedModalityGroupsAsync
 * writes.
 */
using Volo.Abp.Application.Dtos;

namespace Melteria.UserManagement.PerformingPhysician;

public class PerformingPhysicianDto : EntityDto<Guid>
{
    public string PerformingPhysicianName { get; set; }
    public List<PerformingPhysicianContactInfoDto> PerformingPhysicianContactInfo { get; set; } = new();
    public List<PerformingPhysicianModalityGroupDto> PerformingPhysicianModalityGroups { get; set; } = new();
    public List<PerformingPhysicianServiceDto> PerformingPhysicianServices { get; set; } = new();
    public List<Guid> ProcedureModalityGroupIds { get; set; } = new();
    public List<Guid> ProcedureServiceIds { get; set; } = new();
}

public class PerformingPhysicianContactInfoDto : ContactInfoDto;

public class PerformingPhysicianModalityGroupDto
{
    public Guid ModalityGroupId { get; set; }
}

public class PerformingPhysicianServiceDto
{
    public Guid ServiceId { get; set; }
}

public class RestrictedModalityGroupsDto
{
    public List<Guid> ModalityGroupIds { get; set; } = new();
}
