// Stand-in for ABP's shared UI texts.
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
