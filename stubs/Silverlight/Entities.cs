// Stand-in for the WCF RIA Services client's entities (System.ServiceModel.DomainServices.Client: Entity, EntitySet,
// EntityContainer) and its RoundtripOriginalAttribute. An entity tracks its state in its set, validates against its data
// annotations as RIA does (errors are kept in ValidationErrors; SubmitChanges refuses an entity that has any), and travels
// as JSON keyed by its DataMember names (see DomainContext.cs for the wire format).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class RoundtripOriginalAttribute : Attribute { }
}

namespace System.ServiceModel.DomainServices.Client
{
    internal enum EntityState { Detached, Unmodified, Modified, New, Deleted }

    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        private readonly List<ValidationResult> _errors = new List<ValidationResult>();
        private bool _applying;
        internal EntitySet Set;
        internal EntityState State;

        public event PropertyChangedEventHandler PropertyChanged;

        public ICollection<ValidationResult> ValidationErrors => _errors;
        public bool HasValidationErrors => _errors.Count > 0;

        public virtual object GetIdentity() => null;

        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (!_applying && State == EntityState.Unmodified) State = EntityState.Modified;
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            Set?.Container.Changed?.Invoke();
        }

        /// <summary>Checks the value against the property's validation attributes and keeps what fails in ValidationErrors.</summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            if (_applying) return;
            var results = new List<ValidationResult>();
            Validator.TryValidateProperty(value, new ValidationContext(this) { MemberName = propertyName }, results);
            _errors.RemoveAll(r => r.MemberNames.Contains(propertyName));
            _errors.AddRange(results);
        }

        /// <summary>Validates the whole entity, as RIA does before it submits it.</summary>
        internal bool Validate()
        {
            _errors.Clear();
            return Validator.TryValidateObject(this, new ValidationContext(this), _errors, true);
        }

        internal JsonObject ToJson()
        {
            var row = new JsonObject();
            foreach ((PropertyInfo p, string name) in DataMembers(GetType()))
                row[name] = JsonSerializer.SerializeToNode(p.GetValue(this), p.PropertyType);
            return row;
        }

        /// <summary>Takes the row's values, as RIA does when it deserializes: no validation, no change tracking.</summary>
        internal void Apply(JsonObject row)
        {
            _applying = true;
            try
            {
                foreach ((PropertyInfo p, string name) in DataMembers(GetType()))
                    if (row.TryGetPropertyValue(name, out JsonNode value)) p.SetValue(this, value?.Deserialize(p.PropertyType));
            }
            finally
            {
                _applying = false;
            }
        }

        private static IEnumerable<(PropertyInfo, string)> DataMembers(Type type) =>
            from p in type.GetProperties()
            let member = p.GetCustomAttribute<DataMemberAttribute>()
            where member != null
            select (p, member.Name ?? p.Name);
    }

    [Flags]
    public enum EntitySetOperations { None = 0, Add = 1, Edit = 2, Remove = 4, All = 7 }

    public abstract class EntitySet : IEnumerable
    {
        internal readonly List<Entity> List = new List<Entity>();
        internal readonly List<Entity> Removed = new List<Entity>();
        internal EntityContainer Container;

        internal abstract Entity Create();

        protected void AddEntity(Entity entity)
        {
            if (Removed.Remove(entity)) entity.State = EntityState.Modified;
            else if (entity.State == EntityState.Detached) entity.State = EntityState.New;
            else throw new InvalidOperationException("The entity is already in an EntitySet.");
            entity.Set = this;
            List.Add(entity);
            Container.Changed?.Invoke();
        }

        protected void RemoveEntity(Entity entity)
        {
            if (!List.Remove(entity)) throw new InvalidOperationException("The specified entity is not contained in this EntitySet.");
            if (entity.State == EntityState.New) entity.State = EntityState.Detached;
            else { entity.State = EntityState.Deleted; Removed.Add(entity); }
            Container.Changed?.Invoke();
        }

        /// <summary>Detaches every entity of the set, its pending changes with it.</summary>
        public void Clear()
        {
            foreach (Entity entity in List.Concat(Removed)) { entity.State = EntityState.Detached; entity.Set = null; }
            List.Clear();
            Removed.Clear();
            Container.Changed?.Invoke();
        }

        /// <summary>Adds the loaded rows whose key is not in the set yet; entities already here keep their current values.</summary>
        internal void Merge(JsonArray rows)
        {
            foreach (JsonObject row in rows)
            {
                Entity entity = Create();
                entity.Apply(row);
                if (List.Concat(Removed).Any(e => Equals(e.GetIdentity(), entity.GetIdentity()))) continue;
                entity.Set = this;
                entity.State = EntityState.Unmodified;
                List.Add(entity);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        internal EntitySet(EntityContainer container) { Container = container; }

        public void Add(TEntity entity) => AddEntity(entity);
        public void Remove(TEntity entity) => RemoveEntity(entity);

        internal override Entity Create() => Activator.CreateInstance<TEntity>();

        public IEnumerator<TEntity> GetEnumerator() => List.Cast<TEntity>().GetEnumerator();
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> _sets = new Dictionary<Type, EntitySet>();

        /// <summary>Called when an entity of a set is added, removed or changed (the context recomputes HasChanges).</summary>
        internal Action Changed;

        internal IEnumerable<EntitySet> Sets => _sets.Values;

        /// <summary>
        /// The set's allowed operations are ignored, so adding, editing and removing always succeed
        /// here, unlike RIA, which throws for an operation the set does not allow.
        /// </summary>
        protected void CreateEntitySet<TEntity>(EntitySetOperations setOperations) where TEntity : Entity =>
            _sets.Add(typeof(TEntity), new EntitySet<TEntity>(this));

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity => (EntitySet<TEntity>)_sets[typeof(TEntity)];
    }
}
