/*
 * Wires this assembly into the host: its controllers are registered with MVC, and the module's
 * localization resource also takes in the shared UI texts.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using QuaviNia.XTime.FileSystem.Localization;

namespace QuaviNia.XTime.FileSystem;

[DependsOn(
    typeof(FileSystemApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class FileSystemHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this application part, MVC would not discover these controllers; the
            // IfNotExists form keeps the assembly from being added twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(FileSystemHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<FileSystemResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
