namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// Display model for a job category: name, description and icon.
    /// </summary>
    public class JobClassModel
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
    }
}
