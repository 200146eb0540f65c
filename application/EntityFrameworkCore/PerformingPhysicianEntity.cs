using Melteria.UserManagement.PerformingPhysician;

namespace Melteria.UserManagement.EntityFrameworkCore;

public class PerformingPhysicianEntity : PerformingPhysicianDto
{
    /// <summary>
    /// Given at creation; referring physicians are assigned to a performing physician by it.
    /// </summary>
    public Guid UserId { get; set; }

    public List<Guid> RestrictedModalityGroupIds { get; set; } = new();
}
