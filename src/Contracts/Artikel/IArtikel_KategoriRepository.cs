/*
 * Repository contract for Artikel_KategoriModel; it adds no members to IBaseNewRepository.
 */
using ServiceProxies.Models.Artikel;

namespace ServiceProxies.Contracts.Artikel
{
    public interface IArtikel_KategoriRepository : IBaseNewRepository<Artikel_KategoriModel>
    {
    }
}
