using System.Net;
using System.Text.RegularExpressions;

namespace Melteria.UserManagement.Tests;

public class PerformingPhysicianTests(HostFactory host) : IClassFixture<HostFactory>
{
    const string Radiology = "00000000-0000-0000-0004-000000000001", Cardiology = "00000000-0000-0000-0004-000000000002";
    const string Echo = "00000000-0000-0000-0005-000000000003";

    async Task<(HttpClient, string)> CreateAsync(string name)
    {
        var client = await host.SignInAsync("clerk");
        var response = await HostFactory.PostFormAsync(client, "/PerformingPhysician/CreateEditModal", new()
        {
            ["PerformingPhysician.PerformingPhysicianName"] = name,
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].ContactInfoId"] = "Mobile",
            ["PerformingPhysician.PerformingPhysicianContactInfo[0].Value"] = "0100",
            ["PerformingPhysician.PerformingPhysicianContactInfo[1].Value"] = "",
            ["PerformingPhysician.PerformingPhysicianModalityGroups[0].ModalityGroupId"] = Cardiology,
            ["PerformingPhysician.ProcedureServiceIds"] = Echo,
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var list = await client.GetStringAsync("/PerformingPhysician/Index");
        return (client, Regex.Match(list, $"{name}</td>.*?Id=([-0-9a-f]+)", RegexOptions.Singleline).Groups[1].Value);
    }

    [Fact]
    public async Task Created_physician_is_listed_and_edited_with_its_stored_values()
    {
        var (client, id) = await CreateAsync("Dr. Hany");
        var url = $"/PerformingPhysician/CreateEditModal?Id={id}";

        var html = await client.GetStringAsync(url);
        Assert.Contains("value=\"Mobile\" selected=\"selected\"", html);
        Assert.Contains("[0].Value\" value=\"0100\"", html);
        Assert.DoesNotContain("ContactInfo[2]", html);
        Assert.Contains($"[{{\"modalityGroupId\":\"{Cardiology}\"}}]", html);
        Assert.Contains($"preselect('procedureServices', [\"{Echo}\"])", html);
        Assert.Contains($"\"{Cardiology}\":[\"{Echo}\"]", html);

        await HostFactory.PostFormAsync(client, url, new() { ["PerformingPhysician.PerformingPhysicianName"] = "Dr. Hany Adel" });
        html = await client.GetStringAsync(url);
        Assert.Contains("value=\"Dr. Hany Adel\"", html);
        Assert.DoesNotContain("0100", html);
        Assert.DoesNotContain(Echo + "\"])", html);
    }

    [Fact]
    public async Task Create_mode_modal_has_no_initial_data()
    {
        var html = await (await host.SignInAsync("clerk")).GetStringAsync("/PerformingPhysician/CreateEditModal");

        Assert.Contains("preselect('procedureServices', [])", html);
    }

    [Fact]
    public async Task Saved_restrictions_come_back_checked()
    {
        var (client, id) = await CreateAsync("Dr. Samir");
        var (_, unrestricted) = await CreateAsync("Dr. Laila");
        var url = "/PerformingPhysician/RestrictedModalityGroupsModal?Id=";

        await HostFactory.PostFormAsync(client, url + id, new() { ["ModalityGroupIds"] = Cardiology });

        var html = await client.GetStringAsync(url + id);
        Assert.Contains($"value=\"{Cardiology}\" checked", html);
        Assert.DoesNotContain($"value=\"{Radiology}\" checked", html);
        Assert.DoesNotContain("checked", await client.GetStringAsync(url + unrestricted));
    }
}
