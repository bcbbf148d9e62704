// Stand-in for the scenarios service (TestDomainServices-TestProvider_Scenarios.svc) that TestProvider_Scenarios
// loads from. It listens in this process at the address it is made with and answers each query by its name
// from the entities its caller adds.
using System;
using System.Collections.Generic;
using System.Linq;
using OpenRiaServices.DomainServices.Client;

namespace TestDomainServices
{
    public sealed class ScenariosService : DomainClient
    {
        private readonly List<Entity> entities = new List<Entity>();

        public ScenariosService(Uri address)
        {
            Listen(address);
        }

        public EntityQuery LastQuery { get; private set; }

        public void Add(Entity entity)
        {
            entities.Add(entity);
        }

        protected override IEnumerable<TEntity> Query<TEntity>(EntityQuery<TEntity> query)
        {
            LastQuery = query;
            IEnumerable<Entity> answer = Answer(query, entities.OfType<TEntity>());
            return answer == null ? null : answer.Cast<TEntity>().Where(query.Filter).ToList();
        }

        private IEnumerable<Entity> Answer(EntityQuery query, IEnumerable<Entity> all)
        {
            switch (query.QueryName)
            {
                case "GetCitiesInState":
                case "GetCitiesInStateWithCaching":
                case "GetCitiesInStateWithCaching2":
                    return all.OfType<CityWithCacheData>().Where(c => c.StateName == (string)query.Parameters["state"]);
                case "GetCitiesWithCachingAndThrow":
                case "GetMixedTypesThrow":
                    throw new InvalidOperationException("The query " + query.QueryName + " failed on the service.");
                case "GetAReturnNull":
                case "GetAsReturnNull":
                    return null;
                case "CreateAndGetSideEffectsObjects":
                    TestSideEffects created = new TestSideEffects { Name = (string)query.Parameters["name"] };
                    entities.Add(created);
                    return new[] { created };
                case "GetMixedTypes_Primitive":
                case "GetMixedTypes_Nullable":
                case "GetMixedTypes_Predefined":
                    return all.OfType<MixedType>().Where(m => m.ID == (string)query.Parameters["idToChange"]);
                default:
                    return all;
            }
        }
    }
}
