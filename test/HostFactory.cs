using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Melteria.UserManagement.Tests;

/// <summary>
/// The host as the README starts it, on a database of its own.
/// </summary>
public class HostFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");

    public async Task<HttpClient> SignInAsync(string userName)
    {
        var client = CreateClient();
        await PostFormAsync(client, "/Account/Login", new() { ["userName"] = userName });
        return client;
    }

    /// <summary>
    /// Posts the fields with the antiforgery token that a GET of the url renders.
    /// </summary>
    public static async Task<HttpResponseMessage> PostFormAsync(HttpClient client, string url, Dictionary<string, string> fields)
    {
        fields["__RequestVerificationToken"] = Regex.Match(await client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        return await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }
}
