/*
 * Carries a self-assessment as one nullable yes/no property per risk question, plus who answered
 * and in which trimester. Nothing here checks or combines the answers; the type only holds what
 * the patient chose until it is mapped.
 */
namespace ServiceProxies.Models
{
    /// <summary>
    /// What a patient sends to create a KSPRMandiriModel: the patient, the trimester and the 27
    /// answers, under the same names so that Maps carries them across.
    /// </summary>
    public class KSPRMandiriCreateModel
    {
        /// <summary>
        /// pasienId and pasienName are non-nullable strings with no initializer, so they read as
        /// null until they are set.
        /// </summary>
        public string pasienId { set; get; }
        public string pasienName { set; get; }
        /// <summary>
        /// No range is checked here, so any int is kept, and an unset trimester reads as 0.
        /// </summary>
        public int trimester { set; get; }

        /// <summary>
        /// The 27 answers start here and run to the end of the class; each is bool?, so a question
        /// left unanswered stays null and does not read as false.
        /// </summary>
        public bool? terlalu_Muda_Dibawah_16 { set; get; }
        public bool? lambat_Hamil_Diatas_4_Tahun_Perkawinan { set; get; }
        public bool? terlalu_Tua_Hamil_Pertama_Diatas_35 { set; get; }
        public bool? terlalu_Cepat_Hamil_Selisih_Dibawah_2 { set; get; }
        public bool? terlalu_Lama_Hamil_Selisih_10 { set; get; }
        public bool? terlalu_Banyak_Anak_Diatas_4 { set; get; }
        public bool? terlalu_Tua_Umur_Diatas_35 { set; get; }
        public bool? terlalu_Pendek_Dibawah_145 { set; get; }
        public bool? pernah_Gagal_Hamil { set; get; }
        public bool? pernah_Melahirkan_Dengan_Tang_Vakum { set; get; }
        public bool? pernah_Melahirkan_Dengan_Uri_Dirogoh { set; get; }
        public bool? Pernah_Melahirkan_Dengan_Diberi_Infus { set; get; }
        public bool? Pernah_Melahirkan_Dengan_Kondisi_Gagal_Jantung { set; get; }
        public bool? Pernah_Melahirkan_Dengan_Kondisi_Diabetes { set; get; }
        public bool? pernah_Sesar { set; get; }
        public bool? kurang_Darah { set; get; }
        public bool? malaria { set; get; }
        public bool? tbC_Payah_Jantung { set; get; }
        public bool? bengkak_Tungkai_Muka_Darah_Tinggi { set; get; }
        public bool? hamil_Kembar { set; get; }
        public bool? hamil_Kembar_Air { set; get; }
        public bool? bayi_Mati_Dalam_Kandungan { set; get; }
        public bool? kehamilan_Lebih_Bulan { set; get; }
        public bool? letak_Sungsang { set; get; }
        public bool? letak_Lintang { set; get; }
        public bool? pendarahan_Dalam_Kehamilan_Ini { set; get; }
        public bool? preeklamsia_Berat_Atau_Kejang_Kejang { set; get; }
    }
}
