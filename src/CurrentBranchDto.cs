using System;

namespace gardenor.abp.multibranch;

public class CurrentBranchDto
{
    /// <summary>
    /// Id of the current branch. Value of this property is current branch's <see cref="ICurrentBranch.Id"/>.
    /// </summary>
    public Guid? Id { get; set; }

    /// <summary>
    /// Name of the current branch. Value of this property is current branch's <see cref="ICurrentBranch.Name"/>.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Is current user authenticated and has a <see cref="Id"/>?
    /// </summary>
    public bool IsAvailable { get; set; }
}
