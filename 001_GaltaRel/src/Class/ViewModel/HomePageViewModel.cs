using Xamarin.Forms;
using GaltaRel.View;
using Xamarin.Essentials;

namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// Product card from the home page list. Json.NET fills properties from JSON keys matched by
    /// name, ignoring case. Keys the JSON omits keep their defaults, so TotalPrice stays null.
    /// </summary>
    public class HomePageViewModel
    {
        /// <summary>
        /// موجودی
        /// </summary>
        public decimal Inventory { get; set; }
        /// <summary>
        /// حداکثر میزان سفارش
        /// </summary>
        public int MaxSelect { get; set; }
        public string NameFa { get; set; }
        public string NameEn { get; set; }
        public string NameEnSlug { get; set; }
        public string ImageName { get; set; }

        public string Title { get; set; }
        public string Alt { get; set; }
        /// <summary>
        /// قیمت کالا
        /// </summary>
        public decimal? TotalPrice { get; set; }
        /// <summary>
        /// نوع تخفیف
        /// </summary>
        public int IdTypeDisplay { get; set; }
        /// <summary>
        /// مبلغ تخفیف
        /// </summary>
        public long ValueDisplay { get; set; }
        /// <summary>
        /// قیمت نهایی کالا
        /// </summary>
        public long TotalPriceDisplay { get; set; }
        /// <summary>
        /// امتیاز
        /// </summary>
        public int Rating { get; set; }
        public int IdProductHomePageType { get; set; }
        /// <summary>
        /// These flags stay false unless the JSON sets them.
        /// </summary>
        public bool IsNewProduct { get; set; } = false;
        public bool IsAuction { get; set; } = false;
        public bool IsSpecial { get; set; } = false;
        public decimal IdProduct { get; set; }
        public decimal IdProductInventory { get; set; }
    }
}
