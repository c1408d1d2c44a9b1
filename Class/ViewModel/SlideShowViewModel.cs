/*
 * One slide row as GetListSlideShow fills it. IdTypeSlider and CreateDate keep 0 and
 * DateTime.MinValue when their column is empty, and SlideTypeName is never set there.
 */
using System;

namespace GaltaRel.Class.ViewModel
{
    public class SlideShowViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string TitleBtnCick { get; set; }
        public string AddressUrl { get; set; }
        public string Image { get; set; }
        public DateTime CreateDate { get; set; }
        public bool IsActive { get; set; }
        public string SlideTypeName { get; set; }     

        public int IdTypeSlider { get; set; }
    }
}
