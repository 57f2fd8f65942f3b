using ServiceProxies.Models;
using AutoMapper;

namespace ServiceProxies.Mappings
{
    /// <summary>
    /// AutoMapper profile. Its four CreateMap calls each use ReverseMap, so every listed model pair
    /// maps in both directions.
    /// </summary>
    public class Maps : Profile
    {
        public Maps()
        {
            CreateMap<DataKehamilanModel, DataKehamilanPostDTO>().ReverseMap();
            CreateMap<DataKehamilanModel, IndexDataKehamilanGetDashboardDTO>().ReverseMap();
            CreateMap<TatapMukaNakesTerdekatModel, TatapMukaNakesTerdekatPlusJenisPemeriksaanModel>().ReverseMap();
            CreateMap<KSPRMandiriModel, KSPRMandiriCreateModel>().ReverseMap();
        }
    }
}
