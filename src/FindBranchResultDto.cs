using System;

namespace gardenor.abp.multibranch;

/// <summary>
/// Success false means the lookup failed; the other fields are then not meaningful.
/// </summary>
[Serializable]
public class FindBranchResultDto
{
    /// <summary>
    /// True if the branch is found on the target service.
    /// </summary>
    public bool Success { get; set; }

    /// <summary>
    /// Branch Id on the target service.
    /// </summary>
    public Guid? BranchId { get; set; }

    /// <summary>
    /// Name of the branch.
    /// This is the unique indicator of the branch in this system.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Is branch currently active?
    /// </summary>
    public bool IsActive { get; set; }
}
