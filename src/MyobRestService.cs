/*
 * Logs in to a remote REST endpoint in the constructor, then serves read calls over one HttpClient
 * whose cookies carry that session. Each read either sends a GET for a list resource or PUTs
 * parameters to an inquiry resource. It then blocks on the reply and deserializes the JSON body
 * into model types with Json.NET. Relative resource names resolve under the endpoint URL given,
 * while login and logout use a site root cut from that URL. logout, called directly or through
 * Dispose, disposes the client, so it must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace Dalrilia.Model
{
    public class MyobRestService : IDisposable
    {
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Site root used only for the login and logout URLs; it is the endpoint URL cut off just
        /// before its "entity/" segment.
        /// </summary>
        private readonly string _acumaticaBaseUrl;
        private bool _loggedOut;

        public MyobRestService(string acumaticaBaseUrl, string userName, string password, string company, string branch,
      string locale)
        {
            _acumaticaBaseUrl = acumaticaBaseUrl;
            var tmpUri = new Uri(acumaticaBaseUrl);

            // This setting is process-wide, so it affects every connection the application opens,
            // not only this client; it is set before the login request is sent.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls |
                                                              System.Net.SecurityProtocolType.Tls11 |
                                                              System.Net.SecurityProtocolType.Tls12;

            _acumaticaBaseUrl = tmpUri.GetLeftPart(UriPartial.Authority);
            foreach (var seg in tmpUri.Segments)
            {
                if (seg.ToLower() == "entity/")
                    break;
                _acumaticaBaseUrl += seg;
            }

            var cookies = new System.Net.CookieContainer();
            // A dedicated cookie container with UseCookies keeps whatever cookies the login
            // response sets and sends them with every later request from this client.
            var handler = new HttpClientHandler { CookieContainer = cookies, UseCookies = true };
            _httpClient = new HttpClient(handler);

            // The trailing slash makes a relative name such as "Account" resolve under the
            // endpoint path, as ".../entity/Default/v1/Account"; without it the last segment would
            // be replaced instead.
            _httpClient.BaseAddress = new Uri(tmpUri.ToString() + "/");
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/json"));

            var login = new { name = userName, password, company, branch, locale };

            var loginJson = new JavaScriptSerializer().Serialize(login);
            HttpContent loginContent = new StringContent(loginJson, Encoding.UTF8, "application/json");
            // A non-success status makes EnsureSuccessStatusCode throw HttpRequestException, and a
            // transport failure surfaces as AggregateException from Result, so the constructor
            // only returns after a successful login.
            var response = _httpClient.PostAsync(_acumaticaBaseUrl + "entity/auth/login", loginContent)
              .Result.EnsureSuccessStatusCode();
            var content = response.Content.ReadAsStringAsync().Result;
        }


        public List<MyobAdvancedAccount> getAccounts()
        {

            // The status code is not checked, so the body goes to Json.NET whatever the response
            // was.
            var response = _httpClient.GetAsync("Account")
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<List<MyobAdvancedAccount>>(response);

        }

        public List<MYOBAdvancedBranch> getBranches()
        {

            var response = _httpClient.GetAsync("Branch")
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<List<MYOBAdvancedBranch>>(response); ;
        }

        public MyobAccountByPeriodInquiry getAccountAccountEnquiry(string gl, string financialYear, string branchID, string subAccount)
        {
            // Each parameter is sent as an object with a single value property, and the ledger is
            // fixed to "ACTUAL".
            var data = new { AccountCD = new { value = gl },
                FinancialPeriod = new { value = financialYear },
                Ledger = new { value = "ACTUAL" },
                SubCD = new { value = subAccount },
                Branch = new { value = branchID }
            };

            var dataJson = new JavaScriptSerializer().Serialize(data);
            HttpContent content = new StringContent(dataJson, Encoding.UTF8, "application/json");

            // PUT carries the parameters; the $expand=Result query asks for the Result detail to
            // be included in the same response.
            var response = _httpClient.PutAsync("AccountByPeriodInquiry?$expand=Result", content)
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<MyobAccountByPeriodInquiry>(response);
        }

        public MyobAccountBySubAccountInquiry getAccountBySubAccountInquiry(string gl, string period, string branchID)
        {
            var data = new
            {
                AccountCD = new { value = gl },
                FinancialPeriod = new { value = period },
                Ledger = new { value = "ACTUAL" },
                Branch = new { value = branchID }
            };

            var dataJson = new JavaScriptSerializer().Serialize(data);
            HttpContent content = new StringContent(dataJson, Encoding.UTF8, "application/json");

            var response = _httpClient.PutAsync("AccountBySubAccountInquiry?$expand=Result", content)
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<MyobAccountBySubAccountInquiry>(response);
        }

        public ObservableCollection<MyobSubAccount> getSubAccountsByAccount()
        {
            var response = _httpClient.GetAsync("SubAccounts")
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<ObservableCollection<MyobSubAccount>>(response);
        }

        public ObservableCollection<MyobSubAccount> getSubAccounts()
        {
            var response = _httpClient.GetAsync("SubAccounts")
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<ObservableCollection<MyobSubAccount>>(response);
        }

        public ObservableCollection<MyobSegments> getSegments()
        {
            var response = _httpClient.GetAsync("Segments")
              .Result.Content.ReadAsStringAsync()
              .Result;

            // A body with no "Id" substring anywhere, such as an empty array "[]", yields null
            // rather than an empty collection, so callers must check for null; the test is
            // case-sensitive.
            if(response.Contains("Id"))
            return JsonConvert.DeserializeObject<ObservableCollection<MyobSegments>>(response);

            return null;
        }

        public ObservableCollection<MyobSegmentValues> getSegmentValues()
        {
            var response = _httpClient.GetAsync("SegmentValues")
              .Result.Content.ReadAsStringAsync()
              .Result;

            return JsonConvert.DeserializeObject<ObservableCollection<MyobSegmentValues>>(response);
        }



        /// <summary>
        ///     Log out of the current session
        /// </summary>
        void IDisposable.Dispose()
        {
            logout();
        }

        /// <summary>
        /// Also disposes the HttpClient, so the service cannot be used after logout; a second
        /// call does nothing.
        /// </summary>
        public void logout()
        {
            // The flag is set before the request, so if the logout post throws, later calls still
            // return here and the client is left undisposed.
            if (_loggedOut)
                return;
            _loggedOut = true;
            // Wait blocks until the server answers and wraps any failure in AggregateException;
            // the response status is not checked.
            _httpClient.PostAsync(_acumaticaBaseUrl + "/entity/auth/logout", new ByteArrayContent(new byte[0])).Wait();
            _httpClient.Dispose();
        }
    }
}
