// Stand-in for the vendored QL web-API client (QL.Core): posts each request as JSON to the game's web address.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace QL.Core
{
    public interface IQLRequest<T> where T : QLResponse
    {
        // Path of the API under the base address.
        string ApiName { get; }
    }

    public class QLResponse
    {
        public bool IsError;
        public string ErrMsg;
    }

    public class DefaultQLClient
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        // The web address setting; it points at this machine.
        static string BaseAddress
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("GOPHER_WEB_URL");
                url = string.IsNullOrEmpty(url) ? "http://127.0.0.1:18080/" : url;
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        // The stand-in server neither signs nor checks requests, so key and secret are not sent.
        public DefaultQLClient(string appKey, string appSecret)
        {
        }

        // Never throws: a failed call gives a response with IsError set.
        public T Execute<T>(IQLRequest<T> request) where T : QLResponse
        {
            try
            {
                using (var message = new HttpRequestMessage(HttpMethod.Post, BaseAddress + request.ApiName))
                {
                    message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                    using (HttpResponseMessage answer = http.Send(message))
                    using (var reader = new StreamReader(answer.Content.ReadAsStream(), Encoding.UTF8))
                    {
                        string body = reader.ReadToEnd();
                        if (!answer.IsSuccessStatusCode)
                        {
                            return Error<T>(string.Format("HTTP {0} {1}", (int)answer.StatusCode, body));
                        }
                        return JsonConvert.DeserializeObject<T>(body) ?? Error<T>("empty answer");
                    }
                }
            }
            catch (Exception e)
            {
                return Error<T>(e.Message);
            }
        }

        static T Error<T>(string msg) where T : QLResponse
        {
            T rsp = (T)Activator.CreateInstance(typeof(T));
            rsp.IsError = true;
            rsp.ErrMsg = msg;
            return rsp;
        }
    }
}
