/*
 * Remote application service that looks up a branch by name or by id, returning a result with a
 * success flag.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Services;

namespace gardenor.abp.multibranch;
public interface IGardenorBranchAppService: IApplicationService, IRemoteService
{
    Task<FindBranchResultDto> FindBranchByNameAsync(string name);
    Task<FindBranchResultDto> FindBranchByIdAsync(Guid? id);
}
