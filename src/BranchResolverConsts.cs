/*
 * Holds the default key name used for branch resolution.
 */
namespace gardenor.abp.multibranch;

public class BranchResolverConsts
{
    public const string DefaultBranchKey = "__branch";
}
