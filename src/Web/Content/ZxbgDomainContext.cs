namespace WebGarnetra.Web.Content {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using WebMail.Web;
    
    
    /// <summary>
    /// The DomainContext corresponding to the 'ZxbgDomainService' DomainService.
    /// </summary>
    public sealed class ZxbgDomainContext : DomainContext {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ZxbgDomainContext"/> class.
        /// </summary>
        public ZxbgDomainContext() : 
                this(new WebDomainClient<IZxbgDomainServiceContract>(new System.Uri("Web-ZxbgDomainService.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ZxbgDomainContext"/> class with the
        /// specified service URI.
        /// </summary>
        /// <param name="serviceUri">URI of the DomainService.</param>
        public ZxbgDomainContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IZxbgDomainServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ZxbgDomainContext"/> class with the
        /// specified <see cref="DomainClient"/>.
        /// </summary>
        /// <param name="domainClient">DomainClient instance to use for the context.</param>
        public ZxbgDomainContext(DomainClient domainClient) : 
                base(domainClient) {
        }

        /// <summary>
        /// Gets the set of <see cref="NewsItem"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<NewsItem> bms
        {
            // Each of these getters looks up its set by entity type, so the type must be
            // registered in ZxbgEntityContainer or there is no set to return.
            get
            {
                // The set starts empty and fills only when GetBmsQuery() is loaded through this
                // context; later loads merge into the same set by entity identity.
                return this.EntityContainer.GetEntitySet<NewsItem>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="UploadedFile"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<UploadedFile> dwxsls
        {
            // Filled by loading GetDwxslsQuery().
            get
            {
                // Entities stay in this set until they are detached or the container is cleared,
                // so reloading does not start from an empty set.
                return this.EntityContainer.GetEntitySet<UploadedFile>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="FileFolder"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<FileFolder> grfls
        {
            // Filled by loading GetGrflsQuery().
            get
            {
                // Adding to this set only changes local state; nothing reaches the service until
                // SubmitChanges.
                return this.EntityContainer.GetEntitySet<FileFolder>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="FileRecord"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<FileRecord> grswtxes
        {
            // Filled by loading GetGrswtxesQuery().
            get
            {
                // FileRecord and FileRecord2 are separate types, so they live in separate sets and
                // never share entities.
                return this.EntityContainer.GetEntitySet<FileRecord>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="FileEntry"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<FileEntry> grxsls
        {
            // Filled by loading GetGrxslsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<FileEntry>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="FileRecord2"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<FileRecord2> grzyfbs
        {
            // Filled by loading GetGrzyfbsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<FileRecord2>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="FileCategory"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<FileCategory> gyfls
        {
            // Filled by loading GetGyflsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<FileCategory>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="UploadedFile2"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<UploadedFile2> gyzyfbs
        {
            // Filled by loading GetGyzyfbsQuery().
            get
            {
                // UploadedFile and UploadedFile2 are separate types, so they live in separate sets
                // and never share entities.
                return this.EntityContainer.GetEntitySet<UploadedFile2>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="Contact"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<Contact> rjzcs
        {
            // Filled by loading GetRjzcsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<Contact>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="Announcement"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<Announcement> xtggs
        {
            // Filled by loading GetXtggsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<Announcement>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="UserMessage"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<UserMessage> yhlies
        {
            // Filled by loading GetYhliesQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<UserMessage>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="UserPermission"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<UserPermission> yhqxes
        {
            // Filled by loading GetYhqxesQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<UserPermission>();
            }
        }

        /// <summary>
        /// Gets the set of <see cref="UserProfile"/> entity instances that have been loaded into this
        /// <see cref="ZxbgDomainContext"/>. This set will not enumerate entities that have been marked for
        /// deletion.
        /// </summary>
        public EntitySet<UserProfile> yhs
        {
            // Filled by loading GetYhsQuery().
            get
            {
                return this.EntityContainer.GetEntitySet<UserProfile>();
            }
        }

        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetBms' method.
        /// </summary>
        public EntityQuery<NewsItem> GetBmsQuery() {
            // The first argument must be this method's own name so that its metadata is found;
            // with null parameters there are no argument values to validate.
            this.ValidateMethod("GetBmsQuery", null);
            // "GetBms" must match the contract pair BeginGetBms/EndGetBms. The flags mean no side
            // effects, so the query can go out as a GET to match WebGet, and the query is
            // composable, so Where, OrderBy, Skip and Take added by the caller run on the server.
            return base.CreateQuery<NewsItem>("GetBms", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetDwxsls' method.
        /// </summary>
        public EntityQuery<UploadedFile> GetDwxslsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetDwxslsQuery", null);
            // "GetDwxsls" must match BeginGetDwxsls/EndGetDwxsls on the contract, and the same
            // flags apply as for GetBms.
            return base.CreateQuery<UploadedFile>("GetDwxsls", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGrfls' method.
        /// </summary>
        public EntityQuery<FileFolder> GetGrflsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGrflsQuery", null);
            // "GetGrfls" must match BeginGetGrfls/EndGetGrfls; the query is composable and has no
            // side effects.
            return base.CreateQuery<FileFolder>("GetGrfls", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGrswtxes' method.
        /// </summary>
        public EntityQuery<FileRecord> GetGrswtxesQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGrswtxesQuery", null);
            // "GetGrswtxes" must match BeginGetGrswtxes/EndGetGrswtxes; the query is composable
            // and has no side effects.
            return base.CreateQuery<FileRecord>("GetGrswtxes", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGrxsls' method.
        /// </summary>
        public EntityQuery<FileEntry> GetGrxslsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGrxslsQuery", null);
            // "GetGrxsls" must match BeginGetGrxsls/EndGetGrxsls; the query is composable and has
            // no side effects.
            return base.CreateQuery<FileEntry>("GetGrxsls", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGrzyfbs' method.
        /// </summary>
        public EntityQuery<FileRecord2> GetGrzyfbsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGrzyfbsQuery", null);
            // "GetGrzyfbs" must match BeginGetGrzyfbs/EndGetGrzyfbs; the query is composable and
            // has no side effects.
            return base.CreateQuery<FileRecord2>("GetGrzyfbs", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGyfls' method.
        /// </summary>
        public EntityQuery<FileCategory> GetGyflsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGyflsQuery", null);
            // "GetGyfls" must match BeginGetGyfls/EndGetGyfls; the query is composable and has no
            // side effects.
            return base.CreateQuery<FileCategory>("GetGyfls", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetGyzyfbs' method.
        /// </summary>
        public EntityQuery<UploadedFile2> GetGyzyfbsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetGyzyfbsQuery", null);
            // "GetGyzyfbs" must match BeginGetGyzyfbs/EndGetGyzyfbs; the query is composable and
            // has no side effects.
            return base.CreateQuery<UploadedFile2>("GetGyzyfbs", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetRjzcs' method.
        /// </summary>
        public EntityQuery<Contact> GetRjzcsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetRjzcsQuery", null);
            // "GetRjzcs" must match BeginGetRjzcs/EndGetRjzcs; the query is composable and has no
            // side effects.
            return base.CreateQuery<Contact>("GetRjzcs", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetXtggs' method.
        /// </summary>
        public EntityQuery<Announcement> GetXtggsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetXtggsQuery", null);
            // "GetXtggs" must match BeginGetXtggs/EndGetXtggs; the query is composable and has no
            // side effects.
            return base.CreateQuery<Announcement>("GetXtggs", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetYhlies' method.
        /// </summary>
        public EntityQuery<UserMessage> GetYhliesQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetYhliesQuery", null);
            // "GetYhlies" must match BeginGetYhlies/EndGetYhlies; the query is composable and has
            // no side effects.
            return base.CreateQuery<UserMessage>("GetYhlies", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetYhqxes' method.
        /// </summary>
        public EntityQuery<UserPermission> GetYhqxesQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetYhqxesQuery", null);
            // "GetYhqxes" must match BeginGetYhqxes/EndGetYhqxes; the query is composable and has
            // no side effects.
            return base.CreateQuery<UserPermission>("GetYhqxes", null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}" /> query for the 'GetYhs' method.
        /// </summary>
        public EntityQuery<UserProfile> GetYhsQuery() {
            // The method-name string must stay equal to this method's name if the method is
            // renamed.
            this.ValidateMethod("GetYhsQuery", null);
            // "GetYhs" must match BeginGetYhs/EndGetYhs; the query is composable and has no side
            // effects.
            return base.CreateQuery<UserProfile>("GetYhs", null, false, true);
        }
        
        /// <summary>
        /// Creates the <see cref="EntityContainer"/> for this <see cref="DomainContext"/>, called from
        /// the <see cref="DomainContext"/> constructor.
        /// </summary>
        /// <returns>The initialized <see cref="EntityContainer"/>.</returns>
        protected override EntityContainer CreateEntityContainer() {
            // This runs from the base constructor, before any derived constructor body, so it must
            // not rely on instance state set up in ZxbgDomainContext.
            return new ZxbgEntityContainer();
        }
        
        /// <summary>
        /// Returns the whole of text encoded with encoding; first and second play no part in the
        /// result. A null encoding or null text throws. For example, UTF-8 and "ab" give two bytes.
        /// </summary>
        internal static byte[] GetEncodedBytes(global::System.Text.Encoding encoding, string text, int first, int second)
        {
            // The whole string is encoded, not a slice of it.
            return encoding.GetBytes(text);
        }
        
        /// <summary>
        /// Returns the local wall-clock time, so two calls that straddle a daylight-saving change
        /// can go backwards; first and second do not affect the value.
        /// </summary>
        internal static global::System.DateTime GetCurrentTime(int first, int second)
        {
            // DateTime.Now has Kind Local, so it must be converted before it is compared with UTC
            // values.
            return global::System.DateTime.Now;
        }
        
        /// <summary>
        /// Returns only the top-level message, so inner exceptions and stack traces are dropped; a
        /// null exception throws NullReferenceException.
        /// </summary>
        internal static string GetExceptionMessage(global::System.Exception exception, int first, int second)
        {
            // The text comes from the exception type and may be localized, so it is not a stable
            // key to match on.
            return exception.Message;
        }
        
        /// <summary>
        /// Parses text as a 32-bit integer using the current culture; first and second do not
        /// affect the result.
        /// </summary>
        internal static int ParseInt(string text, int first, int second)
        {
            // Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
            // throws OverflowException outside Int32 range. For example, "42" gives 42, null gives
            // 0, and "3000000000" throws.
            return global::System.Convert.ToInt32(text);
        }
        
        /// <summary>
        /// Represents the EntityContainer for this DomainContext.
        /// </summary>
        internal sealed class ZxbgEntityContainer : EntityContainer
        {
            /// <summary>
            /// Every entity type exposed by a property or query on ZxbgDomainContext must be
            /// registered here exactly once, or that lookup finds no set.
            /// </summary>
            public ZxbgEntityContainer()
            {
                // EntitySetOperations.All lets the client add, edit and remove entities; those
                // changes reach the service only through SubmitChanges, so the service must accept
                // each kind of change it receives.
                this.CreateEntitySet<NewsItem>(EntitySetOperations.All);
                this.CreateEntitySet<UploadedFile>(EntitySetOperations.All);
                this.CreateEntitySet<FileFolder>(EntitySetOperations.All);
                this.CreateEntitySet<FileRecord>(EntitySetOperations.All);
                this.CreateEntitySet<FileEntry>(EntitySetOperations.All);
                this.CreateEntitySet<FileRecord2>(EntitySetOperations.All);
                this.CreateEntitySet<FileCategory>(EntitySetOperations.All);
                this.CreateEntitySet<UploadedFile2>(EntitySetOperations.All);
                this.CreateEntitySet<Contact>(EntitySetOperations.All);
                this.CreateEntitySet<Announcement>(EntitySetOperations.All);
                // Sets are looked up by type, not by position, so registering UserProfile before
                // UserMessage and UserPermission does not change which set a property returns.
                this.CreateEntitySet<UserProfile>(EntitySetOperations.All);
                this.CreateEntitySet<UserMessage>(EntitySetOperations.All);
                // Any new entity type needs a matching CreateEntitySet here, a property and a
                // query on the context, and a Begin/End pair on the contract.
                this.CreateEntitySet<UserPermission>(EntitySetOperations.All);
            }
        }
        
        /// <summary>
        /// Contains the service operations defined in the data domain
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IZxbgDomainServiceContract {
            
            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetBms' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetBmsResponse", Action="http://tempuri.org/ZxbgDomainService/GetBms")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetBmsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetBms(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetBms' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<NewsItem> EndGetBms(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetDwxsls' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetDwxslsResponse", Action="http://tempuri.org/ZxbgDomainService/GetDwxsls")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetDwxslsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetDwxsls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetDwxsls' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<UploadedFile> EndGetDwxsls(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGrfls' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrflsResponse", Action="http://tempuri.org/ZxbgDomainService/GetGrfls")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrflsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetGrfls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGrfls' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<FileFolder> EndGetGrfls(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGrswtxes' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrswtxesResponse", Action="http://tempuri.org/ZxbgDomainService/GetGrswtxes")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrswtxesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrswtxes(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGrswtxes' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<FileRecord> EndGetGrswtxes(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGrxsls' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrxslsResponse", Action="http://tempuri.org/ZxbgDomainService/GetGrxsls")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrxslsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetGrxsls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGrxsls' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<FileEntry> EndGetGrxsls(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGrzyfbs' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrzyfbsResponse", Action="http://tempuri.org/ZxbgDomainService/GetGrzyfbs")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrzyfbsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrzyfbs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGrzyfbs' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<FileRecord2> EndGetGrzyfbs(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGyfls' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGyflsResponse", Action="http://tempuri.org/ZxbgDomainService/GetGyfls")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGyflsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetGyfls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGyfls' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<FileCategory> EndGetGyfls(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetGyzyfbs' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetGyzyfbsResponse", Action="http://tempuri.org/ZxbgDomainService/GetGyzyfbs")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGyzyfbsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetGyzyfbs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetGyzyfbs' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<UploadedFile2> EndGetGyzyfbs(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetRjzcs' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetRjzcsResponse", Action="http://tempuri.org/ZxbgDomainService/GetRjzcs")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetRjzcsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetRjzcs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetRjzcs' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<Contact> EndGetRjzcs(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetXtggs' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetXtggsResponse", Action="http://tempuri.org/ZxbgDomainService/GetXtggs")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetXtggsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [WebGetAttribute()]
            System.IAsyncResult BeginGetXtggs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetXtggs' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<Announcement> EndGetXtggs(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetYhlies' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhliesResponse", Action="http://tempuri.org/ZxbgDomainService/GetYhlies")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhliesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhlies(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetYhlies' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<UserMessage> EndGetYhlies(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetYhqxes' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhqxesResponse", Action="http://tempuri.org/ZxbgDomainService/GetYhqxes")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhqxesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhqxes(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetYhqxes' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<UserPermission> EndGetYhqxes(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'GetYhs' operation.
            /// </summary>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [WebGetAttribute()]
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhsResponse", Action="http://tempuri.org/ZxbgDomainService/GetYhs")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'GetYhs' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            QueryResult<UserProfile> EndGetYhs(System.IAsyncResult result);

            /// <summary>
            /// Begins an asynchronous operation to invoke the 'SubmitChanges' operation.
            /// </summary>
            /// <param name="changeSet">The entity objects used for invoking this operation.</param>
            /// <param name="callback">The operation will invoke the <paramref name="callback"/> delegate when it completes.</param>
            /// <param name="asyncState">An object that contains any data needed to complete the operation when the <paramref name="callback"/> delegate is executed.</param>
            /// <returns> An <see cref="System.IAsyncResult"/> that can be used to track the state of the asynchronous operation.</returns>
            [OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ZxbgDomainService/SubmitChangesResponse", Action="http://tempuri.org/ZxbgDomainService/SubmitChanges")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous operation to invoke the 'SubmitChanges' operation.
            /// </summary>
            /// <param name="result">The <see cref="System.IAsyncResult"/> returned from the corresponding Begin method call.</param>
            /// <returns>The results returned from the operation.</returns>
            /// <exception cref="InvalidOperationException">The operation failed on the server.</exception>
            /// <exception cref="DomainOperationException">The operation failed to execute on the domain service.</exception>
            /// <exception cref="FaultException">A communications error occurred during the operation.</exception>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}
