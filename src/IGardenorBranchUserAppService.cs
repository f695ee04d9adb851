/*
 * Remote application service for a user's branch access: allowed branches as an id-to-name map,
 * per-branch access checks, default branch lookup and publishing of branch-change events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Services;

namespace gardenor.abp.multibranch;

public interface IGardenorBranchUserAppService : IApplicationService,IRemoteService
{
    Task<Dictionary<Guid, string>> GetCurrentUserAllowedBranchesAsync();

    Task<bool> IsUserHasAccessToBranchAsync(Guid? userId, Guid branchId);


    Task<Guid?> GetUserDefaultBranchAsync(Guid? userId);

    Task PublishBranchChangedeventAsync(Guid branchId);
}
