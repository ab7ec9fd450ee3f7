// Stand-in for Volo.Abp.Localization: keeps each resource's base types.
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    /// <summary>
    /// Adds an empty resource when the type is missing, unlike ABP, which throws.
    /// </summary>
    public LocalizationResource Get<TResource>()
    {
        TryAdd(typeof(TResource), new LocalizationResource());
        return this[typeof(TResource)];
    }
}

public class LocalizationResource
{
    public List<Type> BaseResourceTypes { get; } = new();

    public void AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
    }
}
