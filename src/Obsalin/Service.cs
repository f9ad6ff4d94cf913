/*
 * Client side of the backend API: the interface names, the request and response shapes, and
 * Detect. Detect posts a request object as JSON and reads back a typed ServiceResponse. A thrown
 * exception, or a body that deserializes to null, becomes a response with Status Error instead of
 * an exception, so callers check the response rather than catch.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class AppInterfaces
    {
        public const string CreateListInputData = "CreateListInputData";
        public const string GetListInputData = "GetListInputData";
        public const string SaveDataBox = "SaveDataBox";
    }

    public enum ResponseStatus { Success, Warning, Error }

    public static class ResponseStatusExtensions
    {
        /// <summary>
        /// Success has no style; Warning and Error give "warning" and "error".
        /// </summary>
        public static string LogStatusStyle(this ResponseStatus status) => status == ResponseStatus.Success ? "" : status.ToString().ToLower();

        public static bool BreakLine(this ResponseStatus status) => status != ResponseStatus.Success;
    }

    public class ServiceResponse
    {
        public bool IsSuccess { get; set; }
        public string ResponseText { get; set; }
        public string Message { get; set; }
        public ResponseStatus Status { get; set; }
    }

    public class ServiceResponse<T> : ServiceResponse
    {
        public T Response { get; set; }
    }

    public class UIntegerResponse : ServiceResponse<int>
    {
    }

    public class SaveDataRequest
    {
        public string FromTable { get; set; }
        public bool IsSentAll { get; set; }
        public string FilterItems { get; set; }
    }

    public class DictionaryRequest : Dictionary<string, object>
    {
        /// <summary>
        /// Lets a collection initialiser take KeyValuePair items, such as those from
        /// FrmWithCallBack's Dictionary helper. A repeated key overwrites the earlier value instead
        /// of throwing.
        /// </summary>
        public void Add(KeyValuePair<string, object> item) => this[item.Key] = item.Value;
    }

    /// <summary>
    /// The backend client: posts the request as JSON to App.ApiUrl + the interface's name.
    /// </summary>
    public static class Service
    {
        /// <summary>
        /// A single client shared by every call.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public static async Task<T> Detect<T>(object owner, string name, object request) where T : ServiceResponse, new()
        {
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                using (var response = await Http.PostAsync(App.ApiUrl.TrimEnd('/') + "/" + name, content))
                {
                    // The status code is not consulted: a JSON body from a 404 is deserialized
                    // like any other. Only a body that gives null, such as an empty one, is
                    // replaced by the status line. A body that is not JSON throws and is caught
                    // below.
                    return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync())
                        ?? new T { Message = $"{(int)response.StatusCode} {response.ReasonPhrase}", Status = ResponseStatus.Error };
                }
            }
            catch (Exception ex)
            {
                return new T { Message = ex.Message, Status = ResponseStatus.Error };
            }
        }
    }
}
