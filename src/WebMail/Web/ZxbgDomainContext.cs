namespace WebMail.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;


    /// <summary>
    /// 符合 ZxbgDomainService 域操作的域环境。
    /// </summary>
    public sealed partial class ZxbgDomainContext : DomainContext {

        /// <summary>
        /// 初始化 <see cref="ZxbgDomainContext"/> 类的新实例。
        /// </summary>
        public ZxbgDomainContext() : 
                this(new WebDomainClient<IZxbgDomainServiceContract>(new System.Uri("WebGarnetra-ZxbgDomainService.svc", System.UriKind.Relative))) {
        }
        
        /// <summary>
        /// 初始化 <see cref="ZxbgDomainContext"/> 类的新实例。
        /// </summary>
        /// <param name="serviceUri">域服务的 URI。</param>
        public ZxbgDomainContext(System.Uri serviceUri) : 
                this(new WebDomainClient<IZxbgDomainServiceContract>(serviceUri)) {
        }

        /// <summary>
        /// 初始化 <see cref="ZxbgDomainContext"/> 类的新实例。
        /// </summary>
        /// <param name="domainClient">域服务的 <see cref="DomainClient" /> 实例。</param>
        public ZxbgDomainContext(DomainClient domainClient) : 
                base(domainClient) {
        }

        /// <summary>
        /// 获取 NewsItem 实体集。
        /// </summary>
        public EntitySet<NewsItem> Departments {
            // GetEntitySet finds the set by entity type, so this property returns the NewsItem set
            // whatever its own name. It throws if the container created no set for that type.
            get {
                return this.EntityContainer.GetEntitySet<NewsItem>();
            }
        }

        /// <summary>
        /// 获取 UploadedFile 实体集。
        /// </summary>
        public EntitySet<UploadedFile> UnitLectures {
            // Every read returns the one UploadedFile set held by this context's container, so
            // entities from repeated loads and adds accumulate in it.
            get {
                return this.EntityContainer.GetEntitySet<UploadedFile>();
            }
        }

        /// <summary>
        /// 获取 FileFolder 实体集。
        /// </summary>
        public EntitySet<FileFolder> PersonalClassifications {
            // The lookup is by type: this is the FileFolder set, and a second property over
            // FileFolder would return the same instance.
            get {
                return this.EntityContainer.GetEntitySet<FileFolder>();
            }
        }

        /// <summary>
        /// 获取 FileRecord 实体集。
        /// </summary>
        public EntitySet<FileRecord> grswtxes {
            // This returns the FileRecord set. The property name is used by callers and bindings,
            // not by the lookup, so renaming it does not change which set comes back.
            get {
                return this.EntityContainer.GetEntitySet<FileRecord>();
            }
        }

        /// <summary>
        /// 获取 FileEntry 实体集。
        /// </summary>
        public EntitySet<FileEntry> PersonalSalaries {
            // The FileEntry set lives as long as this context. Entities loaded through a different
            // context instance are not in it.
            get {
                return this.EntityContainer.GetEntitySet<FileEntry>();
            }
        }

        /// <summary>
        /// 获取 FileRecord2 实体集。
        /// </summary>
        public EntitySet<FileRecord2> PersonalAllocations {
            // This is the FileRecord2 set, distinct from the FileRecord set because the lookup
            // matches the exact type.
            get {
                return this.EntityContainer.GetEntitySet<FileRecord2>();
            }
        }

        /// <summary>
        /// 获取 FileCategory 实体集。
        /// </summary>
        public EntitySet<FileCategory> PublicClassifications {
            // The PublicSets part exposes this same set under a second name, so both properties
            // must keep returning FileCategory.
            get {
                return this.EntityContainer.GetEntitySet<FileCategory>();
            }
        }

        /// <summary>
        /// 获取 UploadedFile2 实体集。
        /// </summary>
        public EntitySet<UploadedFile2> PublicAllocations {
            // The PublicSets part exposes this same set under a second name, so both properties
            // must keep returning UploadedFile2.
            get {
                return this.EntityContainer.GetEntitySet<UploadedFile2>();
            }
        }

        /// <summary>
        /// 获取 Contact 实体集。
        /// </summary>
        public EntitySet<Contact> DailyAccounts {
            // This returns the Contact set. Changes made here stay on the client until
            // SubmitChanges sends them.
            get {
                return this.EntityContainer.GetEntitySet<Contact>();
            }
        }

        /// <summary>
        /// 获取 Announcement 实体集。
        /// </summary>
        public EntitySet<Announcement> SystemAnnouncements {
            // This returns the Announcement set from the container. The set exists because the
            // container constructor registers Announcement.
            get {
                return this.EntityContainer.GetEntitySet<Announcement>();
            }
        }

        /// <summary>
        /// 获取 UserMessage 实体集。
        /// </summary>
        public EntitySet<UserMessage> yhlies {
            // This returns the UserMessage set. Names are matched by type, so the property
            // spelling may differ freely from the entity name.
            get {
                return this.EntityContainer.GetEntitySet<UserMessage>();
            }
        }

        /// <summary>
        /// 获取 UserPermission 实体集。
        /// </summary>
        public EntitySet<UserPermission> UserPermissions {
            // This returns the UserPermission set. Any UserPermission entity added here is sent by
            // the next submit of this context.
            get {
                return this.EntityContainer.GetEntitySet<UserPermission>();
            }
        }

        /// <summary>
        /// 获取 UserProfile 实体集。
        /// </summary>
        public EntitySet<UserProfile> Users {
            // This returns the UserProfile set. Entities in it are identified by their ID through
            // GetIdentity, so reloading a row updates the existing instance.
            get {
                return this.EntityContainer.GetEntitySet<UserProfile>();
            }
        }

        /// <summary>
        /// 创建获取所有 NewsItem 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<NewsItem> GetBmsQuery() {
            // The name passed must equal this method's name, because ValidateMethod checks the
            // call against the metadata recorded for that name. Null means no parameters.
            this.ValidateMethod("GetBmsQuery", null);
            // The query name must match the service operation. False for side effects lets the
            // query go as an HTTP GET, matching the WebGet contract. True for composable lets
            // callers add Where, OrderBy, Skip or Take, which are sent to the service.
            return base.CreateQuery<NewsItem>("GetBms", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 UploadedFile 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<UploadedFile> GetDwxslsQuery() {
            // ValidateMethod is keyed by the method name string, so renaming the method without
            // changing this string breaks validation.
            this.ValidateMethod("GetDwxslsQuery", null);
            // The query name must match the service's GetDwxsls operation. The query is composable
            // and free of side effects, so it is issued as a GET.
            return base.CreateQuery<UploadedFile>("GetDwxsls", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 FileFolder 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<FileFolder> GetGrflsQuery() {
            this.ValidateMethod("GetGrflsQuery", null);
            // Each execution loads results into the FileFolder set, merging with entities that are
            // already there by identity.
            return base.CreateQuery<FileFolder>("GetGrfls", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 FileRecord 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<FileRecord> GetGrswtxesQuery() {
            // Null parameters must agree with the service operation, which takes none.
            this.ValidateMethod("GetGrswtxesQuery", null);
            // The query name must match the GetGrswtxes operation of the service, and the result
            // type must match what that operation returns.
            return base.CreateQuery<FileRecord>("GetGrswtxes", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 FileEntry 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<FileEntry> GetGrxslsQuery() {
            this.ValidateMethod("GetGrxslsQuery", null);
            // Composable, so a filter added by the caller narrows what the service returns rather
            // than being applied after loading.
            return base.CreateQuery<FileEntry>("GetGrxsls", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 FileRecord2 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<FileRecord2> GetGrzyfbsQuery() {
            this.ValidateMethod("GetGrzyfbsQuery", null);
            // The result type FileRecord2 decides which entity set the loaded rows go into.
            return base.CreateQuery<FileRecord2>("GetGrzyfbs", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 FileCategory 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<FileCategory> GetGyflsQuery() {
            this.ValidateMethod("GetGyflsQuery", null);
            // Results go into the FileCategory set, which is also visible through the gyfls
            // property.
            return base.CreateQuery<FileCategory>("GetGyfls", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 UploadedFile2 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<UploadedFile2> GetGyzyfbsQuery() {
            this.ValidateMethod("GetGyzyfbsQuery", null);
            // Results go into the UploadedFile2 set, which is also visible through the gyzyfbs
            // property.
            return base.CreateQuery<UploadedFile2>("GetGyzyfbs", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 Contact 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<Contact> GetRjzcsQuery() {
            this.ValidateMethod("GetRjzcsQuery", null);
            // The query name must match the GetRjzcs operation on the service. The query is sent
            // as a GET with no parameters.
            return base.CreateQuery<Contact>("GetRjzcs", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 Announcement 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<Announcement> GetXtggsQuery() {
            this.ValidateMethod("GetXtggsQuery", null);
            // Loaded Announcement entities merge into the existing set, so repeated loads do not
            // duplicate rows that have the same identity.
            return base.CreateQuery<Announcement>("GetXtggs", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 UserMessage 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<UserMessage> GetYhliesQuery() {
            this.ValidateMethod("GetYhliesQuery", null);
            // The query name must match the GetYhlies operation of the service, and the loaded
            // rows go into the UserMessage set.
            return base.CreateQuery<UserMessage>("GetYhlies", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 UserPermission 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<UserPermission> GetYhqxesQuery() {
            this.ValidateMethod("GetYhqxesQuery", null);
            // The query name must match the GetYhqxes operation of the service, and the loaded
            // rows go into the UserPermission set.
            return base.CreateQuery<UserPermission>("GetYhqxes", null, false, true);
        }

        /// <summary>
        /// 创建获取所有 UserProfile 实体的新 <see cref="EntityQuery{T}"/>。
        /// </summary>
        public EntityQuery<UserProfile> GetYhsQuery() {
            this.ValidateMethod("GetYhsQuery", null);
            // Rows load into the Users set and are matched by ID, so a reload refreshes instances
            // already held there.
            return base.CreateQuery<UserProfile>("GetYhs", null, false, true);
        }

        /// <summary>
        /// 创建 ZxbgDomainContext 上下文中的实体类型的新 <see cref="EntityContainer"/> 实例。
        /// </summary>
        protected override EntityContainer CreateEntityContainer() {
            // The base class calls this when it first needs a container. A new instance per
            // context means no entity set is shared between contexts.
            return new ZxbgEntityContainer();
        }


        /// <summary>
        /// 作为客户端 ZxbgDomainContext 上下文中的实体类型的容器。无法继承此类。
        /// </summary>
        internal sealed partial class ZxbgEntityContainer : EntityContainer {
            
            /// <summary>
            /// Every type that the set properties and queries use must be registered here.
            /// GetEntitySet for an unregistered type throws.
            /// </summary>
            public ZxbgEntityContainer() {
                // EntitySetOperations.All allows add, edit and remove on the client. A submit
                // still fails for any change the service offers no operation for.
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
                // UserProfile is registered here so the Users property and GetYhsQuery have a set
                // to fill.
                this.CreateEntitySet<UserProfile>(EntitySetOperations.All);
                this.CreateEntitySet<UserMessage>(EntitySetOperations.All);
                this.CreateEntitySet<UserPermission>(EntitySetOperations.All);
            }
        }


        /// <summary>
        /// 域服务请求的客户端的合同接口。
        /// </summary>
        [System.ServiceModel.ServiceContractAttribute()]
        public interface IZxbgDomainServiceContract {
            
            /// <summary>
            /// 域服务 GetBms 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetBms", ReplyAction="http://tempuri.org/ZxbgDomainService/GetBmsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetBmsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetBms(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetBms。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<NewsItem> EndGetBms(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetDwxsls 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetDwxsls", ReplyAction="http://tempuri.org/ZxbgDomainService/GetDwxslsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetDwxslsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetDwxsls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetDwxsls。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<UploadedFile> EndGetDwxsls(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGrfls 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGrfls", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrflsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrflsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrfls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGrfls。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<FileFolder> EndGetGrfls(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGrswtxes 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGrswtxes", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrswtxesResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrswtxesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrswtxes(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGrswtxes。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<FileRecord> EndGetGrswtxes(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGrxsls 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGrxsls", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrxslsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrxslsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrxsls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGrxsls。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<FileEntry> EndGetGrxsls(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGrzyfbs 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGrzyfbs", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGrzyfbsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGrzyfbsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGrzyfbs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGrzyfbs。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<FileRecord2> EndGetGrzyfbs(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGyfls 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGyfls", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGyflsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGyflsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGyfls(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGyfls。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<FileCategory> EndGetGyfls(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetGyzyfbs 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetGyzyfbs", ReplyAction="http://tempuri.org/ZxbgDomainService/GetGyzyfbsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetGyzyfbsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetGyzyfbs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetGyzyfbs。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<UploadedFile2> EndGetGyzyfbs(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetRjzcs 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetRjzcs", ReplyAction="http://tempuri.org/ZxbgDomainService/GetRjzcsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetRjzcsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetRjzcs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetRjzcs。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<Contact> EndGetRjzcs(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetXtggs 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetXtggs", ReplyAction="http://tempuri.org/ZxbgDomainService/GetXtggsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetXtggsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetXtggs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetXtggs。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<Announcement> EndGetXtggs(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetYhlies 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetYhlies", ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhliesResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhliesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhlies(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetYhlies。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<UserMessage> EndGetYhlies(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetYhqxes 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetYhqxes", ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhqxesResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhqxesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhqxes(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetYhqxes。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<UserPermission> EndGetYhqxes(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 GetYhs 操作的异步客户端包装。
            /// </summary>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/GetYhs", ReplyAction="http://tempuri.org/ZxbgDomainService/GetYhsResponse")]
            [System.ServiceModel.Web.WebGetAttribute()]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/GetYhsDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginGetYhs(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 GetYhs。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            QueryResult<UserProfile> EndGetYhs(System.IAsyncResult result);
            
            /// <summary>
            /// 域服务 SubmitChanges 操作的异步客户端包装。
            /// </summary>
            /// <param name="changeSet">包含要提交到服务器的所有变更的更改集。</param>
            /// <param name="callback">异步回调。</param>
            /// <param name="asyncState">异步结果。</param>
            [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ZxbgDomainService/SubmitChanges", ReplyAction="http://tempuri.org/ZxbgDomainService/SubmitChangesResponse")]
            [System.ServiceModel.FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/ZxbgDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            System.IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// 终止域操作 SubmitChanges。
            /// </summary>
            /// <param name="result">挂起操作的异步结果。</param>
            /// <returns>操作结果。</returns>
            /// <exception cref="DomainOperationException">发生失败。异常的 Message 属性提供有关故障的其他信息。</exception>
            /// <exception cref="DomainException">操作结果失败。异常列表存储在 Errors 属性中。</exception>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}
