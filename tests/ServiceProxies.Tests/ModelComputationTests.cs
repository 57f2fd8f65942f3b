using AutoMapper;
using ServiceProxies.Mappings;
using ServiceProxies.Models;
using ServiceProxies.Models.DiaryGinekologi;
using ServiceProxies.Models.Forum;
using ServiceProxies.Models.ThreeDPrinting;
using Xunit;

namespace ServiceProxies.Tests
{
    public class ModelComputationTests
    {
        [Fact]
        public void HPHT_gives_the_due_date_nine_months_and_seven_days_on_and_the_age_in_weeks_and_days()
        {
            var dto = new DataKehamilanPostDTO { HPHT = new DateTime(2026, 1, 10) };
            Assert.Equal(new DateTime(2026, 10, 17), dto.HPL);

            dto.HPHT = DateTime.Today.AddDays(-66);
            Assert.Equal("9 Minggu 3 Hari", dto.Usia_Kehamilan_String);

            var diary = new IndexDiaryHamilkuModel { Tanggal_HPHT = DateTime.Today.AddDays(-20) };
            diary.Tanggal_HPHT = null;
            Assert.Equal((DateTime.Today.AddDays(-20).AddMonths(9).AddDays(7), "2 Minggu 6 Hari"), (diary.Taksiran_Persalinan, diary.Usia_Kehamilan_String));
        }

        [Fact]
        public void BMI_from_weight_and_height_falls_into_its_band()
        {
            (decimal, string?) Bmi(byte bb, byte tb)
            {
                var model = new DiaryHamilkuDataKehamilanModel { TB_Sebelum_Hamil = tb, BB_Sebelum_Hamil = bb };
                return (model.BMI_Sebelum_Hamil, model.BMI_String);
            }

            Assert.Equal((17.58m, "Berat Badan Kurang"), Bmi(45, 160));
            Assert.Equal((21.48m, "Berat Badan Normal"), Bmi(55, 160));
            Assert.Equal((23.44m, "Berat Badan Berlebih (Kecenderungan Obesitas)"), Bmi(60, 160));
            Assert.Equal((29.97m, "Berat Badan Berlebih (Kecenderungan Obesitas)"), Bmi(72, 155));
            Assert.Equal((31.25m, "Obesitas"), Bmi(80, 160));
            Assert.Equal((0m, null), Bmi(60, 0));
        }

        [Fact]
        public void Marriage_length_counts_years_months_and_days_up_to_today()
        {
            var hariIni = DateTime.Now;
            var model = new DiaryHamilkuDataKehamilanModel { Tanggal_Pernikahan = new DateTime(hariIni.Year - 3, hariIni.Month, 1) };

            model.Lama_Menikah = 3;

            Assert.Equal($"3 tahun, 0 bulan, {hariIni.Day - 1} hari", model.Lama_Menikah_String);
        }

        [Fact]
        public void KSPR_GroupingResult_puts_each_of_the_27_answers_in_one_bucket_with_its_label()
        {
            Assert.Equal(27, new KSPRMandiriModel().GroupingResult().TotalTidakTahu);

            var kspr = new KSPRMandiriModel
            {
                terlalu_Muda_Dibawah_16 = false,
                terlalu_Tua_Hamil_Pertama_Diatas_35 = true,
                hamil_Kembar = true,
                preeklamsia_Berat_Atau_Kejang_Kejang = false
            };
            var hasil = kspr.GroupingResult();

            Assert.Equal((2, 2, 23), (hasil.TotalIya, hasil.TotalTidak, hasil.TotalTidakTahu));
            Assert.Contains("Terlalu Tua Hamil Pertama Diatas 35", hasil.PertanyaanIya);
            Assert.Equal(new[] { "Terlalu muda hamil", "Eklampsia" }, hasil.PertanyaanTidak);
            Assert.Equal(23, hasil.PertanyaanTidakTahu.Length);
        }

        [Fact]
        public void The_3D_printing_total_follows_the_chosen_colour_and_size()
        {
            var pesanan = new ThreeD_Printing_Pesanan_Tahap1DTO { Id = "p1", BiayaDasar = 100000 };

            pesanan.WarnaPilihan(new ThreeD_Printing_PilihanWarnaModel { Id = "w1", ThreeD_PrintingId = "3d", NamaWarna = "Emas", TambahanBiaya = 5000 });
            pesanan.UkuranPilihan(new ThreeD_Printing_PilihanUkuranModel { Id = "u1", ThreeD_PrintingId = "3d", NamaUkuran = "S", TambahanBiaya = 20000 });
            Assert.Equal(125000, pesanan.BiayaTotal);

            pesanan.UkuranPilihan(new ThreeD_Printing_PilihanUkuranModel { Id = "u2", ThreeD_PrintingId = "3d", NamaUkuran = "M", TambahanBiaya = 30000 });
            Assert.Equal(135000, pesanan.BiayaTotal);
        }

        [Fact]
        public void Flags_read_from_text_and_lists_derived_from_other_fields()
        {
            var forum = new ForumModel { Id = "f1", Judul = "Trimester 1", Deskripsi = "", AlamatGambar = "", KumpulanPP = "" };
            Assert.Null(forum.forumPP);
            forum.KumpulanPP = "[{\"UserId\":\"u1\",\"AlamatPP\":\"pp.png\",\"RecInsert\":\"2026-01-02T00:00:00\"}]";
            Assert.Equal(("u1", "pp.png"), (forum.forumPP![0].UserId, forum.forumPP[0].AlamatPP));

            Assert.True(new DiaryGinekologi_RiwayatGinekologiModel { IsKB_Pil = false }.TidakPernahKB);
            Assert.False(new DiaryGinekologi_RiwayatGinekologiModel { IsKB_IUD = true }.TidakPernahKB);

            var hasil = new DataKehamilanResultModel { IsLangsungMenangisString = "true", IsDikuretString = "True" };
            Assert.Equal((true, false), (hasil.IsLangsungMenangis, hasil.IsDikuret));
            hasil.IsDikuretString = "";
            Assert.Null(hasil.IsDikuret);
        }

        [Fact]
        public void Maps_carries_pregnancy_data_to_its_DTO_and_KSPR_answers_to_the_create_model_and_back()
        {
            var mapper = new MapperConfiguration(cfg => cfg.AddProfile<Maps>()).CreateMapper();

            var dto = mapper.Map<DataKehamilanPostDTO>(new DataKehamilanModel { Id = "k1", Nama_Anak = "Adik", HPHT = new DateTime(2026, 1, 10), Jenis_Kelamin = 1 });
            Assert.Equal(("k1", "Adik", 1, new DateTime(2026, 1, 10)), (dto.Id, dto.Nama_Anak, dto.Jenis_Kelamin, dto.HPHT));

            var create = mapper.Map<KSPRMandiriCreateModel>(new KSPRMandiriModel { pasienId = "p1", trimester = 2, hamil_Kembar = true, letak_Lintang = false });
            Assert.Equal(("p1", 2, true, false), (create.pasienId, create.trimester, create.hamil_Kembar, create.letak_Lintang));
            var kembali = mapper.Map<KSPRMandiriModel>(create);
            Assert.Equal(("p1", 2, true, false, (bool?)null), (kembali.pasienId, kembali.trimester, kembali.hamil_Kembar, kembali.letak_Lintang, kembali.malaria));
        }
    }
}
