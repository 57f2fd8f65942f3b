namespace ServiceProxies.Models
{
    /// <summary>
    /// One page of items with the figures a pager needs.
    /// </summary>
    public class ModelWithPaginationDto<T>
    {
        public IList<T> Data { get; set; } = new List<T>();
        public int CurrentPage { get; set; }
        public int TotalPages { get; set; }
        public int TotalItems { get; set; }
    }
}
