using System;

namespace gardenor.abp.multibranch;

public interface ICurrentBranch
{
    /// <summary>
    /// Is current user authenticated and has a <see cref="ICurrentBranch.Id"/>?
    /// </summary>
    bool IsAvailable { get; }
    
    Guid? Id { get; }

    string? Name { get; }

    /// <summary>
    /// Switches the current branch until the returned handle is disposed.
    /// </summary>
    IDisposable Change(Guid? id, string? name = null);
}
