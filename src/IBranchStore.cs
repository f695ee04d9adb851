/*
 * Finds branch configurations by name or by nullable id, with nullable results; the synchronous
 * overloads are marked obsolete in favour of FindAsync.
 */
using System;
using System.Threading.Tasks;

namespace gardenor.abp.multibranch;

public interface IBranchStore
{
    Task<BranchConfiguration?> FindAsync(string name);

    Task<BranchConfiguration?> FindAsync(Guid? id);

    [Obsolete("Use FindAsync method.")]
    BranchConfiguration? Find(string name);

    [Obsolete("Use FindAsync method.")]
    BranchConfiguration? Find(Guid? id);
}
