/*
 * Declares a generic repository contract. Callers pass endpoint paths and get typed objects,
 * lists, paginated results, booleans or callback models back. Local-storage reads and writes are
 * keyed by kodeStorage. Unlike IBaseRepository, no read takes a CancellationTokenSource. It adds
 * callback variants for get, update and delete, plus CancelAll.
 */
using ServiceProxies.Models;

namespace ServiceProxies.Contracts;

public interface IBaseNewRepository<T> where T : class
{
    //url disini isinya nanti seperti Users/getExisting
    Task<ResponseCodeCallBackModel> GetString(string url);
    Task<T> Get(string url, string id);
    Task<IList<T>> Get(string url);
    Task<ResponseCodeCallBackWithSingleModel<T>> GetWithCallback(string url);
    Task<ModelWithPaginationDto<T>> GetWithPagination(string url);
    Task<bool> Create(string url, T obj);
    Task<bool> Update(string url, T obj, string id);
    Task<ResponseCodeCallBackModel> UpdateWithCallback(string url, T obj, string id);
    Task<bool> Delete(string url, string id);
    Task<ResponseCodeCallBackModel> DeleteWithCallback(string url, string id);
    Task<ResponseCodeCallBackModel> CreateWithCallback(string url, T obj);

    /// <summary>
    /// Each local-storage member pair reads and writes the same kodeStorage key, as one object, a
    /// list, or a raw string.
    /// </summary>
    Task<T> AmbilDataLocalWithClass(string kodeStorage);

    Task<IList<T>> AmbilDataLocalWithClassList(string kodeStorage);

    Task<string?> AmbilDataLocalStringOnly(string kodeStorage);

    Task UbahDataLokalWithClass(T entity, string kodeStorage);

    Task UbahDataLokalWithClassList(IList<T> entities, string kodeStorage);

    Task UbahDataLokalStringOnly(string isi, string kodeStorage);

    Task CancelAll();
}
