/*
 * Base for this module's controllers that points their localized text lookups at the module's own
 * resource.
 */
using QuaviNia.XTime.FileSystem.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.FileSystem;

/* Inherit your controllers from this class.
 */
public abstract class FileSystemController : AbpControllerBase
{
    protected FileSystemController()
    {
        LocalizationResource = typeof(FileSystemResource);
    }
}
