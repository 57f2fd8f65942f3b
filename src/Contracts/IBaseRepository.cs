/*
 * Declares the generic repository contract that the article, pregnancy, diary, information,
 * class-registration, practice-location and face-to-face contracts extend. It covers endpoint
 * CRUD, pagination and local-storage reads and writes keyed by kodeStorage.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IBaseRepository<T> where T : class
    {
        //url disini isinya nanti seperti Users/getExisting
        Task<ResponseCodeCallBackModel> GetString(string url);
        /// <summary>
        /// The three read methods take a CancellationTokenSource from the caller, so the caller
        /// owns the cancellation of these requests.
        /// </summary>
        Task<T> Get(string url, string id, CancellationTokenSource _cancellationTokenSource);
        Task<IList<T>> Get(string url, CancellationTokenSource _cancellationTokenSource);
        Task<ModelWithPaginationDto<T>> GetWithPagination(string url, CancellationTokenSource _cancellationTokenSource);
        Task<bool> Create(string url, T obj);
        Task<bool> Update(string url, T obj, string id);
        Task<bool> Delete(string url, string id);
        Task<ResponseCodeCallBackModel> CreateWithCallback(string url, T obj);

        /// <summary>
        /// The Ambil members read local storage and the Ubah members write it, under the same
        /// kodeStorage key.
        /// </summary>
        Task<T> AmbilDataLocalWithClass(string kodeStorage);

        Task<IList<T>> AmbilDataLocalWithClassList(string kodeStorage);

        Task<string?> AmbilDataLocalStringOnly(string kodeStorage);

        Task UbahDataLokalWithClass(T entity, string kodeStorage);

        Task UbahDataLokalWithClassList(IList<T> entities, string kodeStorage);

        Task UbahDataLokalStringOnly(string isi, string kodeStorage);
    }
}
