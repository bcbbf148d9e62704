// Stand-in for Entity Framework 4 (System.Data.Entity), with only the members this project calls.
// It keeps the saved entities in memory, one store for each connection string, instead of a database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Objects.DataClasses;

namespace System.Data
{
    /// <summary>
    /// These members count from zero here. In Entity Framework they are flags (Detached 1,
    /// Unchanged 2, Added 4, Deleted 8 and Modified 16), so cast numbers differ, though a new
    /// object starts as Detached in both.
    /// </summary>
    public enum EntityState
    {
        Detached,
        Unchanged,
        Added,
        Deleted,
        Modified
    }
}

namespace System.Data.EntityClient
{
    public sealed class EntityConnection
    {
        public EntityConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }
}

namespace System.Data.Objects.DataClasses
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; }
    }

    public abstract class StructuralObject
    {
        public static T SetValidValue<T>(T value)
        {
            return value;
        }

        /// <summary>
        /// Does nothing in this stub, so changing a key property of a tracked entity goes
        /// unchecked. Entity Framework throws InvalidOperationException for that.
        /// </summary>
        protected void ReportPropertyChanging(string property)
        {
        }

        protected virtual void ReportPropertyChanged(string property)
        {
        }
    }

    public abstract class EntityObject : StructuralObject
    {
        internal readonly HashSet<string> ModifiedProperties = new HashSet<string>();
        internal string EntitySetName;

        public EntityState EntityState { get; internal set; }

        internal IEnumerable<PropertyInfo> ScalarProperties
        {
            get { return GetType().GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), true)); }
        }

        internal string Key
        {
            get { return string.Join("\0", ScalarProperties.Where(p => p.GetCustomAttribute<EdmScalarPropertyAttribute>(true).EntityKeyProperty).Select(p => p.GetValue(this))); }
        }

        internal void MarkModified(IEnumerable<string> properties)
        {
            EntityState = EntityState.Modified;
            ModifiedProperties.UnionWith(properties);
        }

        protected override void ReportPropertyChanged(string property)
        {
            if (EntityState == EntityState.Unchanged || EntityState == EntityState.Modified)
            {
                MarkModified(new[] { property });
            }
        }
    }
}

namespace System.Data.Objects
{
    public sealed class ObjectContextOptions
    {
        public bool LazyLoadingEnabled { get; set; }
    }

    public sealed class ObjectStateManager
    {
        internal readonly List<EntityObject> Entities = new List<EntityObject>();

        public void ChangeObjectState(object entity, EntityState entityState)
        {
            EntityObject tracked = Entities.FirstOrDefault(e => e == entity);
            if (tracked == null)
            {
                throw new InvalidOperationException("The object is not tracked by this context.");
            }
            tracked.ModifiedProperties.Clear();
            if (entityState == EntityState.Modified)
            {
                tracked.MarkModified(tracked.ScalarProperties.Select(p => p.Name));
            }
            tracked.EntityState = entityState;
            if (entityState == EntityState.Detached)
            {
                Entities.Remove(tracked);
            }
        }

        internal void Track(EntityObject entity, string entitySetName, EntityState entityState)
        {
            entity.EntitySetName = entitySetName;
            entity.EntityState = entityState;
            entity.ModifiedProperties.Clear();
            Entities.Add(entity);
        }
    }

    public class ObjectContext : IDisposable
    {
        private static readonly Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, object>>>> Stores =
            new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, object>>>>();

        private readonly Dictionary<string, Dictionary<string, Dictionary<string, object>>> store;

        /// <summary>
        /// The container name is ignored, and any string is taken as a connection string. Entity
        /// Framework parses it and throws ArgumentException on one it cannot read.
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
        {
            if (!Stores.TryGetValue(connectionString, out store))
            {
                store = new Dictionary<string, Dictionary<string, Dictionary<string, object>>>();
                Stores.Add(connectionString, store);
            }
            ContextOptions = new ObjectContextOptions();
            ObjectStateManager = new ObjectStateManager();
        }

        public ObjectContext(EntityClient.EntityConnection connection, string defaultContainerName)
            : this(connection.ConnectionString, defaultContainerName)
        {
        }

        public ObjectContextOptions ContextOptions { get; private set; }

        public ObjectStateManager ObjectStateManager { get; private set; }

        public ObjectSet<TEntity> CreateObjectSet<TEntity>(string entitySetName) where TEntity : EntityObject, new()
        {
            return new ObjectSet<TEntity>(this, entitySetName);
        }

        public void AddObject(string entitySetName, object entity)
        {
            ObjectStateManager.Track((EntityObject)entity, entitySetName, EntityState.Added);
        }

        public int SaveChanges()
        {
            List<EntityObject> changed = ObjectStateManager.Entities
                .Where(e => e.EntityState == EntityState.Added || e.EntityState == EntityState.Modified || e.EntityState == EntityState.Deleted)
                .ToList();
            HashSet<(string, string)> keys = new HashSet<(string, string)>(store.SelectMany(set => set.Value.Keys.Select(key => (set.Key, key))));
            foreach (EntityObject entity in changed)
            {
                (string, string) key = (entity.EntitySetName, entity.Key);
                bool added = entity.EntityState == EntityState.Added;
                if (added ? !keys.Add(key) : !keys.Contains(key))
                {
                    // A duplicate or missing key throws InvalidOperationException here, before
                    // anything is written. Entity Framework throws UpdateException instead, or
                    // OptimisticConcurrencyException when an update or delete finds no row.
                    throw new InvalidOperationException(string.Format("The key '{0}' of {1} is {2}stored.", entity.Key, entity.EntitySetName, added ? "already " : "not "));
                }
                if (entity.EntityState == EntityState.Deleted)
                {
                    keys.Remove(key);
                }
            }
            foreach (EntityObject entity in changed)
            {
                Dictionary<string, Dictionary<string, object>> rows = Rows(entity.EntitySetName);
                if (entity.EntityState == EntityState.Deleted)
                {
                    rows.Remove(entity.Key);
                    ObjectStateManager.ChangeObjectState(entity, EntityState.Detached);
                    continue;
                }
                if (entity.EntityState == EntityState.Added)
                {
                    rows[entity.Key] = new Dictionary<string, object>();
                }
                foreach (PropertyInfo property in entity.ScalarProperties.Where(p => entity.EntityState == EntityState.Added || entity.ModifiedProperties.Contains(p.Name)))
                {
                    rows[entity.Key][property.Name] = property.GetValue(entity);
                }
                ObjectStateManager.ChangeObjectState(entity, EntityState.Unchanged);
            }
            return changed.Count;
        }

        public void Dispose()
        {
            foreach (EntityObject entity in ObjectStateManager.Entities.ToList())
            {
                ObjectStateManager.ChangeObjectState(entity, EntityState.Detached);
            }
        }

        internal IEnumerable<TEntity> Read<TEntity>(string entitySetName) where TEntity : EntityObject, new()
        {
            foreach (KeyValuePair<string, Dictionary<string, object>> row in Rows(entitySetName))
            {
                TEntity entity = ObjectStateManager.Entities.OfType<TEntity>().FirstOrDefault(e => e.EntitySetName == entitySetName && e.Key == row.Key);
                if (entity == null)
                {
                    entity = new TEntity();
                    foreach (PropertyInfo property in entity.ScalarProperties)
                    {
                        property.SetValue(entity, row.Value[property.Name]);
                    }
                    ObjectStateManager.Track(entity, entitySetName, EntityState.Unchanged);
                }
                yield return entity;
            }
        }

        private Dictionary<string, Dictionary<string, object>> Rows(string entitySetName)
        {
            Dictionary<string, Dictionary<string, object>> rows;
            if (!store.TryGetValue(entitySetName, out rows))
            {
                rows = new Dictionary<string, Dictionary<string, object>>();
                store.Add(entitySetName, rows);
            }
            return rows;
        }
    }

    public sealed class ObjectSet<TEntity> : IQueryable<TEntity> where TEntity : EntityObject, new()
    {
        private readonly ObjectContext context;
        private readonly string entitySetName;
        private readonly IQueryable<TEntity> query;

        internal ObjectSet(ObjectContext context, string entitySetName)
        {
            this.context = context;
            this.entitySetName = entitySetName;
            query = new EnumerableQuery<TEntity>(context.Read<TEntity>(entitySetName));
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression
        {
            get { return query.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return query.Provider; }
        }

        public void AddObject(TEntity entity)
        {
            context.AddObject(entitySetName, entity);
        }

        /// <summary>
        /// No check is made for an entity already tracked with the same set and key. Entity
        /// Framework's Attach throws InvalidOperationException in that case.
        /// </summary>
        public void Attach(TEntity entity)
        {
            context.ObjectStateManager.Track(entity, entitySetName, EntityState.Unchanged);
        }

        public void DeleteObject(TEntity entity)
        {
            context.ObjectStateManager.ChangeObjectState(entity, EntityState.Deleted);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return query.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
