/*
 * Shared names for the branch table prefix, the branch claim keys and the user id cookie key.
 */
namespace gardenor.abp.multibranch;

public class MultiBranchConsts
{
    public const string DbTablePrefix = "GARDENORMultiBranch";

    public const string BranchIdClaimKey = "BranchId";

    public const string BranchNameClaimKey = "BranchName";
    
    public const string UserIdCookieKey = "UserId";
}
