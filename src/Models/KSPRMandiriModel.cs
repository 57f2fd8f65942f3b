/*
 * Holds one patient's answers to 27 nullable yes/no items, plus stored score, group and referral
 * fields, and turns those answers into a tally. GroupingResult reads each item in declaration
 * order and puts it in a yes, no or unknown bucket. It counts each bucket, records a readable
 * label for the item, and then packs the three counts and three label arrays into a
 * GroupingTotalSkorKSPRMandiriDTO. That method neither reads nor writes total_Skor,
 * kelompok_Resiko or anjuran_Rujuk, so nothing here keeps them in step with the tally. Nothing is
 * cached, and each call recomputes from the current property values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace ServiceProxies.Models
{
    public class KSPRMandiriModel
    {
        public string id { set; get; }
        public string pasienId { set; get; }
        public string pasienName { set; get; }
        public int trimester { set; get; }//1/2/3

        /// <summary>
        /// Each bool? item from here through preeklamsia_Berat_Atau_Kejang_Kejang has three states
        /// in GroupingResult: true counts as yes, false as no, and null as unknown. A new item
        /// added here has no effect on the tally until a matching block is added to that method. No
        /// item is checked against any other, so items are never treated as mutually exclusive.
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
        /// <summary>
        /// GroupingResult never sets this, so null here does not mean a zero tally, and a stored
        /// value can differ from the counts that method returns.
        /// </summary>
        public int? total_Skor { set; get; }
        public string kelompok_Resiko { set; get; }
        /// <summary>
        /// This is a non-nullable bool, so a record that never set it reads as false.
        /// </summary>
        public bool anjuran_Rujuk { set; get; } 
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime rec_insert { set; get; }
        /// <summary>
        /// Builds the tally with no side effects. Each of the 27 blocks below adds exactly one to
        /// one counter and one label to the matching list, so TotalIya + TotalTidak +
        /// TotalTidakTahu is always 27, and each count equals its array length. Example: 3 true, 20
        /// false and 4 null gives 3, 20 and 4, with arrays holding 3, 20 and 4 labels.
        /// </summary>
        public GroupingTotalSkorKSPRMandiriDTO GroupingResult() 
        {
            // Counters start at zero on every call, so repeated calls never add up. A record with
            // every item null yields 0, 0 and 27.
            int totalYesAnswer = 0;
            int totalNoAnswer = 0;
            int totalUnknownAnswer = 0;

            // Labels are added in the order the blocks run, which follows property declaration
            // order, and the returned arrays keep that order. A list with no entries becomes an
            // empty array, not null.
            List<string> listQuestionsYesAnswer = new List<string>();
            List<string> listQuestionsNoAnswer = new List<string>();
            List<string> listQuestionsUnknownAnswer = new List<string>();

            #region Check total

            // The null test must come first. For a bool?, == false is false when the value is
            // null, so testing false first would send unanswered items into the yes branch.
            if (terlalu_Muda_Dibawah_16 == null)
            {
                // 1 * 1 is just 1: every item weighs the same, so the counts are plain item
                // counts, not weighted scores.
                totalUnknownAnswer += 1 * 1;
                // The unknown label for this item differs from the label used for a true or false
                // answer (Terlalu muda hamil). The same item therefore shows up under a different
                // string depending on whether it was answered.
                listQuestionsUnknownAnswer.Add("Terlalu Muda Dibawah 16");
            }
            else
            {
                // This is reached only for a non-null value, so == false means an explicit false,
                // and the else branch means true.
                if (terlalu_Muda_Dibawah_16 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu muda hamil");
                }else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu muda hamil");
                }
            }

            // This item uses the same label in all three lists. Labels are fixed strings, not
            // built from property names, so renaming a property leaves the output unchanged.
            if (lambat_Hamil_Diatas_4_Tahun_Perkawinan == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu Lambat hamil");
            }
            else
            {
                if (lambat_Hamil_Diatas_4_Tahun_Perkawinan == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu Lambat hamil");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu Lambat hamil");
                }
            }

            // This item is separate from terlalu_Tua_Umur_Diatas_35 further down. A record with
            // both true adds 2 to TotalIya, one label for each item.
            if (terlalu_Tua_Hamil_Pertama_Diatas_35 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu tua hamil pertama");
            }
            else
            {
                if (terlalu_Tua_Hamil_Pertama_Diatas_35 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu tua hamil pertama");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    // This yes label differs from the no and unknown label used above. Code that
                    // matches labels across the three arrays must accept both spellings for this
                    // item.
                    listQuestionsYesAnswer.Add("Terlalu Tua Hamil Pertama Diatas 35");
                }
            }

            // Example: if the three items above are true and this one is null, PertanyaanIya holds
            // three labels so far. This label is first in PertanyaanTidakTahu unless an earlier
            // item was null.
            if (terlalu_Cepat_Hamil_Selisih_Dibawah_2 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu cepat punya anak lagi");
            }
            else
            {
                if (terlalu_Cepat_Hamil_Selisih_Dibawah_2 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu cepat punya anak lagi");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu cepat punya anak lagi");
                }
            }

            // An item's label lands in exactly one of the three lists, never in two, because the
            // branches are exclusive.
            if (terlalu_Lama_Hamil_Selisih_10 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu lama punya anak lagi");
            }
            else
            {
                if (terlalu_Lama_Hamil_Selisih_10 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu lama punya anak lagi");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu lama punya anak lagi");
                }
            }

            // This follows the same pattern. Only the stored bool is read, so any threshold in the
            // property name is not checked here.
            if (terlalu_Banyak_Anak_Diatas_4 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu banyak anak");
            }
            else
            {
                if (terlalu_Banyak_Anak_Diatas_4 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu banyak anak");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu banyak anak");
                }
            }

            // This is counted independently of the first-pregnancy age item above, with its own
            // distinct label, Terlalu tua hamil.
            if (terlalu_Tua_Umur_Diatas_35 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu tua hamil");
            }
            else
            {
                if (terlalu_Tua_Umur_Diatas_35 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu tua hamil");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu tua hamil");
                }
            }

            // The height condition in the name is not computed here. The block trusts whatever
            // bool was stored.
            if (terlalu_Pendek_Dibawah_145 == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Terlalu pendek");
            }
            else
            {
                if (terlalu_Pendek_Dibawah_145 == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Terlalu pendek");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Terlalu pendek");
                }
            }

            // Like every block, this one adds to exactly one counter and one list, which keeps the
            // total at 27.
            if (pernah_Gagal_Hamil == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah keguguran");
            }
            else
            {
                if (pernah_Gagal_Hamil == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah keguguran");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah keguguran");
                }
            }

            // This starts the run of past-delivery items, which are tallied one at a time like the
            // others, with no grouping by topic in the result.
            if (pernah_Melahirkan_Dengan_Tang_Vakum == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan tarikan tang");
            }
            else
            {
                if (pernah_Melahirkan_Dengan_Tang_Vakum == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan tarikan tang");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan tarikan tang");
                }
            }

            // This uses the same three-way split, and its label is identical across all three
            // lists.
            if (pernah_Melahirkan_Dengan_Uri_Dirogoh == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan uri dirogoh");
            }
            else
            {
                if (pernah_Melahirkan_Dengan_Uri_Dirogoh == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan uri dirogoh");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan uri dirogoh");
                }
            }

            // The property name starts with an upper-case P, like the next two, and it is read and
            // counted exactly like the lower-case items.
            if (Pernah_Melahirkan_Dengan_Diberi_Infus == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan diberi infus");
            }
            else
            {
                if (Pernah_Melahirkan_Dengan_Diberi_Infus == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan diberi infus");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan diberi infus");
                }
            }

            // If this item is true, its label goes to PertanyaanIya at the position it reached in
            // declaration order among the yes answers.
            if (Pernah_Melahirkan_Dengan_Kondisi_Gagal_Jantung == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan kondisi gagal jantung");
            }
            else
            {
                if (Pernah_Melahirkan_Dengan_Kondisi_Gagal_Jantung == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan kondisi gagal jantung");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan kondisi gagal jantung");
                }
            }

            // This uses the same pattern. There is no weighting, so a yes here counts the same as
            // a yes on any other item.
            if (Pernah_Melahirkan_Dengan_Kondisi_Diabetes == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan kondisi diabetes");
            }
            else
            {
                if (Pernah_Melahirkan_Dengan_Kondisi_Diabetes == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan kondisi diabetes");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan kondisi diabetes");
                }
            }

            // This is the last of the past-delivery items. Its label is the same in every list.
            if (pernah_Sesar == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Pernah melahirkan dengan operasi caesar");
            }
            else
            {
                if (pernah_Sesar == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Pernah melahirkan dengan operasi caesar");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Pernah melahirkan dengan operasi caesar");
                }
            }

            // Example: if this item is false and every item before it is true, TotalTidak is 1 at
            // this point, and PertanyaanTidak will start with Menderita anemia.
            if (kurang_Darah == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Menderita anemia");
            }
            else
            {
                if (kurang_Darah == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Menderita anemia");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Menderita anemia");
                }
            }

            // This block is independent of its neighbours and uses the same three-way split.
            if (malaria == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Menderita malaria");
            }
            else
            {
                if (malaria == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Menderita malaria");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Menderita malaria");
                }
            }

            // The label here is fixed to Menderita TBC for all three outcomes, whatever else the
            // property name lists.
            if (tbC_Payah_Jantung == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Menderita TBC");
            }
            else
            {
                if (tbC_Payah_Jantung == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Menderita TBC");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Menderita TBC");
                }
            }

            // This uses the same pattern, and the output carries the label string, never the
            // property name.
            if (bengkak_Tungkai_Muka_Darah_Tinggi == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Keracunan kehamilan");
            }
            else
            {
                if (bengkak_Tungkai_Muka_Darah_Tinggi == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Keracunan kehamilan");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Keracunan kehamilan");
                }
            }

            // This is separate from hamil_Kembar_Air below. Both can be true, and each adds one to
            // TotalIya under its own label.
            if (hamil_Kembar == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Hamil kembar");
            }
            else
            {
                if (hamil_Kembar == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Hamil kembar");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Hamil kembar");
                }
            }

            // The label Hamil kembar air is distinct from Hamil kembar, so the two items never
            // collide in the label arrays.
            if (hamil_Kembar_Air == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Hamil kembar air");
            }
            else
            {
                if (hamil_Kembar_Air == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Hamil kembar air");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Hamil kembar air");
                }
            }

            // This uses the same three-way split, with one increment and one label.
            if (bayi_Mati_Dalam_Kandungan == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Janin meninggal dalam kandungan");
            }
            else
            {
                if (bayi_Mati_Dalam_Kandungan == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Janin meninggal dalam kandungan");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Janin meninggal dalam kandungan");
                }
            }

            // Example: with 25 items already answered and this one null, TotalTidakTahu gains 1,
            // and this label goes at the end of PertanyaanTidakTahu so far.
            if (kehamilan_Lebih_Bulan == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Hamil lebih bulan");
            }
            else
            {
                if (kehamilan_Lebih_Bulan == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Hamil lebih bulan");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Hamil lebih bulan");
                }
            }

            // letak_Sungsang and letak_Lintang are read separately, so a record marking both true
            // gets two yes labels.
            if (letak_Sungsang == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Letak sungsang");
            }
            else
            {
                if (letak_Sungsang == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Letak sungsang");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Letak sungsang");
                }
            }

            // This is the second of the two position items, counted the same way as the first.
            if (letak_Lintang == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Letak lintang");
            }
            else
            {
                if (letak_Lintang == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Letak lintang");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Letak lintang");
                }
            }

            // This uses the same pattern, and its label is identical in all three lists.
            if (pendarahan_Dalam_Kehamilan_Ini == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Perdarahan");
            }
            else
            {
                if (pendarahan_Dalam_Kehamilan_Ini == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Perdarahan");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Perdarahan");
                }
            }

            // This is the last of the 27 checks. After it, the counts and lists are final, and
            // their totals add up to 27.
            if (preeklamsia_Berat_Atau_Kejang_Kejang == null)
            {
                totalUnknownAnswer += 1 * 1;
                listQuestionsUnknownAnswer.Add("Eklampsia");
            }
            else
            {
                if (preeklamsia_Berat_Atau_Kejang_Kejang == false)
                {
                    totalNoAnswer += 1 * 1;
                    listQuestionsNoAnswer.Add("Eklampsia");
                }
                else
                {
                    totalYesAnswer += 1 * 1;
                    listQuestionsYesAnswer.Add("Eklampsia");
                }
            }
            #endregion

            // ToArray gives the DTO new arrays, so a caller that changes them does not affect
            // anything in this instance, and a later call builds fresh ones.
            return new GroupingTotalSkorKSPRMandiriDTO()
            {
                TotalIya = totalYesAnswer,
                TotalTidak = totalNoAnswer,
                TotalTidakTahu = totalUnknownAnswer,
                PertanyaanIya = listQuestionsYesAnswer.ToArray(),
                PertanyaanTidak = listQuestionsNoAnswer.ToArray(),
                PertanyaanTidakTahu = listQuestionsUnknownAnswer.ToArray()
            };
        }
    }
}
