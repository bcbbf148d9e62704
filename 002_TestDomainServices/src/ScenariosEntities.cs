/*
 * Declares the client entity types that the scenarios queries load, grouped by the shape of their
 * key. Most derive from IDEntity and have one int key, three declare string keys of their own, and
 * three derive from MultipartKeyEntity and have two int keys. The [Key] attributes are what the
 * client reads to tell entities apart, so loading an entity whose key values are already held
 * gives back the instance held first.
 */
using System.ComponentModel.DataAnnotations;
using OpenRiaServices.DomainServices.Client;

namespace TestDomainServices {
	public interface ITestProvider_ScenariosContract {
	}

	public enum TestEnum {
	}

	/// <summary>
	/// The entities whose key is one int ID.
	/// </summary>
	public abstract class IDEntity : Entity {
		/// <summary>
		/// Subclasses inherit this key and the client finds it by inherited lookup, so each
		/// subclass is keyed by ID alone. An A and a B with ID 1 still stay apart, because each
		/// entity type gets its own EntitySet.
		/// </summary>
		[Key]
		public int ID { get; set; }
	}

	public sealed class A : IDEntity {
	}

	public sealed class B : IDEntity {
	}

	public sealed class C : IDEntity {
	}

	public sealed class D : IDEntity {
	}

	public sealed class Cart : IDEntity {
	}

	public sealed class CartItem : IDEntity {
	}

	public sealed class EntityWithDataContract : IDEntity {
	}

	public sealed class EntityWithDataContract2 : IDEntity {
	}

	public sealed class Entity_TestEditableAttribute : IDEntity {
	}

	public sealed class EntityWithDefaultDefaultValue : IDEntity {
	}

	public sealed class NullableFKParent : IDEntity {
	}

	public sealed class POCONoValidation : IDEntity {
	}

	public sealed class RoundtripOriginal_TestEntity : IDEntity {
	}

	public sealed class RoundtripOriginal_TestEntity2 : IDEntity {
	}

	public sealed class RoundtripQueryEntity : IDEntity {
	}

	public sealed class TestCycles : IDEntity {
	}

	public sealed class TestEntityForInvokeOperations : IDEntity {
	}

	public sealed class TimestampEntityA : IDEntity {
	}

	public sealed class TimestampEntityB : IDEntity {
	}

	public sealed class EntityWithXElement : IDEntity {
	}

	public sealed class CityWithCacheData : Entity {
		/// <summary>
		/// Name and StateName together form the key, so two cities with the same name in different
		/// states stay separate.
		/// </summary>
		[Key]
		public string Name { get; set; }

		[Key]
		public string StateName { get; set; }
	}

	public sealed class MixedType : Entity {
		[Key]
		public string ID { get; set; }
	}

	public sealed class TestSideEffects : Entity {
		[Key]
		public string Name { get; set; }
	}

	/// <summary>
	/// The entities whose key is two ints.
	/// </summary>
	public abstract class MultipartKeyEntity : Entity {
		/// <summary>
		/// Both parts must match for two entities to count as the same one, so (1, 2) and (2, 1)
		/// are different entities.
		/// </summary>
		[Key]
		public int A { get; set; }

		[Key]
		public int B { get; set; }
	}

	public sealed class MultipartKeyTestEntity1 : MultipartKeyEntity {
	}

	public sealed class MultipartKeyTestEntity2 : MultipartKeyEntity {
	}

	public sealed class MultipartKeyTestEntity3 : MultipartKeyEntity {
	}

	namespace Saleテ {
		public sealed class EntityWithSpecialTypeName : IDEntity {
		}
	}
}
