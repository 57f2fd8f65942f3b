/*
 * Declares a cancel operation and an untyped endpoint call, Coba.
 */
using ServiceProxies.Models;


namespace ServiceProxies.Contracts
{
    public interface IRepositoryWithCancelAll
    {

        Task CancelDariRepoCancel(); 
        Task<object> Coba(string endpoint);
        


    }
}
