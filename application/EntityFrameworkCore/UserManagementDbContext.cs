/*
 * Maps the three kinds of records to one EF Core context, using the DTO types themselves as
 * entities with Id as the key by convention. Performing physicians use the subclass below, so two
 * extra fields are stored without being part of the DTO.
 */
using System.Text.Json;
using Melteria.UserManagement.Patient;
using Melteria.UserManagement.PerformingPhysician;
using Melteria.UserManagement.ReferringPhysician;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Melteria.UserManagement.EntityFrameworkCore;

public class UserManagementDbContext(DbContextOptions<UserManagementDbContext> options) : DbContext(options)
{
    public DbSet<PerformingPhysicianEntity> PerformingPhysicians => Set<PerformingPhysicianEntity>();
    public DbSet<ReferringPhysicianDto> ReferringPhysicians => Set<ReferringPhysicianDto>();
    public DbSet<PatientDto> Patients => Set<PatientDto>();

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Lists and nested objects are stored as JSON in their owner's row.
        var performingPhysician = builder.Entity<PerformingPhysicianEntity>();
        Json(performingPhysician.Property(x => x.PerformingPhysicianContactInfo));
        Json(performingPhysician.Property(x => x.PerformingPhysicianModalityGroups));
        Json(performingPhysician.Property(x => x.PerformingPhysicianServices));
        var referringPhysician = builder.Entity<ReferringPhysicianDto>();
        Json(referringPhysician.Property(x => x.ReferringPhysicianContactInfo));
        Json(referringPhysician.Property(x => x.CoveragePlan));
        Json(referringPhysician.Property(x => x.ResponsibleSales));
        Json(builder.Entity<PatientDto>().Property(x => x.PatientContactInfoDto));
    }

    /// <summary>
    /// The options are passed as an explicit null because these lambdas become expression trees,
    /// which cannot leave an optional argument out, and the cast picks the overload. EF Core does
    /// not pass nulls to a converter, so a null CoveragePlan stays a null column.
    /// </summary>
    static void Json<T>(PropertyBuilder<T> property) => property.HasConversion(
        value => JsonSerializer.Serialize(value, (JsonSerializerOptions)null),
        json => JsonSerializer.Deserialize<T>(json, (JsonSerializerOptions)null));
}

// A performing physician with its user id, given at creation, and its restrictions.
public class PerformingPhysicianEntity : PerformingPhysicianDto
{
    public Guid UserId { get; set; }
    /// <summary>
    /// Neither this list nor UserId is on the DTO, so the SetValues copies in the service leave
    /// both alone. The list changes only through UpdateRestrictedModalityGroupsAsync, which
    /// replaces it whole.
    /// </summary>
    public List<Guid> RestrictedModalityGroupIds { get; set; } = new();
}
