using Microsoft.AspNetCore.Mvc.Testing;

namespace Melteria.UserManagement.Tests;

public class MenuTests(HostFactory host) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Signed_in_user_sees_the_user_management_group_with_its_pages()
    {
        var html = await (await host.SignInAsync("clerk")).GetStringAsync("/Patient/Index");

        Assert.Contains("User Management</a>", html);
        Assert.Contains("/PerformingPhysician/Index\">Performing Physicians<", html);
        Assert.Contains("/ReferringPhysician/Index\">Referring Physicians<", html);
        Assert.Contains("/Patient/Index\">Patients<", html);
    }

    [Fact]
    public async Task Anonymous_request_goes_to_the_login_page_without_the_menu()
    {
        var client = host.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

        var login = (await client.GetAsync("/Patient/Index")).Headers.Location;

        Assert.StartsWith("/Account/Login", login.PathAndQuery);
        Assert.DoesNotContain("User Management", await client.GetStringAsync(login));
    }
}
