using System;

namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// Slide returned by GetListSlideShow, filled from matching JSON keys.
    /// </summary>
    public class SlideShowViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string TitleBtnCick { get; set; }
        public string AddressUrl { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Stays DateTime.MinValue if the JSON omits it.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public bool IsActive { get; set; }
        public string SlideTypeName { get; set; }
        public int IdTypeSlider { get; set; }
    }
}
