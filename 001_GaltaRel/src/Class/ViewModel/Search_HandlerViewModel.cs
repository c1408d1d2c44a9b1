namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// Suggestion item that the search handler puts into its ItemsSource.
    /// </summary>
    public class Search_HandlerViewModel
    {
        public string NameFa { get; set; }
        public string NameEn { get; set; }
        public string NameEnSlug { get; set; }
    }
}
