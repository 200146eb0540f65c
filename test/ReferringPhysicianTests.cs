/*
 * Drives referring physicians through the web pages: upload by code and its permission,
 * preselected choices in the modal, and merging records into one. Sheets are built in memory from
 * anonymous objects, whose property names become the column headers the upload reads.
 */
using System.Text.RegularExpressions;
using MiniExcelLibs;

namespace Melteria.UserManagement.Tests;

public class ReferringPhysicianTests(HostFactory host) : IClassFixture<HostFactory>
{
    const string List = "/ReferringPhysician/Index", Modal = "/ReferringPhysician/CreateEditModal";

    // Posts the rows as a sheet (none: no file); gives the address that answered.
    static async Task<Uri> UploadAsync(HttpClient client, params object[] rows)
    {
        var sheet = new MemoryStream();
        sheet.SaveAs(rows);
        var form = new MultipartFormDataContent { { new StringContent(await client.TokenAsync(Modal)), "__RequestVerificationToken" } };
        // With no rows, no file part is sent, so the server sees a form without a file.
        if (rows.Length > 0)
            form.Add(new ByteArrayContent(sheet.ToArray()), "FormFile", "physicians.xlsx");
        // Redirects are followed, so a refused upload reports the access-denied page.
        return (await client.PostAsync("/ReferringPhysician/Upload/Index", form)).RequestMessage.RequestUri;
    }

    [Fact]
    public async Task Upload_creates_then_updates_by_code_and_needs_the_permission()
    {
        var admin = await host.SignInAsync("admin");
        // The middle row is blank and must create nothing, and the second upload reuses code R1
        // and must rename that record.
        await UploadAsync(admin, new { Code = "R1", Name = "Dr. One" }, new { Code = "", Name = "" }, new { Code = "R2", Name = "Dr. Two" });
        await UploadAsync(admin, new { Code = "R1", Name = "Dr. Uno" });
        var list = await admin.GetStringAsync(List);
        Assert.Matches("<td>R1</td>\\s*<td>Dr. Uno<", list);
        Assert.DoesNotContain("Dr. One", list);
        Assert.DoesNotMatch("<td></td>\\s*<td></td>", list);

        // Posting without a file must leave the list exactly as it was.
        await UploadAsync(admin);
        Assert.Equal(list, await admin.GetStringAsync(List));
        // The clerk account is expected to lack the upload permission and to end on the
        // access-denied page.
        Assert.Equal("/Account/AccessDenied", (await UploadAsync(await host.SignInAsync("clerk"), new { Code = "R3" })).AbsolutePath);
    }

    [Fact]
    public async Task Edit_modal_preselects_the_stored_choices_and_create_mode_selects_none()
    {
        var client = await host.SignInAsync("clerk");
        await client.PostFormAsync("/PerformingPhysician/CreateEditModal", new() { ["PerformingPhysician.PerformingPhysicianName"] = "Dr. Performer" });
        var create = await client.GetStringAsync(Modal);
        // The first two ids are lookup choices. The third is read from the create modal's option
        // labelled Dr. Performer, so it is whatever value that list gives the physician just
        // created.
        string[] ids = ["00000000-0000-0000-0000-000000000802", "00000000-0000-0000-0000-000000000901",
            Regex.Match(create, "([-0-9a-f]+)\">Dr. Performer<").Groups[1].Value];

        await client.PostFormAsync(Modal, new()
        {
            ["ReferringPhysician.ReferringPhysicianName"] = "Dr. Modal",
            ["ReferringPhysician.CoveragePlan.CoveragePlanId"] = ids[0],
            ["ReferringPhysician.ResponsibleSales.UserId"] = ids[1],
            ["ReferringPhysician.AssignedUserId"] = ids[2],
        });

        var html = await client.GetStringAsync(Modal + "?Id=" + await client.IdAsync(List, "Dr. Modal"));
        Assert.All(ids, id => Assert.Contains($"selected=\"selected\" value=\"{id}\"", html));
        // The create page fetched before saving must have had no option selected.
        Assert.DoesNotContain("selected=\"selected\" value", create);
    }

    [Fact]
    public async Task Merge_page_formats_contact_info_and_merging_keeps_one_with_all_contacts()
    {
        var admin = await host.SignInAsync("admin");
        // Dr. Keep and Dr. Gone share phone 0111, and Dr. None has no contacts, which the merge
        // page shows as a dash.
        await UploadAsync(admin, new { Code = "M1", Name = "Dr. Keep", Phone = "0111", Email = "" },
            new { Code = "M2", Name = "Dr. Gone", Phone = "0111", Email = "gone@clinic.test" }, new { Code = "M3", Name = "Dr. None", Phone = "", Email = "" });
        var keep = await admin.IdAsync(List, "Dr. Keep");
        var url = $"/ReferringPhysician/MergePhysician?Ids={keep},{await admin.IdAsync(List, "Dr. Gone")},{await admin.IdAsync(List, "Dr. None")}";

        Assert.Contains("<td>-</td>", await admin.GetStringAsync(url));

        // Merging into Dr. Keep removes the others; the kept record then shows the shared phone
        // once and gains the other record's email.
        await admin.PostFormAsync(url, new() { ["KeepId"] = keep });
        Assert.DoesNotContain("Dr. Gone", await admin.GetStringAsync(List));
        Assert.Contains("<td>Phone: 0111, Email: gone@clinic.test</td>", await admin.GetStringAsync("/ReferringPhysician/MergePhysician?Ids=" + keep));
    }
}
