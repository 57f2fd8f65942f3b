/*
 * Checks validation attributes on bare values, and whole models through
 * ClassHelperBaseModel.ValidateModel, whose result the assertions treat as an error message or
 * null. Covers the Contains list rule, the UTC+7 "before now" date rule, the due date window after
 * HPHT, fields barred by the pregnancy outcome, and the register and reset password rules. Model
 * cases start from a valid model and change one field.
 */
using ServiceProxies.DataAnnotation;
using ServiceProxies.Models;
using System.ComponentModel.DataAnnotations;
using Xunit;

namespace ServiceProxies.Tests
{
    public class FormRuleTests
    {
        private readonly ClassHelperBaseModel _helper = new ClassHelperBaseModel();

        /// <summary>
        /// Runs one attribute on a value with MemberName "Isian" and returns its message;
        /// GetValidationResult gives null when the value passes.
        /// </summary>
        private static string? Periksa(ValidationAttribute atribut, object? nilai) =>
            atribut.GetValidationResult(nilai, new ValidationContext(new object()) { MemberName = "Isian" })?.ErrorMessage;

        [Fact]
        public void Contains_accepts_listed_numbers_and_strings_and_names_the_list_otherwise()
        {
            Assert.Null(Periksa(new ContainsAttribute(new[] { 1, 2 }), 2));
            Assert.Null(Periksa(new ContainsAttribute(new[] { 0.5, 1.5 }), 1.5));
            Assert.Null(Periksa(new ContainsAttribute(new[] { "normal", "cesar" }), "cesar"));
            // Null passes, so a missing value is left to other rules.
            Assert.Null(Periksa(new ContainsAttribute(new[] { 1, 2 }), null));
            // The message quotes each listed value in list order.
            Assert.Equal("Harap input seperti contoh : '1', '2'.", Periksa(new ContainsAttribute(new[] { 1, 2 }), 3));
        }

        [Fact]
        public void TanggalSekarang_accepts_only_a_date_before_now_in_UTC_plus_7()
        {
            var atribut = new TanggalSekarangAttribute();

            // UtcNow plus 6 hours is still before the current time in UTC+7, so it is valid, while
            // plus 8 hours is after it; the one-hour margins keep the result steady.
            Assert.True(atribut.IsValid(DateTime.UtcNow.AddHours(6)));
            Assert.False(atribut.IsValid(DateTime.UtcNow.AddHours(8)));
        }

        [Fact]
        public void The_due_date_must_fall_240_to_300_days_after_HPHT_and_not_be_past()
        {
            // Sets HPHT a number of days back and HPL a gap after it; for example (30, 280) puts
            // HPHT 30 days ago and HPL 250 days ahead, which is valid.
            string? Periksa(int hphtHariLalu, int jarakHari)
            {
                var dto = new DataKehamilanPostDTO { Id = "k1", HPHT = DateTime.Today.AddDays(-hphtHariLalu) };
                dto.HPL = dto.HPHT.Value.AddDays(jarakHari);
                return _helper.ValidateModel(dto);
            }

            Assert.Null(Periksa(30, 280));
            // A gap of -1 puts HPL before HPHT, and 239 and 301 lie just outside the 240 to 300
            // window.
            Assert.Equal("Taksiran Kehamilan Tidak Boleh Dibawah Tanggal HPHT", Periksa(30, -1));
            Assert.Equal("Taksiran Kehamilan Terlalu Cepat", Periksa(30, 239));
            Assert.Equal("Taksiran Kehamilan Terlalu Lama", Periksa(30, 301));
            // With HPHT 400 days back and a 280-day gap, HPL falls 120 days in the past, and this
            // case gets its own message.
            Assert.Equal("usia kandungan terlalu lama", Periksa(400, 280));
        }

        [Fact]
        public void Birth_fields_are_refused_once_the_pregnancy_ended_and_miscarriage_fields_once_born()
        {
            // Not born, yet a child name is filled in, which is expected to draw the message for a
            // field filled under the Batal status.
            var batal = new DataKehamilanResultCreateDTO { IsLahir = false, NamaAnak = "Adik", IsDikuretString = "false", TanggalKeguguran = DateTime.Today };
            var lahir = new DataKehamilanResultCreateDTO
            {
                IsLahir = true,
                MetodePersalinan = "normal",
                IsLakiLakiString = "true",
                IsLangsungMenangisString = "true",
                TanggalPersalinan = DateTime.Today,
                TempatPersalinan = "Klinik Bunda",
                JabatanNakesPenolong = "bidan",
                TanggalKeguguran = DateTime.Today
            };

            Assert.Equal("Jangan diisi jika status Batal", _helper.ValidateModel(batal));
            Assert.Equal("Jangan diisi jika status Lahir", _helper.ValidateModel(lahir));
            // Clearing the miscarriage date makes the same birth record valid, so that field alone
            // caused the refusal.
            lahir.TanggalKeguguran = null;
            Assert.Null(_helper.ValidateModel(lahir));
        }

        [Fact]
        public void Register_needs_a_strong_matching_password_an_email_and_the_ticked_terms_box()
        {
            RegisterModel Daftar() => new RegisterModel
            {
                EmailAddress = "bunda@contoh.id",
                Password = "Abcdef1!",
                Password2 = "Abcdef1!",
                NamaLengkap = "Siti",
                SetujuSyarat = true,
                Pekerjaan = "Guru",
                PendidikanTerakhir = "S1"
            };

            Assert.Null(_helper.ValidateModel(Daftar()));
            var model = Daftar();
            model.EmailAddress = "bunda";
            Assert.Equal("Harap masukkan alamat email dengan benar", _helper.ValidateModel(model));
            model = Daftar();
            // Lowercase letters and a digit without an uppercase letter or a symbol fail the
            // format rule; both fields change, so the match rule cannot fire.
            model.Password = model.Password2 = "abcdefg1";
            Assert.Equal("Format password tidak sesuai", _helper.ValidateModel(model));
            model = Daftar();
            // Only the last character differs, so the format passes and only the match rule fails.
            model.Password2 = "Abcdef1?";
            Assert.Equal("Password tidak sama", _helper.ValidateModel(model));
            model = Daftar();
            model.SetujuSyarat = false;
            Assert.Equal("Harap menyetujui syarat & ketentuan", _helper.ValidateModel(model));
        }

        [Fact]
        public void Reset_password_needs_the_token_and_a_matching_confirmation()
        {
            // With no Token, the token message is expected even though the passwords match.
            Assert.Equal("Token harap diisi", _helper.ValidateModel(new ResetPassUserModel { EmailAddress = "bunda@contoh.id", Password = "Abcdef1!", Password2 = "Abcdef1!" }));
            Assert.Equal("Password anda tidak sama", _helper.ValidateModel(new ResetPassUserModel { EmailAddress = "bunda@contoh.id", Token = "t", Password = "Abcdef1!", Password2 = "Abcdef1?" }));
        }
    }
}
