using System.Net;
using System.Text.RegularExpressions;

namespace Melteria.UserManagement.Tests;

public class PerformingPhysicianTests(HostFactory host) : IClassFixture<HostFactory>
{
    const string Radiology = "00000000-0000-0000-0004-000000000001", Cardiology = "00000000-0000-0000-0004-000000000002";
    const string ChestXray = "00000000-0000-0000-0005-000000000001", Echo = "00000000-0000-0000-0005-000000000003";

    async Task<(HttpClient, string)> CreateAsync(string name)
    {
        var client = await host.SignInAsync("clerk");
        var response = await HostFactory.PostFormAsync(client, "/PerformingPhysician/CreateEditModal", new()
        {
            ["PerformingPhysician.PerformingPhysicianName"] = name,
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].ContactInfoId"] = "Mobile",
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].Value"] = "0100",
            ["PerformingPhysician.PerformingPhysicianContactInfo[1].Value"] = "",
            ["PerformingPhysician.PerformingPhysicianModalityGroups[0].ModalityGroupId"] = Radiology,
            ["PerformingPhysician.PerformingPhysicianServices[0].ServiceId"] = ChestXray,
            ["PerformingPhysician.ProcedureModalityGroupIds"] = Cardiology,
            ["PerformingPhysician.ProcedureServiceIds"] = Echo,
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var list = await client.GetStringAsync("/PerformingPhysician/Index");
        return (client, Regex.Match(list, $"{name}</td>.*?Id=([-0-9a-f]+)", RegexOptions.Singleline).Groups[1].Value);
    }

    [Fact]
    public async Task Created_physician_is_listed_and_its_edit_modal_holds_the_stored_values()
    {
        var (client, id) = await CreateAsync("Dr. Hany");

        var html = await client.GetStringAsync($"/PerformingPhysician/CreateEditModal?Id={id}");

        Assert.Contains("value=\"Dr. Hany\"", html);
        Assert.Contains("<option value=\"Mobile\" selected=\"selected\">", html);
        Assert.Contains("ContactInfo[0].Value\" value=\"0100\"", html);
        Assert.DoesNotContain("ContactInfo[2]", html);
        Assert.Contains($"[{{\"modalityGroupId\":\"{Radiology}\"}}]", html);
        Assert.Contains($"[{{\"serviceId\":\"{ChestXray}\"}}]", html);
        Assert.Contains($"preselect('procedureModalityGroups', [\"{Cardiology}\"])", html);
        Assert.Contains($"preselect('procedureServices', [\"{Echo}\"])", html);
        Assert.Contains($"\"{Cardiology}\":[\"{Echo}\"]", html);
    }

    [Fact]
    public async Task Update_replaces_the_stored_values()
    {
        var (client, id) = await CreateAsync("Dr. Mona");

        await HostFactory.PostFormAsync(client, $"/PerformingPhysician/CreateEditModal?Id={id}", new()
        {
            ["PerformingPhysician.PerformingPhysicianName"] = "Dr. Mona Adel",
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].ContactInfoId"] = "Email",
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].Value"] = "mona@clinic.test",
        });

        var html = await client.GetStringAsync($"/PerformingPhysician/CreateEditModal?Id={id}");
        Assert.Contains("value=\"Dr. Mona Adel\"", html);
        Assert.Contains("value=\"mona@clinic.test\"", html);
        Assert.DoesNotContain("0100", html);
        Assert.DoesNotContain("modalityGroupId\":", html);
        Assert.DoesNotContain($"[\"{Echo}\"])", html);
    }

    [Fact]
    public async Task Create_mode_modal_has_no_initial_data()
    {
        var client = await host.SignInAsync("clerk");

        var html = await client.GetStringAsync("/PerformingPhysician/CreateEditModal");

        Assert.Contains("preselect('procedureModalityGroups', [])", html);
        Assert.DoesNotContain("selected=\"selected\">Radiology", html);
    }

    [Fact]
    public async Task Saved_restrictions_come_back_checked()
    {
        var (client, id) = await CreateAsync("Dr. Samir");
        var (_, unrestricted) = await CreateAsync("Dr. Laila");

        var response = await HostFactory.PostFormAsync(client, $"/PerformingPhysician/RestrictedModalityGroupsModal?Id={id}",
            new() { ["ModalityGroupIds"] = Cardiology });

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var html = await client.GetStringAsync($"/PerformingPhysician/RestrictedModalityGroupsModal?Id={id}");
        Assert.Contains("Dr. Samir", html);
        Assert.Contains($"value=\"{Cardiology}\" checked=\"checked\"", html);
        Assert.DoesNotContain($"value=\"{Radiology}\" checked", html);
        Assert.DoesNotContain("checked", await client.GetStringAsync($"/PerformingPhysician/RestrictedModalityGroupsModal?Id={unrestricted}"));
    }
}
