namespace ServiceProxies.Models
{
    /// <summary>
    /// Counts of yes, no and unknown answers with the labels of the questions in each group.
    /// </summary>
    public class GroupingTotalSkorKSPRMandiriDTO
    {
        public int TotalIya { get; set; }
        public int TotalTidak { get; set; }
        public int TotalTidakTahu { get; set; }
        public string[] PertanyaanIya { get; set; }
        public string[] PertanyaanTidak { get; set; }
        public string[] PertanyaanTidakTahu { get; set; }
    }
}
