/*
 * Data-free marker attribute that can be applied to any kind of target.
 */
using System;

namespace gardenor.abp.multibranch;

[AttributeUsage(AttributeTargets.All)]
public class IgnoreMultiBranchAttribute: Attribute
{
    
}
