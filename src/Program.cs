/*
 * Hosts the file API with ABP telemetry turned off and "User" as the default authentication
 * scheme. PermissionPolicyProvider resolves policy names that are not registered, and
 * FileSystemHttpApiModule is started before controllers are mapped.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using QuaviNia.XTime.FileSystem;
using Stubs;
using Volo.Abp;

var builder = WebApplication.CreateBuilder(args);
builder.Configuration["Abp:Telemetry:IsEnabled"] = "false";
builder.Services.AddAuthentication("User").AddScheme<AuthenticationSchemeOptions, UserAuthenticationHandler>("User", null);
builder.Services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
builder.Services.AddApplication<FileSystemHttpApiModule>();

var app = builder.Build();
// Runs the modules' initialization against the built provider, so it has to come after Build.
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.MapControllers();
app.Run();
