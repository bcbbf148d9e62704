/*
 * Tests an entity model for customer addresses by saving rows through one context and then reading
 * them back through a new connection. The read therefore shows what the store holds, not what the
 * saving context still tracks. Each test uses its own named connection string. The assembly
 * attribute turns off parallel test runs for the whole test assembly.
 */
extern alias Model001;

using System;
using System.Data.EntityClient;
using System.Linq;
using Model001::OpenRiaDemo.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Builds an unsaved address with the given key and link values. Nothing reaches the store
        /// until a context adds it and saves.
        /// </summary>
        private static CustomerAddress Address(long id, long customerID, long addressID)
        {
            CustomerAddress address = CustomerAddress.CreateCustomerAddress(id);
            address.CustomerID = customerID;
            address.AddressID = addressID;
            return address;
        }

        private static string[] Read(string connectionString)
        {
            // A separate context over a new EntityConnection, so no entities tracked by the
            // writing context can answer the query.
            using (CustomerAddressEntities context = new CustomerAddressEntities(new EntityConnection(connectionString)))
            {
                // Each row becomes "ID CustomerID AddressID", so ID 1, customer 10 and address 100
                // read as "1 10 100".
                return context.CustomerAddresses.Select(a => a.ID + " " + a.CustomerID + " " + a.AddressID).ToArray();
            }
        }

        [Fact]
        public void AddedAddressesAreReadBackThroughANewContext()
        {
            using (CustomerAddressEntities context = new CustomerAddressEntities("name=added"))
            {
                context.AddToCustomerAddresses(Address(1, 10, 100));
                context.AddToCustomerAddresses(Address(2, 11, 101));
                // SaveChanges reports two written entries, one per added address.
                Assert.Equal(2, context.SaveChanges());
            }
            Assert.Equal(new[] { "1 10 100", "2 11 101" }, Read("name=added"));
        }

        [Fact]
        public void ASaveThatAddsAnIDTwiceIsRefusedWhole()
        {
            using (CustomerAddressEntities context = new CustomerAddressEntities("name=twice"))
            {
                context.AddToCustomerAddresses(Address(1, 10, 100));
                context.AddToCustomerAddresses(Address(2, 11, 101));
                // Reuses ID 1, which clashes with the first address in the same save.
                context.AddToCustomerAddresses(Address(1, 12, 102));
                Assert.Throws<InvalidOperationException>(() => context.SaveChanges());
            }
            // The store stays empty, so the two addresses with distinct IDs were not kept either.
            Assert.Empty(Read("name=twice"));
        }
    }
}
