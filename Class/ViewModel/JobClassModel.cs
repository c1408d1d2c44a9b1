/*
 * Plain data holder with Name, Description and Icon strings only.
 */
namespace GaltaRel.Class.ViewModel
{
    public class JobClassModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
    }
}
