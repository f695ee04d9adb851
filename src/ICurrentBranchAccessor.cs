/*
 * Gets or sets the current branch as nullable basic info.
 */
namespace gardenor.abp.multibranch;

public interface ICurrentBranchAccessor
{
    BasicBranchInfo? Current { get; set; }
}
