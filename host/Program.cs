/*
 * Builds the web host with cookie sign-in, one permission policy and the modules. It serves static
 * files from the virtual file system and node_modules, then Razor Pages, with the root redirected
 * to the performing physician list.
 */
using Melteria.UserManagement.Host;
using Melteria.UserManagement.Permissions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.VirtualFileSystem;

var builder = WebApplication.CreateBuilder(args);
// Requests that need a signed-in user are sent to this login page, and the tests rely on that
// redirect.
builder.Services.AddAuthentication("Cookies").AddCookie(options => options.LoginPath = "/Account/Login");
// A permission's policy is met by a Permission claim of that name.
builder.Services.AddAuthorization(options => options.AddPolicy(UserManagementPermissions.ReferringPhysician.Upload,
    policy => policy.RequireClaim("Permission", UserManagementPermissions.ReferringPhysician.Upload)));
await builder.Services.AddApplicationAsync<UserManagementHostModule>();

var app = builder.Build();
// Runs each module's initialization, which creates the database, so it must come after Build and
// before requests are served.
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
// Embedded files are served at their project paths, Bootstrap under /libs.
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new CompositeFileProvider(app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets)
});
app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(app.Environment.ContentRootPath + "/node_modules"), RequestPath = "/libs" });
app.UseAuthentication();
app.UseAuthorization();
app.MapGet("/", () => Results.Redirect("/PerformingPhysician/Index"));
app.MapRazorPages();
app.Run();
