/*
 * One search suggestion; NameEnSlug is the route id used on selection.
 */
namespace GaltaRel.Class.ViewModel
{
    public class Search_HandlerViewModel
    {
        public string NameFa { get; set; }
        public string NameEn { get; set; }
        public string NameEnSlug { get; set; }
    }
}
