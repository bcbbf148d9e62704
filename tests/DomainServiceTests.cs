/*
 * xUnit tests that drive CustomerAddressDomainService only through its query and its Submit. Each
 * submit or read uses a fresh service that is disposed at once. Helpers build an address, wrap
 * entries in a ChangeSet, insert one row and read one row back by ID. The tests cover filtering a
 * query, insert, update, delete, an update made against a stale original, and a change set that
 * fails as a whole.
 */
using System;
using System.Linq;
using OpenRiaDemo.Web;
using OpenRiaServices.DomainServices.Server;
using Xunit;

namespace Tests
{
    // Every CustomerAddressDomainService shares one store, so each test keeps to IDs of its own.
    public class DomainServiceTests
    {
        private static CustomerAddress Address(long id, long? customerID, long? addressID)
        {
            CustomerAddress address = CustomerAddress.CreateCustomerAddress(id);
            address.CustomerID = customerID;
            address.AddressID = addressID;
            return address;
        }

        private static void Submit(params ChangeSetEntry[] entries)
        {
            using (CustomerAddressDomainService service = new CustomerAddressDomainService())
            {
                service.Submit(new ChangeSet(entries));
            }
        }

        private static void Insert(long id, long customerID, long addressID)
        {
            Submit(new ChangeSetEntry(1, Address(id, customerID, addressID), null, DomainOperation.Insert));
        }

        /// <summary>
        /// Returns null when no row has the ID, which the delete and failed-insert tests rely on.
        /// SingleOrDefault runs inside the using, so the read finishes before the service is
        /// disposed.
        /// </summary>
        private static CustomerAddress Stored(long id)
        {
            using (CustomerAddressDomainService service = new CustomerAddressDomainService())
            {
                return service.GetCustomerAddresses().SingleOrDefault(a => a.ID == id);
            }
        }

        [Fact]
        public void ListingComposesAFilter()
        {
            Insert(301, 3010, 100);
            Insert(302, 3020, 100);
            using (CustomerAddressDomainService service = new CustomerAddressDomainService())
            {
                Assert.Equal(new long[] { 301 }, service.GetCustomerAddresses().Where(a => a.CustomerID == 3010).Select(a => a.ID));
            }
        }

        [Fact]
        public void InsertStoresTheAddress()
        {
            Insert(311, 10, 100);
            CustomerAddress stored = Stored(311);
            Assert.Equal(10, stored.CustomerID);
            Assert.Equal(100, stored.AddressID);
        }

        [Fact]
        public void UpdateWritesTheChangedProperty()
        {
            Insert(321, 10, 100);
            Submit(new ChangeSetEntry(1, Address(321, 12, 100), Stored(321), DomainOperation.Update));
            Assert.Equal(12, Stored(321).CustomerID);
        }

        [Fact]
        public void DeleteRemovesTheAddress()
        {
            Insert(331, 10, 100);
            // A delete needs only the key, so the other properties are null.
            Submit(new ChangeSetEntry(1, Address(331, null, null), null, DomainOperation.Delete));
            Assert.Null(Stored(331));
        }

        [Fact]
        public void UpdateKeepsWhatAnotherServiceChangedMeanwhile()
        {
            Insert(341, 10, 100);
            CustomerAddress original = Stored(341);
            // This update sets AddressID to 200 against a fresh original. The next one still
            // carries the older original (10, 100), so only its CustomerID differs from that
            // original, and AddressID 200 survives.
            Submit(new ChangeSetEntry(1, Address(341, 10, 200), Stored(341), DomainOperation.Update));
            Submit(new ChangeSetEntry(1, Address(341, 12, 100), original, DomainOperation.Update));
            CustomerAddress stored = Stored(341);
            Assert.Equal(12, stored.CustomerID);
            Assert.Equal(200, stored.AddressID);
        }

        [Fact]
        public void AChangeSetThatInsertsAStoredIDLeavesTheStoreAsItWas()
        {
            Insert(351, 10, 100);
            // Entry 1 alone would succeed, but entry 2 reuses ID 351, so Submit throws and neither
            // row is written.
            Assert.Throws<InvalidOperationException>(() => Submit(
                new ChangeSetEntry(1, Address(352, 11, 101), null, DomainOperation.Insert),
                new ChangeSetEntry(2, Address(351, 5, 5), null, DomainOperation.Insert)));
            Assert.Null(Stored(352));
            Assert.Equal(10, Stored(351).CustomerID);
        }
    }
}
