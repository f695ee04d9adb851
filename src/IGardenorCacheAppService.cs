/*
 * Remote application service that deletes cached application configuration for a given UI culture
 * name.
 */
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Services;

namespace gardenor.abp.multibranch;

public interface IGardenorCacheAppService: IApplicationService, IRemoteService
{
    Task DeleteApplicationConfigurationCacheAsync(string currentUICultureName);
}
