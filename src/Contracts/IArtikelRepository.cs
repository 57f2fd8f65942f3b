/*
 * Declares the article repository: the shared CRUD and local-storage contract for ArtikelModel,
 * plus a tag-based fetch and local article storage.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IArtikelRepository : IBaseRepository<ArtikelModel>
    {
        Task<IList<ArtikelModel>> GetWithBody(string url, IList<Tags> entities);

        Task<IList<ArtikelModel>> AmbilDataArtikelDariLokal();

        Task UbahDataLokal(IList<ArtikelModel> artikelDashboard);
    }
}
