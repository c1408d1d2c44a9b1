using System;

namespace GaltaRel.Class
{
    /// <summary>
    /// One menu entry. TargetPage holds a page type, not an instance.
    /// </summary>
    public class MasterMenuItems
    {
        public string Text { get; set; }
        public string Detail { get; set; }
        public string ImagePath { get; set; }
        public Type TargetPage { get; set; }
    }
}
