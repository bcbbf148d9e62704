// Stand-in for the client side of OpenRiaServices.DomainServices (OpenRiaServices.DomainServices.Client),
// with only the members this project calls. Loads are synchronous, and a WebDomainClient reaches the
// services that listen in this process, not a web server.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace OpenRiaServices.DomainServices.Client
{
    public abstract class Entity
    {
        internal string Identity
        {
            get { return string.Join("\0", GetType().GetProperties().Where(p => p.IsDefined(typeof(KeyAttribute), true)).Select(p => p.GetValue(this))); }
        }
    }

    public sealed class EntitySet<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly Dictionary<string, TEntity> entities = new Dictionary<string, TEntity>();

        internal TEntity Merge(TEntity entity)
        {
            TEntity existing;
            if (!entities.TryGetValue(entity.Identity, out existing))
            {
                entities.Add(entity.Identity, existing = entity);
            }
            return existing;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return entities.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class EntityContainer
    {
        private readonly Dictionary<Type, object> entitySets = new Dictionary<Type, object>();

        /// <summary>
        /// In this stub, a type that has no set yet gets a new empty one. In OpenRiaServices, an
        /// EntityContainer throws InvalidOperationException for an entity type it holds no
        /// EntitySet for.
        /// </summary>
        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            object entitySet;
            if (!entitySets.TryGetValue(typeof(TEntity), out entitySet))
            {
                entitySets.Add(typeof(TEntity), entitySet = new EntitySet<TEntity>());
            }
            return (EntitySet<TEntity>)entitySet;
        }
    }

    public abstract class EntityQuery
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
        {
            QueryName = queryName;
            Parameters = parameters;
            HasSideEffects = hasSideEffects;
            IsComposable = isComposable;
        }

        public string QueryName { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }
        public bool HasSideEffects { get; private set; }
        public bool IsComposable { get; private set; }
    }

    public sealed class EntityQuery<TEntity> : EntityQuery where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable, Func<TEntity, bool> filter)
            : base(queryName, parameters, hasSideEffects, isComposable)
        {
            Filter = filter;
        }

        // What the composed Where clauses keep.
        public Func<TEntity, bool> Filter { get; private set; }

        public EntityQuery<TEntity> Where(Expression<Func<TEntity, bool>> predicate)
        {
            if (!IsComposable)
            {
                throw new NotSupportedException("The query " + QueryName + " is not composable.");
            }
            Func<TEntity, bool> added = predicate.Compile();
            return new EntityQuery<TEntity>(QueryName, Parameters, HasSideEffects, IsComposable, e => Filter(e) && added(e));
        }
    }

    public sealed class LoadOperation<TEntity> where TEntity : Entity
    {
        internal LoadOperation(IEnumerable<TEntity> entities, Exception error)
        {
            Entities = entities;
            Error = error;
        }

        public IEnumerable<TEntity> Entities { get; private set; }
        public Exception Error { get; private set; }
    }

    public abstract class DomainClient
    {
        internal static readonly Dictionary<Uri, DomainClient> Listeners = new Dictionary<Uri, DomainClient>();

        // Makes this client answer the queries that a WebDomainClient sends to the address.
        protected void Listen(Uri address)
        {
            Listeners[address] = this;
        }

        protected internal abstract IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity;
    }

    public sealed class WebDomainClient<TContract> : DomainClient
    {
        public WebDomainClient(Uri serviceUri)
        {
            ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; private set; }

        protected internal override IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            DomainClient service;
            if (!Listeners.TryGetValue(ServiceUri, out service))
            {
                throw new InvalidOperationException("No service listens at " + ServiceUri + ".");
            }
            return service.Query(query);
        }
    }

    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;

        protected DomainContext(DomainClient domainClient)
        {
            this.domainClient = domainClient;
            EntityContainer = new EntityContainer();
        }

        protected EntityContainer EntityContainer { get; private set; }

        /// <summary>
        /// Any failure comes back in Error and is never thrown here. In OpenRiaServices, a load
        /// error that no callback marks as handled is thrown.
        /// </summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            try
            {
                EntitySet<TEntity> entitySet = EntityContainer.GetEntitySet<TEntity>();
                IEnumerable<TEntity> loaded = domainClient.Query(query) ?? Enumerable.Empty<TEntity>();
                return new LoadOperation<TEntity>(loaded.Select(entitySet.Merge).ToList(), null);
            }
            catch (Exception error)
            {
                return new LoadOperation<TEntity>(new List<TEntity>(), error);
            }
        }

        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            MethodInfo method = GetType().GetMethod(methodName);
            if (method == null)
            {
                throw new MissingMethodException(GetType().Name, methodName);
            }
            foreach (KeyValuePair<string, object> parameter in parameters ?? new Dictionary<string, object>())
            {
                ParameterInfo info = method.GetParameters().Single(p => p.Name == parameter.Key);
                Validator.ValidateValue(parameter.Value, new ValidationContext(this) { MemberName = parameter.Key }, info.GetCustomAttributes<ValidationAttribute>());
            }
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters, hasSideEffects, isComposable, e => true);
        }
    }
}
