using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using GaltaRel.Class.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GaltaRel.Class
{
    /// <summary>
    /// Static gateway to the store service. Each call posts a small JSON body to Url plus an
    /// endpoint name and deserializes a list from the reply.
    /// </summary>
    public class BLL
    {
        private static string Url = "https://www.galsanor.example/Api/";

        public async static Task<List<SlideShowViewModel>> GetListSlideShow(int IdType = 0)
        {
            // Starts empty, so a non-success status or any caught exception returns an empty list
            // instead of throwing.
            List<SlideShowViewModel> mdl = new List<SlideShowViewModel>();
            try
            {
                // Json.NET takes keys from property names, so IdType 3 posts {"IdType":3}.
                // Renaming the property changes what the service receives.
                var model = new
                {
                    IdType = IdType,
                };
                var data = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                var client = new HttpClient();
                // Must be set before the client sends anything, because HttpClient refuses changes
                // afterwards.
                client.Timeout = TimeSpan.FromMinutes(90);
                HttpResponseMessage response = await client.PostAsync(Url + "GetListSlideShow", data);
                if (response.IsSuccessStatusCode)
                {
                    string result = await response.Content.ReadAsStringAsync();
                    // A reply body of "null" deserializes to null and replaces the empty list.
                    mdl = JsonConvert.DeserializeObject<List<SlideShowViewModel>>(result);
                }
            }
            catch (Exception ex)
            {
                // Errors only reach debug output, so callers cannot tell a failure from an empty
                // result.
                Debug.WriteLine("\tERROR {0}", ex.Message);
            }
            return mdl;
        }

        public async static Task<List<Search_HandlerViewModel>> GetListProductByIdCategorie(string Title)
        {
            List<Search_HandlerViewModel> mdl = new List<Search_HandlerViewModel>();
            try
            {
                // Sent as {"Title":"..."}. Search_Handler passes the query already lower-cased.
                var model = new
                {
                    Title = Title,
                };
                var data = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                var client = new HttpClient();
                client.Timeout = TimeSpan.FromMinutes(90);
                HttpResponseMessage response = await client.PostAsync(Url + "GetListProductByIdCategorie", data);
                if (response.IsSuccessStatusCode)
                {
                    string result = await response.Content.ReadAsStringAsync();
                    mdl = JsonConvert.DeserializeObject<List<Search_HandlerViewModel>>(result);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("\tERROR {0}", ex.Message);
            }
            return mdl;
        }

        public async static Task<List<HomePageViewModel>> GetListProductHomePageSelect(int IdType = 0)
        {
            List<HomePageViewModel> mdl = new List<HomePageViewModel>();
            try
            {
                var model = new
                {
                    IdType = IdType,
                };
                var data = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
                var client = new HttpClient();
                client.Timeout = TimeSpan.FromMinutes(90);
                HttpResponseMessage response = await client.PostAsync(Url + "GetListProductHomePageSelect", data);
                if (response.IsSuccessStatusCode)
                {
                    string result = await response.Content.ReadAsStringAsync();
                    mdl = JsonConvert.DeserializeObject<List<HomePageViewModel>>(result);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("\tERROR {0}", ex.Message);
            }
            return mdl;
        }
    }
}
