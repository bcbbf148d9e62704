/*
 * Tests the TestProvider_Scenarios domain context against ScenariosService instances that Start
 * creates at an address and fills with entities. Each test starts a service, points a context at
 * the same address, loads a query, and then checks the entities returned, the load error, or the
 * parameters the service recorded for its last query. The first test expects the parameterless
 * constructor to reach DefaultAddress, and expects a second Start there to serve the next load.
 */
using System;
using System.Linq;
using System.Reflection;
using OpenRiaServices.DomainServices.Client;
using TestDomainServices;
using Xunit;

namespace Tests
{
    public class ScenariosTests
    {
        /// <summary>
        /// Relative address of the service that a TestProvider_Scenarios built without arguments is
        /// expected to reach.
        /// </summary>
        private static readonly Uri DefaultAddress = new Uri("TestDomainServices-TestProvider_Scenarios.svc", UriKind.Relative);

        /// <summary>
        /// Entities are added in order, and the tests rely on loads returning them in that order.
        /// </summary>
        private static ScenariosService Start(Uri address, params Entity[] entities)
        {
            ScenariosService service = new ScenariosService(address);
            foreach (Entity entity in entities)
            {
                service.Add(entity);
            }
            return service;
        }

        private static CityWithCacheData City(string name, string state)
        {
            return new CityWithCacheData { Name = name, StateName = state };
        }

        [Fact]
        public void LoadingAgainMergesByKey()
        {
            CityWithCacheData redmond = City("Redmond", "WA");
            Start(DefaultAddress, redmond);
            TestProvider_Scenarios context = new TestProvider_Scenarios();
            // The first load hands back the very object given to the service.
            Assert.Same(redmond, context.Load(context.GetCitiesQuery()).Entities.Single());

            CityWithCacheData seattle = City("Seattle", "WA");
            // The new service returns a fresh Redmond copy with the same key as the entity the
            // context already holds.
            Start(DefaultAddress, City("Redmond", "WA"), seattle);
            Assert.Equal(new[] { redmond, seattle }, context.Load(context.GetCitiesInStateQuery("WA")).Entities);
            // The context's own set holds just two cities, so the copy was merged into the
            // existing Redmond rather than added.
            Assert.Equal(new[] { redmond, seattle }, context.CityWithCacheDatas);
        }

        [Fact]
        public void TheConstructorsReachTheServiceAtTheirAddress()
        {
            Uri address = new Uri("http://localhost/scenarios.svc");
            Start(address, new B { ID = 1 });
            TestProvider_Scenarios byUri = new TestProvider_Scenarios(address);
            TestProvider_Scenarios byClient = new TestProvider_Scenarios(new WebDomainClient<ITestProvider_ScenariosContract>(address));
            Assert.Single(byUri.Load(byUri.GetBsQuery()).Entities);
            Assert.Single(byClient.Load(byClient.GetBsQuery()).Entities);

            // No service was started at this address. The load ends with an error that names the
            // address and yields no entities.
            TestProvider_Scenarios nowhere = new TestProvider_Scenarios(new Uri("http://localhost/none.svc"));
            LoadOperation<B> load = nowhere.Load(nowhere.GetBsQuery());
            Assert.Contains("http://localhost/none.svc", load.Error.Message);
            Assert.Empty(load.Entities);
        }

        [Fact]
        public void EveryQueryValidatesItsOwnNameAndOnlyOneHasSideEffects()
        {
            TestProvider_Scenarios context = new TestProvider_Scenarios();
            // Picks every public method that returns EntityQuery or a subclass. The count of 48
            // guards against queries being added or dropped unnoticed.
            MethodInfo[] methods = typeof(TestProvider_Scenarios).GetMethods().Where(m => typeof(EntityQuery).IsAssignableFrom(m.ReturnType)).ToArray();
            Assert.Equal(48, methods.Length);
            foreach (MethodInfo method in methods)
            {
                // Value-type parameters get their default, such as 0 for int and false for bool.
                // Reference types get null.
                object[] arguments = method.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                EntityQuery query = (EntityQuery)method.Invoke(context, arguments);
                // A query's name is the method name without its "Query" suffix, for example
                // GetBsQuery gives "GetBs".
                Assert.Equal(method.Name, query.QueryName + "Query");
                Assert.Equal(method.Name == "CreateAndGetSideEffectsObjectsQuery", query.HasSideEffects);
            }
        }

        [Fact]
        public void ParametersReachTheServiceByNameWithTheirTypes()
        {
            Uri address = new Uri("parameters.svc", UriKind.Relative);
            ScenariosService service = Start(address, City("Redmond", "WA"), City("Portland", "OR"), new MixedType { ID = "m1" }, new MixedType { ID = "m2" });
            TestProvider_Scenarios context = new TestProvider_Scenarios(address);

            Assert.Equal("Portland", context.Load(context.GetCitiesInStateQuery("OR")).Entities.Single().Name);
            // The service records each argument under its parameter name.
            Assert.Equal("OR", service.LastQuery.Parameters["state"]);

            Assert.Equal("m2", context.Load(context.GetMixedTypes_PrimitiveQuery("m2", true, 1, -1, -2, 5, -3, 3, -4, 4, 'c', 1.5, 2.5f)).Entities.Single().ID);
            // The unsigned 16-bit argument arrives as ushort, not widened to int.
            Assert.IsType<ushort>(service.LastQuery.Parameters["uint16"]);
            Assert.Equal((ushort)5, service.LastQuery.Parameters["uint16"]);

            Assert.Equal("m1", context.Load(context.GetMixedTypes_NullableQuery("m1", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null)).Entities.Single().ID);
            // One id plus nineteen nulls make the 20 recorded parameters.
            Assert.Equal(20, service.LastQuery.Parameters.Count);
            // All nullable parameters arrive as null, and only idToChange carries a value.
            Assert.All(service.LastQuery.Parameters.Where(p => p.Key != "idToChange"), p => Assert.Null(p.Value));
        }

        [Fact]
        public void WhereIsRefusedByNonComposableQueriesAndFiltersTheOthers()
        {
            Uri address = new Uri("where.svc", UriKind.Relative);
            Start(address, new B { ID = 1 }, new B { ID = 2 });
            TestProvider_Scenarios context = new TestProvider_Scenarios(address);
            // Composing Where onto a non-composable query fails at composition time, before any
            // load is sent.
            Assert.Throws<NotSupportedException>(() => context.GetAsQuery().Where(a => a.ID == 1));
            Assert.Throws<NotSupportedException>(() => context.GetAReturnNullQuery().Where(a => a.ID == 1));
            // On a composable query the filter is applied, so only B 2 of the two stored Bs comes
            // back.
            Assert.Equal(2, context.Load(context.GetBsQuery().Where(b => b.ID == 2)).Entities.Single().ID);
        }

        [Fact]
        public void AThrowingQueryGivesAnErrorAndANullResultGivesNothing()
        {
            Uri address = new Uri("errors.svc", UriKind.Relative);
            Start(address, new MixedType { ID = "m1" }, new A { ID = 1 });
            TestProvider_Scenarios context = new TestProvider_Scenarios(address);
            // A query that throws on the service surfaces as Error on the load operation, not as
            // an exception here.
            LoadOperation<MixedType> thrown = context.Load(context.GetMixedTypesThrowQuery());
            Assert.NotNull(thrown.Error);
            Assert.Empty(thrown.Entities);
            // A query that returns null is not an error. It simply yields no entities.
            LoadOperation<A> nothing = context.Load(context.GetAsReturnNullQuery());
            Assert.Null(nothing.Error);
            Assert.Empty(nothing.Entities);
        }
    }
}
