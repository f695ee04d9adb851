// Stand-in for IApplicationService of the ABP application package (Volo.Abp.Ddd.Application),
// which is not served here: the marker of application services.
namespace Volo.Abp.Application.Services;

public interface IApplicationService : IRemoteService
{
}
