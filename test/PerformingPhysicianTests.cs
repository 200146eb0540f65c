/*
 * Takes one performing physician through create, edit, update and restriction, checking each time
 * that the modal shows what was stored. Create mode must preselect no procedure services.
 */
namespace Melteria.UserManagement.Tests;

public class PerformingPhysicianTests(HostFactory host) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Created_physician_is_listed_edited_and_restricted_with_its_stored_values()
    {
        const string Radiology = "00000000-0000-0000-0000-000000000401", Cardiology = "00000000-0000-0000-0000-000000000402";
        const string Echo = "00000000-0000-0000-0000-000000000503";
        var client = await host.SignInAsync("clerk");
        Assert.Contains("preselect('procedureServices', [])", await client.GetStringAsync("/PerformingPhysician/CreateEditModal"));
        await client.PostFormAsync("/PerformingPhysician/CreateEditModal", new()
        {
            ["PerformingPhysician.PerformingPhysicianName"] = "Dr. Hany",
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].Value"] = "0100",
            ["PerformingPhysician.PerformingPhysicianContactInfo[1].Value"] = "",
            ["PerformingPhysician.PerformingPhysicianModalityGroups[0].ModalityGroupId"] = Cardiology,
            ["PerformingPhysician.ProcedureServiceIds"] = Echo,
        });
        var id = await client.IdAsync("/PerformingPhysician/Index", "Dr. Hany");
        var url = "/PerformingPhysician/CreateEditModal?Id=" + id;

        // The edit modal must show the stored contact and no third contact row. It must also show
        // the group list as JSON, Echo preselected, and a map from the Cardiology id to a list
        // holding Echo.
        var html = await client.GetStringAsync(url);
        Assert.Contains("[0].Value\" value=\"0100\"", html);
        Assert.DoesNotContain("ContactInfo[2]", html);
        Assert.Contains($"[{{\"modalityGroupId\":\"{Cardiology}\"}}]", html);
        Assert.Contains($"preselect('procedureServices', [\"{Echo}\"])", html);
        Assert.Contains($"\"{Cardiology}\":[\"{Echo}\"]", html);

        // Only the name is posted; the later check that 0100 is gone shows that fields left out of
        // an update are cleared, not kept.
        await client.PostFormAsync(url, new() { ["PerformingPhysician.PerformingPhysicianName"] = "Dr. Hany Adel" });
        html = await client.GetStringAsync(url);
        Assert.Contains("value=\"Dr. Hany Adel\"", html);
        Assert.DoesNotContain("0100", html);

        url = "/PerformingPhysician/RestrictedModalityGroupsModal?Id=" + id;
        // Posting only Cardiology must leave Radiology unchecked, as the whole list is replaced.
        await client.PostFormAsync(url, new() { ["ModalityGroupIds"] = Cardiology });
        html = await client.GetStringAsync(url);
        Assert.Contains($"value=\"{Cardiology}\" checked", html);
        Assert.DoesNotContain($"value=\"{Radiology}\" checked", html);
    }
}
