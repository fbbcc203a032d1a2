// Stand-in for the WCF RIA Services client's domain context and its HTTP client (System.ServiceModel.DomainServices.Client:
// DomainContext, EntityQuery, LoadOperation, SubmitOperation, DomainClient, WebDomainClient; .ApplicationServices.WebContextBase)
// and for System.ServiceModel.Web.WebGetAttribute.
// Wire format, spoken with the server replacement (stubs/WebGarnetra.Web/ZxbgDomainService.cs); {svc} is the context's service
// uri, resolved against Application.Current.Host.Source when relative:
//   GET  {svc}/GetXxx          -> JSON array of the set's rows, each an object keyed by the entity's DataMember names
//   POST {svc}/SubmitChanges   <- JSON array of {"Id": n, "Operation": "Insert"|"Update"|"Delete", "Set": "xxx", "Entity": row}
//                              -> the same entries, "Entity" as stored (an insert carries its new "ID")
// "xxx" is the set's name: its query's name without "Get", lower case (GetYhs -> yhs), read from the contract interface.
// Loads and submits run off the UI thread and complete on it (the SynchronizationContext current when they start), counted
// as outstanding operations; an error nobody handles is thrown there, as RIA throws it.
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class DomainOperationException : Exception
    {
        public DomainOperationException(string message, Exception innerException = null) : base(message, innerException) { }
    }

    /// <summary>
    /// This stub has no cancellation, unlike RIA's OperationBase, which offers Cancel and
    /// CanCancel.
    /// </summary>
    public abstract class OperationBase
    {
        public event EventHandler Completed;
        public Exception Error { get; private set; }
        public bool HasError => Error != null;
        private bool _errorHandled;

        /// <summary>The caller has dealt with the error: it is not thrown at completion.</summary>
        public void MarkErrorAsHandled() => _errorHandled = true;

        internal void Complete(Exception error)
        {
            Error = error;
            Completed?.Invoke(this, EventArgs.Empty);
            if (error != null && !_errorHandled) throw error;
        }
    }

    /// <summary>
    /// Empty in this stub, unlike RIA's LoadOperation, which also exposes the loaded Entities; here
    /// the rows reach only the entity set.
    /// </summary>
    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity { }

    public sealed class SubmitOperation : OperationBase { }

    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName) { QueryName = queryName; }
        public string QueryName { get; }
    }

    /// <summary>
    /// Empty in this stub and used only so SetName can find the contract's query method by its
    /// return type; RIA's QueryResult carries the rows and a total count.
    /// </summary>
    [DataContract]
    public sealed class QueryResult<T> { }

    [DataContract]
    public sealed class DomainServiceFault { }

    public sealed class ChangeSetEntry
    {
        internal ChangeSetEntry(int id, Entity entity, string operation) { Id = id; Entity = entity; Operation = operation; }
        public int Id { get; }
        public Entity Entity { get; }
        public string Operation { get; }
    }

    public abstract class DomainClient
    {
        internal abstract Task<JsonArray> Query(string queryName);
        internal abstract Task<JsonArray> Submit(JsonArray changeSet);
        internal abstract string SetName(Type entityType);
    }

    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly Uri _serviceUri;

        public WebDomainClient(Uri serviceUri) { _serviceUri = serviceUri; }

        private Uri Operation(string name) =>
            new Uri((_serviceUri.IsAbsoluteUri ? _serviceUri : new Uri(Application.Current.Host.Source, _serviceUri)) + "/" + name);

        internal override Task<JsonArray> Query(string queryName)
        {
            Uri uri = Operation(queryName);
            return Task.Run(async () => JsonNode.Parse(await Http.GetStringAsync(uri)).AsArray());
        }

        internal override Task<JsonArray> Submit(JsonArray changeSet)
        {
            Uri uri = Operation("SubmitChanges");
            var content = new StringContent(changeSet.ToJsonString(), Encoding.UTF8, "application/json");
            return Task.Run(async () =>
            {
                using HttpResponseMessage response = await Http.PostAsync(uri, content);
                string body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) throw new HttpRequestException((int)response.StatusCode + " " + body);
                return JsonNode.Parse(body).AsArray();
            });
        }

        internal override string SetName(Type entityType) =>
            typeof(TContract).GetMethods().First(m => m.ReturnType == typeof(QueryResult<>).MakeGenericType(entityType))
                .Name.Substring("EndGet".Length).ToLowerInvariant();
    }

    public abstract class DomainContext : INotifyPropertyChanged
    {
        private readonly DomainClient _client;
        private EntityContainer _container;
        private int _loads;

        protected DomainContext(DomainClient domainClient) { _client = domainClient; }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsLoading => _loads > 0;
        public bool HasChanges { get; private set; }
        public bool IsSubmitting { get; private set; }

        public EntityContainer EntityContainer
        {
            get
            {
                if (_container == null)
                {
                    _container = CreateEntityContainer();
                    _container.Changed = UpdateHasChanges;
                }
                return _container;
            }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>Checks the query method's arguments against its parameters' validation attributes.</summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            foreach (ParameterInfo p in GetType().GetMethod(methodName).GetParameters())
                Validator.ValidateValue(parameters[p.Name], new ValidationContext(this) { MemberName = p.Name }, p.GetCustomAttributes<ValidationAttribute>());
        }

        /// <summary>
        /// The parameters, hasSideEffects and isComposable are dropped and the query keeps only its
        /// name, so the server gets no arguments; RIA's EntityQuery keeps the parameters and sends
        /// them.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
            where TEntity : Entity => new EntityQuery<TEntity>(queryName);

        /// <summary>Asks the server for the query's rows and merges them into the entity set.</summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity>();
            Task<JsonArray> work = _client.Query(query.QueryName);
            if (_loads++ == 0) RaisePropertyChanged(nameof(IsLoading));
            Run(work, (rows, error) =>
            {
                try
                {
                    if (error == null) EntityContainer.GetEntitySet<TEntity>().Merge(rows);
                    operation.Complete(error == null ? null
                        : new DomainOperationException($"Load operation failed for query '{query.QueryName}'. {error.Message}", error));
                }
                finally
                {
                    if (--_loads == 0) RaisePropertyChanged(nameof(IsLoading));
                }
            });
            return operation;
        }

        /// <summary>Sends the added, changed and removed entities; the server's answer (new keys) is applied to them.</summary>
        public SubmitOperation SubmitChanges()
        {
            if (IsSubmitting) throw new InvalidOperationException("A SubmitChanges operation is already in progress.");
            var changes = new List<ChangeSetEntry>();
            foreach (EntitySet set in EntityContainer.Sets)
            {
                foreach (Entity e in set.List.Where(e => e.State == EntityState.New || e.State == EntityState.Modified))
                    changes.Add(new ChangeSetEntry(changes.Count, e, e.State == EntityState.New ? "Insert" : "Update"));
                foreach (Entity e in set.Removed)
                    changes.Add(new ChangeSetEntry(changes.Count, e, "Delete"));
            }
            if (changes.Where(c => c.Operation != "Delete").Select(c => c.Entity.Validate()).ToList().Contains(false))
                throw new DomainOperationException("Submit operation failed validation. Please inspect Entity.ValidationErrors for each entity in error.");

            var operation = new SubmitOperation();
            Task<JsonArray> work = _client.Submit(new JsonArray(changes.Select(c => (JsonNode)new JsonObject
            {
                ["Id"] = c.Id, ["Operation"] = c.Operation, ["Set"] = _client.SetName(c.Entity.GetType()), ["Entity"] = c.Entity.ToJson(),
            }).ToArray()));
            IsSubmitting = true;
            RaisePropertyChanged(nameof(IsSubmitting));
            Run(work, (results, error) =>
            {
                if (error == null)
                {
                    foreach (JsonObject result in results)
                    {
                        ChangeSetEntry change = changes[(int)result["Id"]];
                        if (change.Operation == "Delete")
                        {
                            change.Entity.Set.Removed.Remove(change.Entity);
                            change.Entity.State = EntityState.Detached;
                        }
                        else
                        {
                            change.Entity.Apply(result["Entity"].AsObject());
                            change.Entity.State = EntityState.Unmodified;
                        }
                    }
                    UpdateHasChanges();
                }
                IsSubmitting = false;
                RaisePropertyChanged(nameof(IsSubmitting));
                operation.Complete(error == null ? null : new DomainOperationException("Submit operation failed. " + error.Message, error));
            });
            return operation;
        }

        /// <summary>
        /// userState is ignored in this stub; in RIA it is kept on the returned operation as
        /// UserState.
        /// </summary>
        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            SubmitOperation operation = SubmitChanges();
            operation.Completed += (sender, e) => callback(operation);
            return operation;
        }

        private void UpdateHasChanges()
        {
            bool hasChanges = EntityContainer.Sets.Any(s => s.Removed.Count > 0 || s.List.Any(e => e.State == EntityState.New || e.State == EntityState.Modified));
            if (hasChanges == HasChanges) return;
            HasChanges = hasChanges;
            RaisePropertyChanged(nameof(HasChanges));
        }

        private void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>Waits for the work off the UI thread, then runs the completion on the UI thread; counted as an outstanding operation.</summary>
        private static void Run(Task<JsonArray> work, Action<JsonArray, Exception> complete)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            context.OperationStarted();
            work.ContinueWith(t => context.Post(_ =>
            {
                try { complete(t.IsFaulted ? null : t.Result, t.Exception?.GetBaseException()); }
                finally { context.OperationCompleted(); }
            }, null));
        }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    public abstract class WebContextBase
    {
        private static WebContextBase _current;

        protected WebContextBase() { _current = this; }

        public static WebContextBase Current => _current ?? throw new InvalidOperationException("The WebContext has not been created.");
    }
}

namespace System.ServiceModel.Web
{
    /// <summary>
    /// Empty here; the framework's WebGetAttribute also has properties such as UriTemplate and
    /// ResponseFormat.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class WebGetAttribute : Attribute { }
}
