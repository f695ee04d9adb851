/*
 * Marker type naming the MultiBranch localization resource.
 */
using Volo.Abp.Localization;

namespace gardenor.abp.multibranch.localization;

[LocalizationResourceName("MultiBranch")]
public class MultiBranchResource
{
    
}
