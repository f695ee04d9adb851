/*
 * Transfer object reporting whether multi-branch support is enabled.
 */
namespace gardenor.abp.multibranch;

public class MultiBranchInfoDto
{
    public bool IsEnabled { get; set; }
}
