using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Melteria.UserManagement.EntityFrameworkCore;

public class UserManagementDbContext(DbContextOptions<UserManagementDbContext> options) : DbContext(options)
{
    public DbSet<PerformingPhysicianEntity> PerformingPhysicians => Set<PerformingPhysicianEntity>();

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // Lists and nested objects are stored as JSON in their owner's row.
        var performingPhysician = builder.Entity<PerformingPhysicianEntity>();
        Json(performingPhysician.Property(x => x.PerformingPhysicianContactInfo));
        Json(performingPhysician.Property(x => x.PerformingPhysicianModalityGroups));
        Json(performingPhysician.Property(x => x.PerformingPhysicianServices));
    }

    static void Json<T>(PropertyBuilder<T> property) => property.HasConversion(
        value => JsonSerializer.Serialize(value, (JsonSerializerOptions)null),
        json => JsonSerializer.Deserialize<T>(json, (JsonSerializerOptions)null));
}
