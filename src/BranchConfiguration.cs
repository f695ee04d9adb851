using System;
using System.Diagnostics.CodeAnalysis;

namespace gardenor.abp.multibranch;

[Serializable]
public class BranchConfiguration
{
    /// <summary>
    /// Branch Id on your system.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Name of the branch.
    /// This is the unique indicator of the branch in this system.
    /// </summary>
    public string Name { get; set; } = default!;

    public bool IsActive { get; set; }

    /// <summary>
    /// New branches start active; the parameterized constructor chains here so it also sets
    /// IsActive to true.
    /// </summary>
    public BranchConfiguration()
    {
        IsActive = true;
    }

    /// <summary>
    /// Name must not be null; it is the unique key used by name lookups.
    /// </summary>
    public BranchConfiguration(Guid id, [NotNull] string name)
        :this()
    {
        Id = id;
        Name = name;
    }
}
