/*
 * Checks the patient modal. A phone number in the query fills the first contact, and create mode
 * selects no option. After saving, editing shows the three chosen lookup ids selected and the
 * stored contact.
 */
namespace Melteria.UserManagement.Tests;

public class PatientTests(HostFactory host) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Created_patient_is_listed_and_its_edit_modal_preselects_the_stored_values()
    {
        string[] ids = ["00000000-0000-0000-0000-000000000102", "00000000-0000-0000-0000-000000000202", "00000000-0000-0000-0000-000000000302"];
        var client = await host.SignInAsync("clerk");
        var create = await client.GetStringAsync("/Patient/CreateEditModal?PhoneNumber=5551234");
        Assert.Contains("[0].Value\" value=\"5551234\"", create);
        Assert.DoesNotContain("selected=\"selected\" value", create);

        await client.PostFormAsync("/Patient/CreateEditModal", new()
        {
            ["Patient.PatientName"] = "Salma Nabil",
            ["Patient.IdentityTypeId"] = ids[0],
            ["Patient.TitleId"] = ids[1],
            ["Patient.NationalityId"] = ids[2],
            ["Patient.PatientContactInfoDto[0].Value"] = "0122",
        });

        // The id is read from the list page because the posted form does not report it.
        var html = await client.GetStringAsync("/Patient/CreateEditModal?Id=" + await client.IdAsync("/Patient/Index", "Salma Nabil"));
        Assert.All(ids, id => Assert.Contains($"selected=\"selected\" value=\"{id}\"", html));
        Assert.Contains("[0].Value\" value=\"0122\"", html);
    }
}
