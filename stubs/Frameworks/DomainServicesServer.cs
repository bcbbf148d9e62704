// Stand-in for the server side of OpenRiaServices.DomainServices (Server, Hosting, EntityFramework),
// with only the members this project calls. A host calls Submit itself; nothing is served over a network.
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using OpenRiaServices.DomainServices.Server;

namespace OpenRiaServices.DomainServices.Hosting
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace OpenRiaServices.DomainServices.Server
{
    public enum DomainOperation
    {
        Insert,
        Update,
        Delete
    }

    public sealed class ChangeSetEntry
    {
        public ChangeSetEntry(int id, object entity, object originalEntity, DomainOperation operation)
        {
            Id = id;
            Entity = entity;
            OriginalEntity = originalEntity;
            Operation = operation;
        }

        public int Id { get; private set; }
        public object Entity { get; private set; }
        public object OriginalEntity { get; private set; }
        public DomainOperation Operation { get; private set; }
    }

    public sealed class ChangeSet
    {
        public ChangeSet(IEnumerable<ChangeSetEntry> changeSetEntries)
        {
            ChangeSetEntries = changeSetEntries.ToList();
        }

        public IEnumerable<ChangeSetEntry> ChangeSetEntries { get; private set; }

        public T GetOriginal<T>(T clientEntity) where T : class
        {
            return (T)ChangeSetEntries.First(e => e.Entity == clientEntity).OriginalEntity;
        }
    }

    public abstract class DomainService : IDisposable
    {
        protected ChangeSet ChangeSet { get; private set; }

        /// <summary>
        /// Returns nothing in this stub, whereas the public DomainService.Submit returns a bool.
        /// </summary>
        public void Submit(ChangeSet changeSet)
        {
            ChangeSet = changeSet;
            foreach (ChangeSetEntry entry in changeSet.ChangeSetEntries)
            {
                // Operations are found here only by the prefix Insert, Update or Delete and by the
                // exact entity type. OpenRiaServices also accepts prefixes such as Add, Create,
                // Change, Modify and Remove, as well as the operation attributes.
                MethodInfo method = GetType().GetMethods().Single(m => m.Name.StartsWith(entry.Operation.ToString())
                    && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == entry.Entity.GetType());
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, new[] { entry.Entity }, null);
            }
            PersistChangeSet();
        }

        protected virtual void PersistChangeSet()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}

namespace OpenRiaServices.DomainServices.EntityFramework
{
    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : System.Data.Objects.ObjectContext, new()
    {
        private TContext objectContext;

        protected TContext ObjectContext
        {
            get { return objectContext ?? (objectContext = new TContext()); }
        }

        protected override void PersistChangeSet()
        {
            ObjectContext.SaveChanges();
        }

        public override void Dispose()
        {
            if (objectContext != null)
            {
                objectContext.Dispose();
            }
        }
    }

    public static class ObjectContextExtensions
    {
        public static void AttachAsModified<T>(this ObjectSet<T> objectSet, T current, T original) where T : EntityObject, new()
        {
            objectSet.Attach(current);
            current.MarkModified(current.ScalarProperties.Where(p => original == null || !Equals(p.GetValue(current), p.GetValue(original))).Select(p => p.Name));
        }
    }
}
