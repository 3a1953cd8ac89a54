// Stand-in for Volo.Abp.Ddd.Domain: only the members this module uses.
using System.Threading.Tasks;
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain
{
    /// <summary>
    /// Empty in this stub, whereas ABP's module depends on other modules and registers services.
    /// </summary>
    public class AbpDddDomainModule : AbpModule
    {
    }
}

namespace Volo.Abp.Domain.Entities
{
    public abstract class BasicAggregateRoot<TKey>
    {
        public TKey Id { get; protected set; }
    }
}

namespace Volo.Abp.Domain.Repositories
{
    /// <summary>
    /// ABP's interface limits TEntity to entities and gives these methods autoSave and
    /// cancellation-token parameters.
    /// </summary>
    public interface IRepository<TEntity, TKey>
    {
        Task<TEntity> InsertAsync(TEntity entity);

        Task<TEntity> UpdateAsync(TEntity entity);

        Task DeleteAsync(TKey id);
    }
}
