/*
 * Cache entry holding a user's branches as id-to-name pairs, plus an optional default branch.
 */
using System;
using System.Collections.Generic;

namespace gardenor.abp.multibranch;

public class UserBranchesCacheItem
{
    public Dictionary<Guid, string> Value { get; set; } = new();
    
    public Guid? DefaultBranchId { get; set; }
    public string? DefaultBranchName { get; set; }
    
}
