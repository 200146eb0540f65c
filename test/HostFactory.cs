/*
 * Test helpers: a host factory whose clients keep cookies and follow redirects, and form posting
 * that first reads the anti-forgery token from the same page, as a browser would.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Melteria.UserManagement.Tests;

// The host as the README starts it, on a database of its own.
public class HostFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempFileName()}");

    public async Task<HttpClient> SignInAsync(string userName)
    {
        var client = CreateClient();
        // The client keeps the sign-in cookie, so its later requests are signed in.
        await client.PostFormAsync("/Account/Login", new() { ["userName"] = userName });
        return client;
    }
}

public static class HttpClientExtensions
{
    public static async Task PostFormAsync(this HttpClient client, string url, Dictionary<string, string> fields)
    {
        fields["__RequestVerificationToken"] = await client.TokenAsync(url);
        await client.PostAsync(url, new FormUrlEncodedContent(fields));
    }

    public static async Task<string> TokenAsync(this HttpClient client, string url) =>
        Regex.Match(await client.GetStringAsync(url), "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;

    // The id that the named row of a list page edits.
    public static async Task<string> IdAsync(this HttpClient client, string list, string name) =>
        Regex.Match(await client.GetStringAsync(list), name + "</td>.*?Id=([-0-9a-f]+)", RegexOptions.Singleline).Groups[1].Value;
}
