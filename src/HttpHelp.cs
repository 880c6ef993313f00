/*
 * Provides two blocking HTTP helpers: a GET that returns the response body as text, and a form
 * POST that returns the reply decoded as UTF-8. GetHtml lets errors propagate to the caller, while
 * PostJsonHtml hides them and returns an empty string.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace obvinia.utils
{
    public class HttpHelp
    {
        public static string GetHtml(string url)
        {
            using var httpClient = new System.Net.Http.HttpClient();
            System.Uri u = new System.Uri(url);
            //发送Get请求
            using var result = httpClient.GetAsync(u).Result;
            // A non-2xx status throws here, so callers get a body only from successful responses;
            // .Result blocks the calling thread until the request completes.
            result.EnsureSuccessStatusCode();
           string strResult= result.Content.ReadAsStringAsync().Result;
           

            return strResult;
        }

        public static string PostJsonHtml(string url, Dictionary<string, string> dic)
        {
            string strResult = "";
            try
            {

                using WebClient webClient = new WebClient();
                NameValueCollection postValues = new NameValueCollection();
                foreach (var item in dic)
                {
                    postValues.Add(item.Key, item.Value);
                }
                // The values are sent as a URL-encoded form rather than JSON, and keys are unique
                // because they come from a dictionary.
                byte[] responseArray = webClient.UploadValues(url, "POST", postValues);
                strResult = Encoding.UTF8.GetString(responseArray);
                return strResult;
            }
            catch
            {
                // Any failure, including a network error or a non-success status, returns the
                // empty string set at the start.
                return strResult;
            }
        }

    }
}
