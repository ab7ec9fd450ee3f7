// Stand-in for Volo.Abp.AspNetCore.Mvc: binds a POST or PUT action's complex parameter from the body.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    protected Type LocalizationResource { get; set; }
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    /// <summary>
    /// In this stub it only adds controllers with the body-binding convention, unlike ABP's module,
    /// which also registers its filters, conventional controllers and other MVC services.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var mvcBuilder = context.Services.AddControllers(options => options.Conventions.Add(new BodyBindingConvention()));
        context.Services.ExecutePreConfiguredActions(mvcBuilder);
    }
}

public class BodyBindingConvention : IActionModelConvention
{
    public void Apply(ActionModel action)
    {
        if (!action.Attributes.Any(a => a is HttpPostAttribute or HttpPutAttribute))
        {
            return;
        }

        foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && p.ParameterType != typeof(string)))
        {
            parameter.BindingInfo ??= new BindingInfo();
            parameter.BindingInfo.BindingSource ??= BindingSource.Body;
        }
    }
}

public static class MvcBuilderExtensions
{
    public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }

        return mvcBuilder;
    }
}
