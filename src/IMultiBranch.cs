/*
 * Implemented by types that carry a nullable branch id.
 */
using System;

namespace gardenor.abp.multibranch;

public interface IMultiBranch
{
    Guid? BranchId { get;  }
}
