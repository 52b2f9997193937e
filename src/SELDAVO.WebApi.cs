/*
 * Sends HTTP requests to a web service and turns its JSON answers into model objects. Every
 * request method builds its own HttpClient and lets PrepareRequest adjust the client and URL. It
 * then sends the request and hands the answer to ProcessResponse.
 * SwaggerException.ThrowUnlessOkAsync turns any status other than 200 into an exception, and only
 * after that is the body parsed through the model's static FromJson. The models are JSON shapes
 * read and written by Json.NET that raise PropertyChanged whenever a property takes a different
 * value. DownloadFileAsync instead streams a file body into a caller's stream and reports its
 * progress to an IDownloadProgressHandler.
 */
using System = global::System;
using System_Collections_Generic = global::System.Collections.Generic;
using System_ComponentModel = global::System.ComponentModel;
using System_Dynamic = global::System.Dynamic;
using System_Linq = global::System.Linq;
using System_Net_Http = global::System.Net.Http;
using System_Net_Http_Headers = global::System.Net.Http.Headers;
using System_Threading = global::System.Threading;
using System_Threading_Tasks = global::System.Threading.Tasks;
using Newtonsoft_Json = global::Newtonsoft.Json;
using System_Collections_ObjectModel = global::System.Collections.ObjectModel;

namespace SELDAVO.WebApi
{
    public partial class AccountClient
    {
        /// <summary>
        /// Joined to each request path by plain string concatenation, with no separator handling,
        /// so a value ending in "/" produces a path that starts with "//api/...". It is read when
        /// each call starts, so changing it affects only later requests.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Runs before each request with the new HttpClient and the URL by reference, so an
        /// implementing declaration can add headers to the client or rewrite the address. Under C#
        /// rules for partial methods, if no implementation exists the call does nothing and the URL
        /// stays as built.
        /// </summary>
        partial void PrepareRequest(System_Net_Http.HttpClient request, ref string url);

        /// <summary>
        /// Runs with every answer before its status is checked, so an implementation sees error
        /// answers too, including those that ThrowUnlessOkAsync turns into exceptions right
        /// afterwards.
        /// </summary>
        partial void ProcessResponse(System_Net_Http.HttpClient request, System_Net_Http.HttpResponseMessage response);

        /// <summary>
        /// Signs in; the session's cookie and XSRF token go into the settings for every client.
        /// </summary>
        public async System_Threading_Tasks.Task<CurrentUserContainerModel> LoginAsync(LoginViewModel model)
        {
            // Each call creates its own client and disposes it when the call ends. Nothing set on
            // a client carries over to the next request, so any per-request setup has to come from
            // PrepareRequest.
            using (var client_ = new System_Net_Http.HttpClient())
            {
                var url_ = BaseUrl + "/api/Account/Login";
                PrepareRequest(client_, ref url_);
                // The model must not be null. Json.NET throws while serializing if UserName or
                // Password is null, because both are marked Required.Always, and that happens
                // before any request is sent.
                var content_ = new System_Net_Http.StringContent(model.ToJson(), global::System.Text.Encoding.UTF8, "application/json");
                using (var response_ = await client_.PostAsync(url_, content_).ConfigureAwait(false))
                {
                    ProcessResponse(client_, response_);
                    // 400 is the one error status this operation parses. A 400 answer throws
                    // SwaggerException<ApiError> with the body read as ApiError. Any other status
                    // except 200, for example 500, throws a plain SwaggerException that holds only
                    // the raw body.
                    await SwaggerException.ThrowUnlessOkAsync(response_, 400).ConfigureAwait(false);
                    // Reached only on 200. The "user" key is marked AllowNull, so the body must
                    // contain that key, either as null or as an object. A body without the key
                    // makes Json.NET throw on read.
                    return CurrentUserContainerModel.FromJson(await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
        }

        /// <summary>
        /// The signed-in user; its User is null when not signed in.
        /// </summary>
        public async System_Threading_Tasks.Task<CurrentUserContainerModel> GetCurrentUserAsync()
        {
            using (var client_ = new System_Net_Http.HttpClient())
            {
                var url_ = BaseUrl + "/api/Account/CurrentUser";
                PrepareRequest(client_, ref url_);
                using (var response_ = await client_.GetAsync(url_).ConfigureAwait(false))
                {
                    ProcessResponse(client_, response_);
                    // No error statuses are passed, so every answer other than 200, including 401,
                    // throws a plain SwaggerException whose Response holds the raw body and which
                    // has no parsed ApiError.
                    await SwaggerException.ThrowUnlessOkAsync(response_).ConfigureAwait(false);
                    return CurrentUserContainerModel.FromJson(await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
        }
    }

    public partial class AdminClient
    {
        public string BaseUrl { get; set; }
    }

    public partial class ServerClient
    {
        public string BaseUrl { get; set; }
    }

    public partial class RepositoryClient
    {
        public string BaseUrl { get; set; }

        /// <summary>
        /// Same hook contract as in AccountClient: it can change the client and the URL before the
        /// request is sent.
        /// </summary>
        partial void PrepareRequest(System_Net_Http.HttpClient request, ref string url);

        partial void ProcessResponse(System_Net_Http.HttpClient request, System_Net_Http.HttpResponseMessage response);

        /// <summary>
        /// The mods, mod sets and servers for the signed-in user.
        /// </summary>
        public async System_Threading_Tasks.Task<RepositoryIndexViewModel> GetIndexAsync()
        {
            using (var client_ = new System_Net_Http.HttpClient())
            {
                var url_ = BaseUrl + "/api/Repository/Index";
                PrepareRequest(client_, ref url_);
                using (var response_ = await client_.GetAsync(url_).ConfigureAwait(false))
                {
                    ProcessResponse(client_, response_);
                    // Only 401 is parsed as ApiError here. Every other status except 200 throws
                    // the untyped SwaggerException.
                    await SwaggerException.ThrowUnlessOkAsync(response_, 401).ConfigureAwait(false);
                    // All five index keys are marked AllowNull, so Json.NET requires each of them
                    // in the body, although their values may be null. A missing key throws while
                    // reading.
                    return RepositoryIndexViewModel.FromJson(await response_.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
        }

        /// <summary>
        /// Copies a file of the mod into destination chunk by chunk, reporting each chunk to the
        /// progress handler, and the bytes of each whole second as its DownloadSpeed.
        /// </summary>
        public async System_Threading_Tasks.Task DownloadFileAsync(int modId, RepositoryFileType fileType, global::System.IO.Stream destination, IDownloadProgressHandler progressHandler)
        {
            using (var client_ = new System_Net_Http.HttpClient())
            {
                var url_ = BaseUrl + "/api/Repository/DownloadFile";
                PrepareRequest(client_, ref url_);
                // The cast converts the enum by its underlying number, not by member name.
                // RepositoryFileType and FileDownloadRequestModelRepositoryFileType therefore have
                // to match number for number.
                var model = new FileDownloadRequestModel { ModId = modId, RepositoryFileType = (FileDownloadRequestModelRepositoryFileType)fileType };
                // Built as an HttpRequestMessage rather than sent with PostAsync so that SendAsync
                // can take a completion option.
                var request_ = new System_Net_Http.HttpRequestMessage(System_Net_Http.HttpMethod.Post, url_)
                {
                    Content = new System_Net_Http.StringContent(model.ToJson(), global::System.Text.Encoding.UTF8, "application/json"),
                };
                // ResponseHeadersRead makes SendAsync return as soon as the headers arrive and
                // leaves the body on the network. A large file is then copied in chunks instead of
                // being buffered whole in memory first.
                using (var response_ = await client_.SendAsync(request_, System_Net_Http.HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
                {
                    ProcessResponse(client_, response_);
                    // For 400, 401 and 404, ThrowUnlessOkAsync reads the whole error body and
                    // parses it as ApiError. Any other status except 200 throws the plain
                    // exception. Nothing reaches destination unless the status is 200.
                    await SwaggerException.ThrowUnlessOkAsync(response_, 400, 401, 404).ConfigureAwait(false);
                    // The file name comes from the Content-Disposition header, so a successful
                    // answer must carry that header with a file name. Surrounding double quotes
                    // are trimmed, so a header value of "mods.zip" in quotes becomes mods.zip.
                    progressHandler.DownloadTask = response_.Content.Headers.ContentDisposition.FileName.Trim('"');
                    // GetValueOrDefault gives 0 when the answer has no Content-Length header. The
                    // handler then sees a size of 0 while bytes still arrive.
                    progressHandler.DownloadSize = (ulong)response_.Content.Headers.ContentLength.GetValueOrDefault();
                    // Each ReadAsync fills at most 81920 bytes and may return fewer. It returns 0
                    // only at the end of the body, which ends the loop.
                    var buffer = new byte[81920];
                    // Counts the bytes of this call only and starts at 0. It feeds
                    // DownloadedAmount, while DownloadedTotalBytes is added onto whatever value
                    // the handler already held.
                    ulong downloaded = 0;
                    // Times the current speed window. It starts before the body stream is opened,
                    // so the first window also includes that wait.
                    var second = global::System.Diagnostics.Stopwatch.StartNew();
                    using (var body = await response_.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    {
                        int read;
                        while ((read = await body.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                        {
                            // Each chunk is written before the counters change, so reported
                            // progress never runs ahead of what destination has received.
                            await destination.WriteAsync(buffer, 0, read).ConfigureAwait(false);
                            downloaded += (ulong)read;
                            progressHandler.DownloadedAmount = downloaded;
                            progressHandler.DownloadedTotalBytes += (ulong)read;
                            // The per-second counter lives on DownloadProgressHandlerBase, not on
                            // progressHandler or in this call. This method never resets it when a
                            // download starts, so whatever the counter already held, or bytes
                            // added elsewhere, go into the next reported speed.
                            DownloadProgressHandlerBase.BytesThisSecond += (ulong)read;
                            // Checked only after a chunk arrives, so a window lasts at least a
                            // second and usually a little longer. For example, if 25 full chunks
                            // arrive and the 25th lands at 1020 ms, DownloadSpeed becomes 25 ×
                            // 81920 = 2,048,000. During a stall nothing is reported until the next
                            // chunk. Bytes that arrive after the last report stay in the counter
                            // when the loop ends.
                            if (second.ElapsedMilliseconds >= 1000)
                            {
                                progressHandler.DownloadSpeed = DownloadProgressHandlerBase.BytesThisSecond;
                                // Zeroing the counter and restarting the timer together opens the
                                // next window, so each report covers only the bytes counted since
                                // the previous report.
                                DownloadProgressHandlerBase.BytesThisSecond = 0;
                                second.Restart();
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// An answer of the web service with an unexpected status code.
    /// </summary>
    public class SwaggerException : global::System.Exception
    {
        /// <summary>
        /// The numeric HTTP status of the answer, for example 404, copied from the response at
        /// throw time.
        /// </summary>
        public int StatusCode { get; private set; }

        /// <summary>
        /// The body of the answer, as text.
        /// </summary>
        public string Response { get; private set; }

        /// <summary>
        /// Keeps the status and the raw body alongside the message. innerException is null
        /// everywhere it is used here.
        /// </summary>
        public SwaggerException(string message, int statusCode, string response, global::System.Exception innerException)
            : base(message, innerException)
        {
            StatusCode = statusCode;
            Response = response;
        }

        /// <summary>
        /// Returns on 200. An operation's error statuses throw SwaggerException&lt;ApiError&gt; with the
        /// body read as ApiError; any other status throws SwaggerException.
        /// </summary>
        internal static async System_Threading_Tasks.Task ThrowUnlessOkAsync(System_Net_Http.HttpResponseMessage response, params int[] apiErrorStatuses)
        {
            // Only exactly 200 passes. Other 2xx codes, such as 201 or 204, fall through and throw
            // like any error status.
            var status = (int)response.StatusCode;
            if (status == 200)
                return;
            // The body is read before the exception type is chosen, so both kinds of exception
            // carry it in Response.
            var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // With no statuses passed, the params array is empty and this test is always false, so
            // only the plain exception can be thrown.
            if (System_Linq.Enumerable.Contains(apiErrorStatuses, status))
                throw new SwaggerException<ApiError>("The web service answered with an error (" + status + ").", status, body, ApiError.FromJson(body), null);
            throw new SwaggerException("The HTTP status code of the response was not expected (" + status + ").", status, body, null);
        }
    }

    /// <summary>
    /// An error answer whose body was read as TResult.
    /// </summary>
    public class SwaggerException<TResult> : SwaggerException
    {
        /// <summary>
        /// The error body parsed as TResult, next to the raw text in Response.
        /// </summary>
        public TResult Result { get; private set; }

        public SwaggerException(string message, int statusCode, string response, TResult result, global::System.Exception innerException)
            : base(message, statusCode, response, innerException)
        {
            Result = result;
        }
    }

    /// <summary>
    /// Sign-in request body, serialized by LoginAsync through ToJson. Json.NET rejects a null
    /// UserName or Password when writing and rejects JSON that lacks either key when reading. A
    /// null RememberMe is left out of the written JSON, but the "rememberMe" key must be present
    /// when reading.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class LoginViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        private string _userName;
        private string _password;
        private bool? _rememberMe;
    
        [Newtonsoft_Json.JsonProperty("userName", Required = Newtonsoft_Json.Required.Always)]
        [System_ComponentModel.DataAnnotations.Required]
        public string UserName
        {
            get { return _userName; }
            set 
            {
                // Notifies only on a real change. For strings, != compares contents, so assigning
                // an equal string raises no event.
                if (_userName != value)
                {
                    _userName = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("password", Required = Newtonsoft_Json.Required.Always)]
        [System_ComponentModel.DataAnnotations.Required]
        public string Password
        {
            get { return _password; }
            set 
            {
                if (_password != value)
                {
                    _password = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// AllowNull with NullValueHandling.Ignore means the key must be present when reading, with
        /// null as an allowed value. When writing, a null value is left out.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("rememberMe", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? RememberMe
        {
            get { return _rememberMe; }
            set 
            {
                // Lifted comparison on bool?: moving between null and false counts as a change and
                // raises PropertyChanged.
                if (_rememberMe != value)
                {
                    _rememberMe = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Raised with the property's name after each change. Json.NET does not serialize events,
        /// so handlers never reach the JSON.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            // Default Json.NET settings apply, with names and null handling taken from the
            // JsonProperty attributes.
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static LoginViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<LoginViewModel>(data);
        }
    
        /// <summary>
        /// CallerMemberName fills propertyName with the calling setter's property name. The handler
        /// is copied to a local first, so it cannot become null between the null check and the call
        /// if the last subscriber is removed meanwhile.
        /// </summary>
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Wraps the current user in one object. LoginAsync and GetCurrentUserAsync both return it,
    /// parsed from the body of a 200 answer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class CurrentUserContainerModel : System_ComponentModel.INotifyPropertyChanged
    {
        private CurrentUserViewModel _user;
    
        [Newtonsoft_Json.JsonProperty("user", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public CurrentUserViewModel User
        {
            get { return _user; }
            set 
            {
                // For a class type, != compares references. Assigning a new CurrentUserViewModel
                // with identical contents still raises PropertyChanged.
                if (_user != value)
                {
                    _user = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static CurrentUserContainerModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<CurrentUserContainerModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Name and roles of a user, nested under CurrentUserContainerModel.User. Both keys are marked
    /// AllowNull and must be present when read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class CurrentUserViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        private string _displayName;
        private global::System.Collections.ObjectModel.ObservableCollection<string> _roles;
    
        [Newtonsoft_Json.JsonProperty("displayName", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string DisplayName
        {
            get { return _displayName; }
            set 
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("roles", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<string> Roles
        {
            get { return _roles; }
            set 
            {
                // The comparison is by reference to the collection, so only replacing the whole
                // collection raises PropertyChanged here. Adding or removing roles is reported
                // through the ObservableCollection's own CollectionChanged event.
                if (_roles != value)
                {
                    _roles = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static CurrentUserViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<CurrentUserViewModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Error body parsed by ThrowUnlessOkAsync for the statuses an operation lists, and exposed as
    /// SwaggerException&lt;ApiError&gt;.Result. All four keys are marked AllowNull, so a body
    /// lacking any of them does not parse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class ApiError : System_ComponentModel.INotifyPropertyChanged
    {
        private string _message;
        private bool? _isError;
        private string _detail;
        /// <summary>
        /// A list of ValidationError entries. The same reference comparison as other collections
        /// applies: changing items inside the list raises no PropertyChanged on ApiError.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<ValidationError> _errors;
    
        [Newtonsoft_Json.JsonProperty("message", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Message
        {
            get { return _message; }
            set 
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Nullable, so a JSON null stays distinct from false after reading.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("isError", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? IsError
        {
            get { return _isError; }
            set 
            {
                if (_isError != value)
                {
                    _isError = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("detail", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Detail
        {
            get { return _detail; }
            set 
            {
                if (_detail != value)
                {
                    _detail = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("errors", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<ValidationError> Errors
        {
            get { return _errors; }
            set 
            {
                if (_errors != value)
                {
                    _errors = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static ApiError FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<ApiError>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One entry of ApiError.Errors with three text fields. Each key is marked AllowNull and must
    /// be present when an entry is read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class ValidationError : System_ComponentModel.INotifyPropertyChanged
    {
        private string _message;
        private string _controlID;
        private string _id;
    
        [Newtonsoft_Json.JsonProperty("message", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Message
        {
            get { return _message; }
            set 
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("controlID", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string ControlID
        {
            get { return _controlID; }
            set 
            {
                if (_controlID != value)
                {
                    _controlID = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("id", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Id
        {
            get { return _id; }
            set 
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static ValidationError FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<ValidationError>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Body of GetIndexAsync: the user's name and membership flag plus three lists. Reading
    /// requires all five keys. Writing leaves out any of them that is null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class RepositoryIndexViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so an index read with "isMember": null keeps null rather than false.
        /// </summary>
        private bool? _isMember;
        private global::System.Collections.ObjectModel.ObservableCollection<ModViewModel> _mods;
        private global::System.Collections.ObjectModel.ObservableCollection<ModSetViewModel> _modSets;
        private global::System.Collections.ObjectModel.ObservableCollection<ServerViewModel> _servers;
        private string _userName;
    
        [Newtonsoft_Json.JsonProperty("isMember", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? IsMember
        {
            get { return _isMember; }
            set 
            {
                if (_isMember != value)
                {
                    _isMember = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("mods", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<ModViewModel> Mods
        {
            get { return _mods; }
            set 
            {
                if (_mods != value)
                {
                    _mods = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("modSets", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<ModSetViewModel> ModSets
        {
            get { return _modSets; }
            set 
            {
                if (_modSets != value)
                {
                    _modSets = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("servers", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<ServerViewModel> Servers
        {
            get { return _servers; }
            set 
            {
                if (_servers != value)
                {
                    _servers = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("userName", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string UserName
        {
            get { return _userName; }
            set 
            {
                if (_userName != value)
                {
                    _userName = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static RepositoryIndexViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<RepositoryIndexViewModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One mod entry of the repository index. Name and FolderName are marked Required.Always, so
    /// JSON lacking them, or holding null for them, fails to read, and a null value fails to write.
    /// The other keys may be null but must be present when read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class ModViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        private int? _modId;
        private string _name;
        private string _folderName;
        private bool? _membersOnly;
        private bool? _hasTeamSpeakPlugin;
        private bool? _hasUserConfig;
        private bool? _runOnServer;
        private bool? _runOnClients;
        private bool? _optional;
        private global::System.Collections.ObjectModel.ObservableCollection<int> _modSets;
        private string _modGroup;
    
        [Newtonsoft_Json.JsonProperty("modId", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public int? ModId
        {
            get { return _modId; }
            set 
            {
                if (_modId != value)
                {
                    _modId = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// StringLength is enforced only by code that runs DataAnnotations validation, not by
        /// Json.NET. A two-character name therefore deserializes without error and fails only under
        /// such validation.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("name", Required = Newtonsoft_Json.Required.Always)]
        [System_ComponentModel.DataAnnotations.Required]
        [System_ComponentModel.DataAnnotations.StringLength(100, MinimumLength = 3)]
        public string Name
        {
            get { return _name; }
            set 
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Same rule, with a range of 3 to 50 characters.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("folderName", Required = Newtonsoft_Json.Required.Always)]
        [System_ComponentModel.DataAnnotations.Required]
        [System_ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string FolderName
        {
            get { return _folderName; }
            set 
            {
                if (_folderName != value)
                {
                    _folderName = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("membersOnly", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? MembersOnly
        {
            get { return _membersOnly; }
            set 
            {
                if (_membersOnly != value)
                {
                    _membersOnly = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("hasTeamSpeakPlugin", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? HasTeamSpeakPlugin
        {
            get { return _hasTeamSpeakPlugin; }
            set 
            {
                if (_hasTeamSpeakPlugin != value)
                {
                    _hasTeamSpeakPlugin = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("hasUserConfig", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? HasUserConfig
        {
            get { return _hasUserConfig; }
            set 
            {
                if (_hasUserConfig != value)
                {
                    _hasUserConfig = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("runOnServer", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? RunOnServer
        {
            get { return _runOnServer; }
            set 
            {
                if (_runOnServer != value)
                {
                    _runOnServer = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("runOnClients", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? RunOnClients
        {
            get { return _runOnClients; }
            set 
            {
                if (_runOnClients != value)
                {
                    _runOnClients = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("optional", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public bool? Optional
        {
            get { return _optional; }
            set 
            {
                if (_optional != value)
                {
                    _optional = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Holds plain int values, not ModSetViewModel objects. Nothing in this type looks them up
        /// in RepositoryIndexViewModel.ModSets.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("modSets", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<int> ModSets
        {
            get { return _modSets; }
            set 
            {
                if (_modSets != value)
                {
                    _modSets = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Unlike Name, this property has no Required attribute. StringLengthAttribute accepts
        /// null, so a missing group passes validation, while a present value must be 3 to 25
        /// characters long.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("modGroup", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        [System_ComponentModel.DataAnnotations.StringLength(25, MinimumLength = 3)]
        public string ModGroup
        {
            get { return _modGroup; }
            set 
            {
                if (_modGroup != value)
                {
                    _modGroup = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static ModViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<ModViewModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A named list of int values within RepositoryIndexViewModel.ModSets. Every key must be
    /// present when read, and null values are left out when written.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class ModSetViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        private int? _modSetId;
        private string _name;
        private global::System.Collections.ObjectModel.ObservableCollection<int> _mods;
    
        [Newtonsoft_Json.JsonProperty("modSetId", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public int? ModSetId
        {
            get { return _modSetId; }
            set 
            {
                if (_modSetId != value)
                {
                    _modSetId = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("name", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set 
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// The same int-list and reference-comparison rules as ModViewModel.ModSets apply.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("mods", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public global::System.Collections.ObjectModel.ObservableCollection<int> Mods
        {
            get { return _mods; }
            set 
            {
                if (_mods != value)
                {
                    _mods = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static ModSetViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<ModSetViewModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One game server. ModSetId links it to a ModSetViewModel of the index.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class ServerViewModel : System_ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so a JSON null leaves it empty rather than 0.
        /// </summary>
        private int? _serverId;
        private string _name;
        private int? _modSetId;
    
        [Newtonsoft_Json.JsonProperty("serverId", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public int? ServerId
        {
            get { return _serverId; }
            set 
            {
                if (_serverId != value)
                {
                    _serverId = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("name", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public string Name
        {
            get { return _name; }
            set 
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        [Newtonsoft_Json.JsonProperty("modSetId", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public int? ModSetId
        {
            get { return _modSetId; }
            set 
            {
                if (_modSetId != value)
                {
                    _modSetId = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        public static ServerViewModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<ServerViewModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Which file of which mod to download.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "8.5.6255.20253")]
    public class FileDownloadRequestModel : System_ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// DownloadFileAsync sets both fields before serializing, so its request JSON always
        /// carries both keys.
        /// </summary>
        private int? _modId;
        private FileDownloadRequestModelRepositoryFileType? _repositoryFileType;
    
        [Newtonsoft_Json.JsonProperty("modId", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public int? ModId
        {
            get { return _modId; }
            set 
            {
                if (_modId != value)
                {
                    _modId = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        /// <summary>
        /// Holds the value cast from RepositoryFileType in DownloadFileAsync. It is left out of the
        /// JSON only when null.
        /// </summary>
        [Newtonsoft_Json.JsonProperty("repositoryFileType", Required = Newtonsoft_Json.Required.AllowNull, NullValueHandling = Newtonsoft_Json.NullValueHandling.Ignore)]
        public FileDownloadRequestModelRepositoryFileType? RepositoryFileType
        {
            get { return _repositoryFileType; }
            set 
            {
                if (_repositoryFileType != value)
                {
                    _repositoryFileType = value;
                    RaisePropertyChanged();
                }
            }
        }
    
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string ToJson() 
        {
            return Newtonsoft_Json.JsonConvert.SerializeObject(this);
        }
        
        /// <summary>
        /// Reading requires both "modId" and "repositoryFileType" keys to be present, with null
        /// accepted as a value.
        /// </summary>
        public static FileDownloadRequestModel FromJson(string data)
        {
            return Newtonsoft_Json.JsonConvert.DeserializeObject<FileDownloadRequestModel>(data);
        }
    
        protected virtual void RaisePropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new System_ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
