/*
 * Extends the base repository with lookups of nearby health workers and facilities, each wrapped
 * in a callback model, and a lookup of one facility.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts;
public interface ITatapMukaRepository : IBaseRepository<TatapMukaNakesTerdekatModel>
{
    Task<ResponseCodeCallBackWithModel<TatapMukaNakesTerdekatModel>> TatapMukaNakesTerdekat(string url);
    Task<ResponseCodeCallBackWithModel<TatapMukaFaskesTerdekatModel>> TatapMukaFaskesTerdekat(string url);
    Task<ResponseCodeCallBackWithSingleModel<TatapMukaFaskesTerdekatModel>> FaskesById(string url);
}
