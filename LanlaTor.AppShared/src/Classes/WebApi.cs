/*
 * Sends JSON requests to a base address over one shared HttpClient and reports outcomes only
 * through the Completed and Failed events, since the request methods are async void and cannot be
 * awaited. Before posting, any DtoBase argument without Authentication is given WebApiAuth. The
 * encrypted variants wrap the JSON in DtoEncrypted using Encryption, and the generic one unwraps
 * and decrypts the reply the same way. Starting any request while another is pending cancels every
 * pending request on the client, so only the latest call is expected to finish.
 */
using LanlaTor.AppShared.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace LanlaTor.AppShared.Classes
{
    public class WebApi
    {
        /// <summary>
        /// Shared by every call; calling CancelPendingRequests on it aborts all of its requests at
        /// once, not just one.
        /// </summary>
        private HttpClient m_HttpClient;
        private string m_baseAddress;
        /// <summary>
        /// Built from the constructor's password and salt; the other end must derive the same key
        /// from the same pair for payloads to round-trip.
        /// </summary>
        private Encryption m_Enc;
        public DtoWebApiAuth WebApiAuth { get; set; }

        /// <summary>
        /// Raised with the deserialized reply as the sender and the route as the event argument.
        /// </summary>
        public event EventHandler<string> Completed;
        /// <summary>
        /// Raised with the failure text (reason phrase or exception message) as the sender and the
        /// route as the event argument.
        /// </summary>
        public event EventHandler<string> Failed;

        /// <summary>
        /// Set true just before a request is sent and false once a response or exception arrives;
        /// IsRunning reads it, and each request checks it to decide whether to cancel before
        /// sending.
        /// </summary>
        private bool hasPendingRequest;
        /// <summary>
        /// Local time at which the most recent request started; it stays DateTime.MinValue before
        /// the first request.
        /// </summary>
        private DateTime lastRequest = DateTime.MinValue;

        public WebApi(string baseAddress, string password, byte[] salt)
        {
            m_baseAddress = baseAddress;
            WebApiAuth = null;
            m_HttpClient = new HttpClient();

            m_Enc = new Encryption(password, salt);
        }

        public WebApi(string baseAddress, string password, byte[] salt, DtoWebApiAuth webApiAuth)
        {
            m_baseAddress = baseAddress;
            WebApiAuth = webApiAuth;
            m_HttpClient = new HttpClient();

            m_Enc = new Encryption(password, salt);
        }

        public bool IsRunning
        {
            get
            {
                return hasPendingRequest;
            }
        }

        public DateTime LastRequest
        {
            get
            {
                return lastRequest;
            }
        }

        /// <summary>
        /// Exceptions from cancelling are swallowed; each cancelled call then lands in its own
        /// catch and raises Failed.
        /// </summary>
        public void CancelPendingRequests()
        {
            try
            {
                if (IsRunning)
                {
                    m_HttpClient.CancelPendingRequests();
                }
            }
            catch { }
        }

        internal virtual string GetUrl(string route)
        {
            string url = m_baseAddress;
            if (url.EndsWith("/"))
            {
                url = url.Remove(url.Length - 1);
            }
            if (!route.StartsWith("/"))
            {
                url += "/";
            }
            url += route;
            url = Uri.EscapeUriString(url);
            return url;
        }

        public async void GetData<T>(string route)
        {
            try
            {
                if (hasPendingRequest)
                {
                    try
                    {
                        m_HttpClient.CancelPendingRequests();
                    }
                    catch { }
                }

                // Marked pending before the await so that a call made while this one is in flight
                // cancels it.
                hasPendingRequest = true;
                lastRequest = DateTime.Now;
                // A request cancelled by a later call throws here and is reported through Failed
                // with the cancellation message.
                HttpResponseMessage response = await m_HttpClient.GetAsync(GetUrl(route));
                if (response.IsSuccessStatusCode)
                {
                    hasPendingRequest = false;
                    string content = await response.Content.ReadAsStringAsync();
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new IsoDateTimeConverter());
                    // Reply JSON is read with IsoDateTimeConverter; a malformed body throws into
                    // the catch and raises Failed instead of Completed.
                    T ret = JsonConvert.DeserializeObject<T>(content, settings);

                    if (Completed != null)
                        Completed(ret, route);
                }
                else
                {
                    hasPendingRequest = false;
                    if (Failed != null)
                        Failed(response.ReasonPhrase, route);
                }
            }
            catch (Exception ex)
            {
                hasPendingRequest = false;
                if (Failed != null)
                    Failed(ex.Message, route);
            }
        }

        public async void PostData<T>(string route, object obj)
        {
            try
            {
                if (WebApiAuth != null)
                {
                    // Matches DtoBase and any subclass. The caller's object is modified in place,
                    // and an Authentication it already carries is kept.
                    if (obj.GetType().Equals(typeof(Dto.DtoBase)) || obj.GetType().GetTypeInfo().IsSubclassOf(typeof(Dto.DtoBase)))
                    {
                        DtoBase dtoBase = (Dto.DtoBase)obj;
                        if (dtoBase != null && dtoBase.Authentication == null)
                        {
                            dtoBase.Authentication = WebApiAuth;
                        }
                    }
                }

                // Serialized before the pending check, so a serialization error raises Failed
                // without cancelling the earlier request.
                StringContent httpContent = new StringContent(JsonConvert.SerializeObject(obj, Formatting.Indented, new IsoDateTimeConverter()), Encoding.UTF8, "application/json");

                if (hasPendingRequest)
                {
                    try
                    {
                        m_HttpClient.CancelPendingRequests();
                    }
                    catch { }
                }

                hasPendingRequest = true;
                lastRequest = DateTime.Now;
                HttpResponseMessage response = await m_HttpClient.PostAsync(GetUrl(route), httpContent);
                if (response.IsSuccessStatusCode)
                {
                    hasPendingRequest = false;
                    string content = await response.Content.ReadAsStringAsync();
                    JsonSerializerSettings settings = new JsonSerializerSettings();
                    settings.Converters.Add(new IsoDateTimeConverter());
                    T ret = JsonConvert.DeserializeObject<T>(content, settings);

                    if (Completed != null)
                        Completed(ret, route);
                }
                else
                {
                    hasPendingRequest = false;
                    if (Failed != null)
                        Failed(response.ReasonPhrase, route);
                }
            }
            catch (Exception ex)
            {
                hasPendingRequest = false;
                if (Failed != null)
                    Failed(ex.Message, route);
            }
        }

        public async void PostDataEncrypted<T>(string route, object obj)
        {
            try
            {
                if (WebApiAuth != null)
                {
                    if (obj.GetType().Equals(typeof(Dto.DtoBase)) || obj.GetType().GetTypeInfo().IsSubclassOf(typeof(Dto.DtoBase)))
                    {
                        DtoBase dtoBase = (Dto.DtoBase)obj;
                        if (dtoBase != null && dtoBase.Authentication == null)
                        {
                            dtoBase.Authentication = WebApiAuth;
                        }
                    }
                }

                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.Converters.Add(new IsoDateTimeConverter());

                var tmpJson = JsonConvert.SerializeObject(obj, Formatting.Indented, new IsoDateTimeConverter());
                // The JSON is UTF-8 encoded, compressed and encrypted, and the resulting byte
                // array is sent as DtoEncrypted's Data, which Json.NET writes as a base64 string.
                DtoEncrypted enc = new Dto.DtoEncrypted(m_Enc.Encrypt(tmpJson));
                var httpContent = new StringContent(JsonConvert.SerializeObject(enc, Formatting.Indented, new IsoDateTimeConverter()), Encoding.UTF8, "application/json");

                if (hasPendingRequest)
                {
                    try
                    {
                        m_HttpClient.CancelPendingRequests();
                    }
                    catch { }
                }

                hasPendingRequest = true;
                lastRequest = DateTime.Now;
                HttpResponseMessage response = await m_HttpClient.PostAsync(GetUrl(route), httpContent);
                if (response.IsSuccessStatusCode)
                {
                    hasPendingRequest = false;
                    var content = await response.Content.ReadAsByteArrayAsync();
                    // The reply must be DtoEncrypted JSON whose Data decrypts, with the same key,
                    // to UTF-8 JSON for T; any mismatch throws and raises Failed.
                    var tmpEnc = JsonConvert.DeserializeObject<DtoEncrypted>(Encoding.UTF8.GetString(content), settings);

                    var decrypted = m_Enc.Decrypt(tmpEnc.Data);
                    var decryptedObject = JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(decrypted), settings);

                    if (Completed != null)
                        Completed(decryptedObject, route);
                }
                else
                {
                    hasPendingRequest = false;
                    if (Failed != null)
                        Failed(response.ReasonPhrase, route);
                }
            }
            catch (Exception ex)
            {
                hasPendingRequest = false;
                if (Failed != null)
                    Failed(ex.Message, route);
            }
        }

        /// <summary>
        /// Fire-and-forget variant: success raises no event and the response body is ignored; only
        /// a non-success status or an exception raises Failed.
        /// </summary>
        public async void PostDataEncrypted(string route, object obj)
        {
            try
            {
                if (WebApiAuth != null)
                {
                    if (obj.GetType().Equals(typeof(Dto.DtoBase)) || obj.GetType().GetTypeInfo().IsSubclassOf(typeof(Dto.DtoBase)))
                    {
                        DtoBase dtoBase = (Dto.DtoBase)obj;
                        if (dtoBase != null && dtoBase.Authentication == null)
                        {
                            dtoBase.Authentication = WebApiAuth;
                        }
                    }
                }

                var tmpJson = JsonConvert.SerializeObject(obj, Formatting.Indented, new IsoDateTimeConverter());
                DtoEncrypted enc = new Dto.DtoEncrypted(m_Enc.Encrypt(tmpJson));
                var httpContent = new StringContent(JsonConvert.SerializeObject(enc, Formatting.Indented, new IsoDateTimeConverter()), Encoding.UTF8, "application/json");

                if (hasPendingRequest)
                {
                    try
                    {
                        m_HttpClient.CancelPendingRequests();
                    }
                    catch { }
                }

                hasPendingRequest = true;
                lastRequest = DateTime.Now;
                HttpResponseMessage response = await m_HttpClient.PostAsync(GetUrl(route), httpContent);
                // Cleared before the status check because both outcomes end the request.
                hasPendingRequest = false;
                if (!response.IsSuccessStatusCode)
                {
                    if (Failed != null)
                        Failed(response.ReasonPhrase, route);
                }
            }
            catch (Exception ex)
            {
                hasPendingRequest = false;
                if (Failed != null)
                    Failed(ex.Message, route);
            }
        }
    }
}
