/*
 * Extends the base repository for InformasiDinamis with one string-returning lookup, TarikValue.
 */
using ServiceProxies.Models;
using System.Threading.Tasks;

namespace ServiceProxies.Contracts
{
    public interface IInformasiRepository : IBaseRepository<InformasiDinamis>
    {
        Task<string> TarikValue();
    }
}
