/*
 * Carries one home-page product row as GetListProductHomePageSelect fills it: names, image, stock,
 * price, a rating of 3 to 5, type flags and ids. That method never assigns Title, Alt,
 * IdTypeDisplay, ValueDisplay or TotalPriceDisplay, so they keep their defaults there.
 */
using System;
using Xamarin.Forms;

namespace GaltaRel.Class.ViewModel
{
    public class HomePageViewModel
    {
        public decimal Inventory { get; set; }
        public int MaxSelect { get; set; }
        public string NameFa { get; set; }
        public string NameEn { get; set; }
        public string NameEnSlug { get; set; }
        public string ImageName { get; set; }
        public string Title { get; set; }
        public string Alt { get; set; }
        public decimal? TotalPrice { get; set; }
        public int IdTypeDisplay { get; set; }
        public Int64 ValueDisplay { get; set; }
        public Int64 TotalPriceDisplay { get; set; }
        public int Rating { get; set; }
        public int IdProductHomePageType { get; set; }
        public bool IsNewProduct { get; set; }
        public bool IsAuction { get; set; }
        public bool IsSpecial { get; set; }

        public decimal IdProduct { get; set; }
        public decimal IdProductInventory { get; set; }
    }
}
