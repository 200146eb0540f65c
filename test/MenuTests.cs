/*
 * Checks that anonymous requests to a module page end on the login page without the menu, and that
 * a signed-in user sees the three module links.
 */
namespace Melteria.UserManagement.Tests;

public class MenuTests(HostFactory host) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Menu_shows_the_user_management_pages_to_signed_in_users_only()
    {
        var anonymous = await host.CreateClient().GetAsync("/Patient/Index");
        // The client follows the redirect, so the request message holds the final address.
        Assert.Equal("/Account/Login", anonymous.RequestMessage.RequestUri.AbsolutePath);
        Assert.DoesNotContain("User Management", await anonymous.Content.ReadAsStringAsync());

        var html = await (await host.SignInAsync("clerk")).GetStringAsync("/Patient/Index");
        Assert.Contains("User Management:</b>", html);
        Assert.Contains("/PerformingPhysician/Index\">Performing Physicians<", html);
        Assert.Contains("/ReferringPhysician/Index\">Referring Physicians<", html);
        Assert.Contains("/Patient/Index\">Patients<", html);
    }
}
