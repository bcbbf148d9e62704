/*
 * Gives client code typed access to a remote domain service through entity set properties and
 * query factory methods. Each set property reads the set for its type from the inherited entity
 * container. Each query method packs its arguments into a dictionary keyed by parameter name and
 * checks them with ValidateMethod under its own method name. It then asks the base CreateQuery for
 * a query that names the server operation, which is the method name without the trailing Query.
 * The returned EntityQuery only describes the call; loading it through the context fills the
 * matching EntitySet. All three constructors end in the one that takes a DomainClient, so the
 * transport is fixed once, when the context is built.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using OpenRiaServices.DomainServices.Client;

namespace TestDomainServices {
	/// <summary>
	/// Client context exposing the test entities and queries of the scenarios service.
	/// </summary>
	public sealed partial class TestProvider_Scenarios : DomainContext {
		/// <summary>
		/// Builds a WebDomainClient for the contract interface from a relative Uri of the service
		/// file name. The string must match the endpoint path the server exposes, or every context
		/// built with this constructor will fail its calls.
		/// </summary>
		public TestProvider_Scenarios()
			: this(new WebDomainClient<ITestProvider_ScenariosContract>(new Uri("TestDomainServices-TestProvider_Scenarios.svc", UriKind.Relative))) {
		}

		/// <summary>
		/// Keeps the same contract interface but lets the caller supply any service address,
		/// absolute or relative.
		/// </summary>
		public TestProvider_Scenarios(Uri serviceUri)
			: this(new WebDomainClient<ITestProvider_ScenariosContract>(serviceUri)) {
		}

		/// <summary>
		/// Every constructor chains to this one. The DomainClient handed to the base DomainContext
		/// carries every query and submit the context makes, so any DomainClient subclass can be
		/// injected here.
		/// </summary>
		public TestProvider_Scenarios(DomainClient domainClient)
			: base(domainClient) {
		}

		/// <summary>
		/// Each set property calls the container on every get and keeps no field of its own. The
		/// container stays the single owner of loaded entities, so two reads of a property see the
		/// same set. This property shares its name with its element type. C# still resolves
		/// TestSideEffects as the type inside the generic argument, because a type is expected
		/// there.
		/// </summary>
		public EntitySet<TestSideEffects> TestSideEffects {
			get { return base.EntityContainer.GetEntitySet<TestSideEffects>(); }
		}

		/// <summary>
		/// Results of GetAReturnNull, GetAs and GetAsReturnNull all land in this one set. Entities
		/// with equal keys are merged rather than added twice.
		/// </summary>
		public EntitySet<A> As {
			get { return base.EntityContainer.GetEntitySet<A>(); }
		}

		public EntitySet<B> Bs {
			get { return base.EntityContainer.GetEntitySet<B>(); }
		}

		public EntitySet<CartItem> CartItems {
			get { return base.EntityContainer.GetEntitySet<CartItem>(); }
		}

		public EntitySet<Cart> Carts {
			get { return base.EntityContainer.GetEntitySet<Cart>(); }
		}

		/// <summary>
		/// This single set is filled by all the GetCities... queries below. An entity loaded by one
		/// of them is the same instance another of them would merge into.
		/// </summary>
		public EntitySet<CityWithCacheData> CityWithCacheDatas {
			get { return base.EntityContainer.GetEntitySet<CityWithCacheData>(); }
		}

		public EntitySet<C> Cs {
			get { return base.EntityContainer.GetEntitySet<C>(); }
		}

		public EntitySet<D> Ds {
			get { return base.EntityContainer.GetEntitySet<D>(); }
		}

		public EntitySet<EntityWithDataContract> EntityWithDataContracts {
			get { return base.EntityContainer.GetEntitySet<EntityWithDataContract>(); }
		}

		public EntitySet<EntityWithDataContract2> EntityWithDataContract2s {
			get { return base.EntityContainer.GetEntitySet<EntityWithDataContract2>(); }
		}

		/// <summary>
		/// The element type lives in the namespace Saleテ, so both the property type and the generic
		/// argument use the qualified name.
		/// </summary>
		public EntitySet<Saleテ.EntityWithSpecialTypeName> EntityWithSpecialTypeNames {
			get { return base.EntityContainer.GetEntitySet<Saleテ.EntityWithSpecialTypeName>(); }
		}

		public EntitySet<Entity_TestEditableAttribute> Entity_TestEditableAttributes {
			get { return base.EntityContainer.GetEntitySet<Entity_TestEditableAttribute>(); }
		}

		public EntitySet<EntityWithDefaultDefaultValue> EntityWithDefaultDefaultValues {
			get { return base.EntityContainer.GetEntitySet<EntityWithDefaultDefaultValue>(); }
		}

		public EntitySet<MixedType> MixedTypes {
			get { return base.EntityContainer.GetEntitySet<MixedType>(); }
		}

		public EntitySet<MultipartKeyTestEntity1> MultipartKeyTestEntity1s {
			get { return base.EntityContainer.GetEntitySet<MultipartKeyTestEntity1>(); }
		}

		public EntitySet<MultipartKeyTestEntity2> MultipartKeyTestEntity2s {
			get { return base.EntityContainer.GetEntitySet<MultipartKeyTestEntity2>(); }
		}

		public EntitySet<MultipartKeyTestEntity3> MultipartKeyTestEntity3s {
			get { return base.EntityContainer.GetEntitySet<MultipartKeyTestEntity3>(); }
		}

		public EntitySet<NullableFKParent> NullableFKParents {
			get { return base.EntityContainer.GetEntitySet<NullableFKParent>(); }
		}

		public EntitySet<POCONoValidation> POCONoValidations {
			get { return base.EntityContainer.GetEntitySet<POCONoValidation>(); }
		}

		public EntitySet<RoundtripOriginal_TestEntity2> RoundtripOriginal_TestEntity2s {
			get { return base.EntityContainer.GetEntitySet<RoundtripOriginal_TestEntity2>(); }
		}

		public EntitySet<RoundtripOriginal_TestEntity> RoundtripOriginal_TestEntities {
			get { return base.EntityContainer.GetEntitySet<RoundtripOriginal_TestEntity>(); }
		}

		public EntitySet<RoundtripQueryEntity> RoundtripQueryEntities {
			get { return base.EntityContainer.GetEntitySet<RoundtripQueryEntity>(); }
		}

		/// <summary>
		/// Here too the property and its element type share a name, and the type is still resolved
		/// inside the generic argument. Both GetTestCyclesRoot and GetTestCyclesTier1 feed this
		/// set.
		/// </summary>
		public EntitySet<TestCycles> TestCycles {
			get { return base.EntityContainer.GetEntitySet<TestCycles>(); }
		}

		public EntitySet<TestEntityForInvokeOperations> TestEntityForInvokeOperations {
			get { return base.EntityContainer.GetEntitySet<TestEntityForInvokeOperations>(); }
		}

		public EntitySet<TimestampEntityA> TimestampEntityAs {
			get { return base.EntityContainer.GetEntitySet<TimestampEntityA>(); }
		}

		public EntitySet<TimestampEntityB> TimestampEntityBs {
			get { return base.EntityContainer.GetEntitySet<TimestampEntityB>(); }
		}

		/// <summary>
		/// XElement comes from System.Xml.Linq, which the using directives import.
		/// </summary>
		public EntitySet<EntityWithXElement> EntityWithXElements {
			get { return base.EntityContainer.GetEntitySet<EntityWithXElement>(); }
		}

		/// <summary>
		/// The only query in this class created with the third argument true. In CreateQuery that
		/// flag marks the operation as having side effects, and the fourth, also true, makes the
		/// query composable.
		/// </summary>
		public EntityQuery<TestSideEffects> CreateAndGetSideEffectsObjectsQuery(string name) {
			// Keys must match the server operation's parameter names exactly, because arguments
			// travel by name.
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("name", name);
			// Looks up this context method by the given name and validates each dictionary value
			// against the validation attributes on that parameter. A failure throws before any
			// query object exists. The string must therefore equal this method's own name.
			this.ValidateMethod("CreateAndGetSideEffectsObjectsQuery", parameters);
			// The operation name is the method name minus its suffix. For example,
			// "CreateAndGetSideEffectsObjectsQuery" becomes "CreateAndGetSideEffectsObjects".
			return base.CreateQuery<TestSideEffects>("CreateAndGetSideEffectsObjects", parameters, true, true);
		}

		/// <summary>
		/// Both flags are false, so the query is neither marked as having side effects nor
		/// composable. Client-side operators such as Where or OrderBy cannot be layered onto the
		/// returned query.
		/// </summary>
		public EntityQuery<A> GetAReturnNullQuery() {
			// With no arguments, null is passed instead of an empty dictionary, and there is
			// nothing to validate.
			this.ValidateMethod("GetAReturnNullQuery", null);
			return base.CreateQuery<A>("GetAReturnNull", null, false, false);
		}

		/// <summary>
		/// Like GetAReturnNull, this query is created non-composable.
		/// </summary>
		public EntityQuery<A> GetAsQuery() {
			this.ValidateMethod("GetAsQuery", null);
			return base.CreateQuery<A>("GetAs", null, false, false);
		}

		/// <summary>
		/// Same element type as the two queries above, but the last flag is true, so this one
		/// accepts client-side composition.
		/// </summary>
		public EntityQuery<A> GetAsReturnNullQuery() {
			this.ValidateMethod("GetAsReturnNullQuery", null);
			return base.CreateQuery<A>("GetAsReturnNull", null, false, true);
		}

		public EntityQuery<B> GetBsQuery() {
			this.ValidateMethod("GetBsQuery", null);
			return base.CreateQuery<B>("GetBs", null, false, true);
		}

		public EntityQuery<CartItem> GetCartItemsQuery() {
			this.ValidateMethod("GetCartItemsQuery", null);
			return base.CreateQuery<CartItem>("GetCartItems", null, false, true);
		}

		public EntityQuery<Cart> GetCartsQuery() {
			this.ValidateMethod("GetCartsQuery", null);
			return base.CreateQuery<Cart>("GetCarts", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesQuery() {
			this.ValidateMethod("GetCitiesQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCities", null, false, true);
		}

		/// <summary>
		/// A null state is added as a null value. It is rejected only if the parameter's validation
		/// attributes say so in ValidateMethod.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesInStateQuery(string state) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("state", state);
			this.ValidateMethod("GetCitiesInStateQuery", parameters);
			return base.CreateQuery<CityWithCacheData>("GetCitiesInState", parameters, false, true);
		}

		/// <summary>
		/// Same shape and parameter as GetCitiesInStateQuery. Only the operation name differs, so
		/// any difference in behaviour belongs to the server operation.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesInStateWithCachingQuery(string state) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("state", state);
			this.ValidateMethod("GetCitiesInStateWithCachingQuery", parameters);
			return base.CreateQuery<CityWithCacheData>("GetCitiesInStateWithCaching", parameters, false, true);
		}

		/// <summary>
		/// Identical in construction to the method above apart from both names.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesInStateWithCaching2Query(string state) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("state", state);
			this.ValidateMethod("GetCitiesInStateWithCaching2Query", parameters);
			return base.CreateQuery<CityWithCacheData>("GetCitiesInStateWithCaching2", parameters, false, true);
		}

		/// <summary>
		/// This method and the three after it differ only in the operation name they send. Each is
		/// parameterless and composable, and each feeds the CityWithCacheDatas set.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesWithCacheLocationAnyQuery() {
			this.ValidateMethod("GetCitiesWithCacheLocationAnyQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCacheLocationAny", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCacheLocationDownstreamQuery() {
			this.ValidateMethod("GetCitiesWithCacheLocationDownstreamQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCacheLocationDownstream", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCacheLocationServerQuery() {
			this.ValidateMethod("GetCitiesWithCacheLocationServerQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCacheLocationServer", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCacheLocationServerAndClientQuery() {
			this.ValidateMethod("GetCitiesWithCacheLocationServerAndClientQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCacheLocationServerAndClient", null, false, true);
		}

		/// <summary>
		/// The caching-named queries from here down to GetCitiesWithCachingViaCacheProfile are also
		/// built identically on the client. Whatever sets them apart happens on the server.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesWithCachingQuery() {
			this.ValidateMethod("GetCitiesWithCachingQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCaching", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCaching2Query() {
			this.ValidateMethod("GetCitiesWithCaching2Query", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCaching2", null, false, true);
		}

		/// <summary>
		/// Any error raised by this operation surfaces when the query is loaded, not here. Building
		/// the query only validates and packages arguments.
		/// </summary>
		public EntityQuery<CityWithCacheData> GetCitiesWithCachingAndThrowQuery() {
			this.ValidateMethod("GetCitiesWithCachingAndThrowQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCachingAndThrow", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCachingVaryByHeadersQuery() {
			this.ValidateMethod("GetCitiesWithCachingVaryByHeadersQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCachingVaryByHeaders", null, false, true);
		}

		public EntityQuery<CityWithCacheData> GetCitiesWithCachingViaCacheProfileQuery() {
			this.ValidateMethod("GetCitiesWithCachingViaCacheProfileQuery", null);
			return base.CreateQuery<CityWithCacheData>("GetCitiesWithCachingViaCacheProfile", null, false, true);
		}

		public EntityQuery<C> GetCsQuery() {
			this.ValidateMethod("GetCsQuery", null);
			return base.CreateQuery<C>("GetCs", null, false, true);
		}

		public EntityQuery<D> GetDsQuery() {
			this.ValidateMethod("GetDsQuery", null);
			return base.CreateQuery<D>("GetDs", null, false, true);
		}

		public EntityQuery<EntityWithDataContract> GetEntitiesWithDataContractsQuery() {
			this.ValidateMethod("GetEntitiesWithDataContractsQuery", null);
			return base.CreateQuery<EntityWithDataContract>("GetEntitiesWithDataContracts", null, false, true);
		}

		public EntityQuery<EntityWithDataContract2> GetEntitiesWithDataContracts2Query() {
			this.ValidateMethod("GetEntitiesWithDataContracts2Query", null);
			return base.CreateQuery<EntityWithDataContract2>("GetEntitiesWithDataContracts2", null, false, true);
		}

		/// <summary>
		/// Uses the same qualified element type as the EntityWithSpecialTypeNames property.
		/// </summary>
		public EntityQuery<Saleテ.EntityWithSpecialTypeName> GetEntitiesWithSpecialTypeNameQuery() {
			this.ValidateMethod("GetEntitiesWithSpecialTypeNameQuery", null);
			return base.CreateQuery<Saleテ.EntityWithSpecialTypeName>("GetEntitiesWithSpecialTypeName", null, false, true);
		}

		public EntityQuery<Entity_TestEditableAttribute> GetEntity_TestEditableAttributesQuery() {
			this.ValidateMethod("GetEntity_TestEditableAttributesQuery", null);
			return base.CreateQuery<Entity_TestEditableAttribute>("GetEntity_TestEditableAttributes", null, false, true);
		}

		public EntityQuery<EntityWithDefaultDefaultValue> GetEntityWithDefaultValueQuery() {
			this.ValidateMethod("GetEntityWithDefaultValueQuery", null);
			return base.CreateQuery<EntityWithDefaultDefaultValue>("GetEntityWithDefaultValue", null, false, true);
		}

		public EntityQuery<MixedType> GetMixedTypesQuery() {
			this.ValidateMethod("GetMixedTypesQuery", null);
			return base.CreateQuery<MixedType>("GetMixedTypes", null, false, true);
		}

		/// <summary>
		/// The dictionary holds object values, so the char argument is boxed on Add.
		/// </summary>
		public EntityQuery<MixedType> GetMixedTypes_BadAttributesQuery(char broiled, string cheese) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("broiled", broiled);
			parameters.Add("cheese", cheese);
			this.ValidateMethod("GetMixedTypes_BadAttributesQuery", parameters);
			return base.CreateQuery<MixedType>("GetMixedTypes_BadAttributes", parameters, false, true);
		}

		/// <summary>
		/// Every value-type argument here is nullable. A Nullable with no value boxes to a null
		/// reference, so an omitted argument appears in the dictionary as null. For example, int32
		/// = null stores null under "int32", while int32 = 5 stores a boxed int 5.
		/// </summary>
		public EntityQuery<MixedType> GetMixedTypes_NullableQuery(
		string idToChange, bool? b1, byte? b2, sbyte? sb,
		short? int16, ushort? uint16, int? int32, uint? uint32,
		long? int64, ulong? uint64, char? ch, double? d, float? s, decimal? dec, DateTime? dt, TimeSpan? ts, Guid? g, TestEnum? en,
		IEnumerable<Nullable<TimeSpan>> nullableTimeSpans, Dictionary<DateTime, DateTime?> nullableDictionaryDateTime) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// Dictionary.Add throws on a repeated key, so each parameter name may appear only
			// once. Adding a parameter means adding exactly one new key that matches the server
			// name.
			parameters.Add("idToChange", idToChange);
			parameters.Add("b1", b1);
			parameters.Add("b2", b2);
			parameters.Add("sb", sb);
			parameters.Add("int16", int16);
			parameters.Add("uint16", uint16);
			parameters.Add("int32", int32);
			parameters.Add("uint32", uint32);
			parameters.Add("int64", int64);
			parameters.Add("uint64", uint64);
			parameters.Add("ch", ch);
			parameters.Add("d", d);
			parameters.Add("s", s);
			parameters.Add("dec", dec);
			parameters.Add("dt", dt);
			parameters.Add("ts", ts);
			parameters.Add("g", g);
			parameters.Add("en", en);
			// The sequence is stored as given. Nothing here enumerates it.
			parameters.Add("nullableTimeSpans", nullableTimeSpans);
			parameters.Add("nullableDictionaryDateTime", nullableDictionaryDateTime);
			// The validation name carries the full method name, including "_Nullable" and the
			// Query suffix.
			this.ValidateMethod("GetMixedTypes_NullableQuery", parameters);
			return base.CreateQuery<MixedType>("GetMixedTypes_Nullable", parameters, false, true);
		}

		/// <summary>
		/// Non-nullable value types such as decimal, DateTime, TimeSpan, DateTimeOffset, Guid and
		/// TestEnum always box to a value here. Only the reference-type arguments can reach the
		/// dictionary as null: string, Uri, byte[], XElement, arrays, sequences and dictionaries.
		/// </summary>
		public EntityQuery<MixedType> GetMixedTypes_PredefinedQuery(
		string idToChange, string s, decimal d, DateTime dt, TimeSpan ts, DateTimeOffset dto, IEnumerable<string> strings, Uri uri, Guid g, byte[] b, XElement x, byte[] bArray, TestEnum en, int[] ints,
		Dictionary<DateTime, DateTime> dictionaryDateTime,
		Dictionary<Guid, Guid> dictionaryGuid,
		Dictionary<string, string> dictionaryString,
		Dictionary<TestEnum, TestEnum> dictionaryTestEnum,
		Dictionary<XElement, XElement> dictionaryXElement,
		Dictionary<DateTimeOffset, DateTimeOffset> dictionaryDateTimeOffset) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("idToChange", idToChange);
			parameters.Add("s", s);
			parameters.Add("d", d);
			parameters.Add("dt", dt);
			parameters.Add("ts", ts);
			parameters.Add("dto", dto);
			parameters.Add("strings", strings);
			parameters.Add("uri", uri);
			parameters.Add("g", g);
			parameters.Add("b", b);
			// The XElement is added as a reference. Nothing here converts it to text.
			parameters.Add("x", x);
			parameters.Add("bArray", bArray);
			parameters.Add("en", en);
			parameters.Add("ints", ints);
			parameters.Add("dictionaryDateTime", dictionaryDateTime);
			parameters.Add("dictionaryGuid", dictionaryGuid);
			parameters.Add("dictionaryString", dictionaryString);
			parameters.Add("dictionaryTestEnum", dictionaryTestEnum);
			parameters.Add("dictionaryXElement", dictionaryXElement);
			parameters.Add("dictionaryDateTimeOffset", dictionaryDateTimeOffset);
			this.ValidateMethod("GetMixedTypes_PredefinedQuery", parameters);
			return base.CreateQuery<MixedType>("GetMixedTypes_Predefined", parameters, false, true);
		}

		/// <summary>
		/// Every argument except idToChange is a non-nullable primitive, so idToChange is the only
		/// one that can be null.
		/// </summary>
		public EntityQuery<MixedType> GetMixedTypes_PrimitiveQuery(
			string idToChange, bool b1, byte b2, sbyte sb,
		short int16, ushort uint16, int int32, uint uint32,
		long int64, ulong uint64, char ch, double d, float s) {
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("idToChange", idToChange);
			parameters.Add("b1", b1);
			parameters.Add("b2", b2);
			parameters.Add("sb", sb);
			parameters.Add("int16", int16);
			parameters.Add("uint16", uint16);
			parameters.Add("int32", int32);
			parameters.Add("uint32", uint32);
			parameters.Add("int64", int64);
			parameters.Add("uint64", uint64);
			parameters.Add("ch", ch);
			parameters.Add("d", d);
			parameters.Add("s", s);
			this.ValidateMethod("GetMixedTypes_PrimitiveQuery", parameters);
			return base.CreateQuery<MixedType>("GetMixedTypes_Primitive", parameters, false, true);
		}

		/// <summary>
		/// Parameterless and composable, like GetMixedTypesQuery. Only the operation name differs.
		/// </summary>
		public EntityQuery<MixedType> GetMixedTypesThrowQuery() {
			this.ValidateMethod("GetMixedTypesThrowQuery", null);
			return base.CreateQuery<MixedType>("GetMixedTypesThrow", null, false, true);
		}

		public EntityQuery<MixedType> GetMixedTypeSupersetQuery() {
			this.ValidateMethod("GetMixedTypeSupersetQuery", null);
			return base.CreateQuery<MixedType>("GetMixedTypeSuperset", null, false, true);
		}

		/// <summary>
		/// The three multipart-key queries share one shape. Each fills the set of its own entity
		/// type.
		/// </summary>
		public EntityQuery<MultipartKeyTestEntity1> GetMultipartKeyTestEntity1sQuery() {
			this.ValidateMethod("GetMultipartKeyTestEntity1sQuery", null);
			return base.CreateQuery<MultipartKeyTestEntity1>("GetMultipartKeyTestEntity1s", null, false, true);
		}

		public EntityQuery<MultipartKeyTestEntity2> GetMultipartKeyTestEntity2sQuery() {
			this.ValidateMethod("GetMultipartKeyTestEntity2sQuery", null);
			return base.CreateQuery<MultipartKeyTestEntity2>("GetMultipartKeyTestEntity2s", null, false, true);
		}

		public EntityQuery<MultipartKeyTestEntity3> GetMultipartKeyTestEntity3sQuery() {
			this.ValidateMethod("GetMultipartKeyTestEntity3sQuery", null);
			return base.CreateQuery<MultipartKeyTestEntity3>("GetMultipartKeyTestEntity3s", null, false, true);
		}

		public EntityQuery<NullableFKParent> GetNullableFKParentsQuery() {
			this.ValidateMethod("GetNullableFKParentsQuery", null);
			return base.CreateQuery<NullableFKParent>("GetNullableFKParents", null, false, true);
		}

		public EntityQuery<POCONoValidation> GetPOCONoValidationsQuery() {
			this.ValidateMethod("GetPOCONoValidationsQuery", null);
			return base.CreateQuery<POCONoValidation>("GetPOCONoValidations", null, false, true);
		}

		/// <summary>
		/// The query and operation names say ClassAttribute, but the element type is
		/// RoundtripOriginal_TestEntity2. Results therefore go into the
		/// RoundtripOriginal_TestEntity2s set.
		/// </summary>
		public EntityQuery<RoundtripOriginal_TestEntity2> GetRoundtripOriginal_ClassAttribute_TestEntitiesQuery() {
			this.ValidateMethod("GetRoundtripOriginal_ClassAttribute_TestEntitiesQuery", null);
			return base.CreateQuery<RoundtripOriginal_TestEntity2>("GetRoundtripOriginal_ClassAttribute_TestEntities", null, false, true);
		}

		public EntityQuery<RoundtripOriginal_TestEntity> GetRoundtripOriginal_TestEntitiesQuery() {
			this.ValidateMethod("GetRoundtripOriginal_TestEntitiesQuery", null);
			return base.CreateQuery<RoundtripOriginal_TestEntity>("GetRoundtripOriginal_TestEntities", null, false, true);
		}

		public EntityQuery<RoundtripQueryEntity> GetRoundtripQueryEntitiesQuery() {
			this.ValidateMethod("GetRoundtripQueryEntitiesQuery", null);
			return base.CreateQuery<RoundtripQueryEntity>("GetRoundtripQueryEntities", null, false, true);
		}

		/// <summary>
		/// This query and GetTestCyclesTier1 return the same element type. Both merge into the
		/// TestCycles set by key.
		/// </summary>
		public EntityQuery<TestCycles> GetTestCyclesRootQuery() {
			this.ValidateMethod("GetTestCyclesRootQuery", null);
			return base.CreateQuery<TestCycles>("GetTestCyclesRoot", null, false, true);
		}

		public EntityQuery<TestCycles> GetTestCyclesTier1Query() {
			this.ValidateMethod("GetTestCyclesTier1Query", null);
			return base.CreateQuery<TestCycles>("GetTestCyclesTier1", null, false, true);
		}

		public EntityQuery<TestEntityForInvokeOperations> GetTestEntityForInvokeOperationsQuery() {
			this.ValidateMethod("GetTestEntityForInvokeOperationsQuery", null);
			return base.CreateQuery<TestEntityForInvokeOperations>("GetTestEntityForInvokeOperations", null, false, true);
		}

		public EntityQuery<TimestampEntityA> GetTimestampEntityAsQuery() {
			this.ValidateMethod("GetTimestampEntityAsQuery", null);
			return base.CreateQuery<TimestampEntityA>("GetTimestampEntityAs", null, false, true);
		}

		public EntityQuery<TimestampEntityB> GetTimestampEntityBsQuery() {
			this.ValidateMethod("GetTimestampEntityBsQuery", null);
			return base.CreateQuery<TimestampEntityB>("GetTimestampEntityBs", null, false, true);
		}

		/// <summary>
		/// The operation name is shortened to GetXElemEntities, while its results fill the
		/// EntityWithXElements set.
		/// </summary>
		public EntityQuery<EntityWithXElement> GetXElemEntitiesQuery() {
			this.ValidateMethod("GetXElemEntitiesQuery", null);
			return base.CreateQuery<EntityWithXElement>("GetXElemEntities", null, false, true);
		}
	}
}
