/*
 * Options switch for multi-branch support, off unless set to true.
 */
namespace gardenor.abp.multibranch;

public class MultiBranchOptions
{
    public bool IsEnabled { get; set; } = false;
}
