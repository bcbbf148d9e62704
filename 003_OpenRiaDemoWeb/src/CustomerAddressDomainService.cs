/*
 * Gives Open RIA Services clients query, insert, update and delete operations on CustomerAddress
 * rows over a CustomerAddressEntities context. Each change method only sets entity state, and the
 * base class saves the change set afterwards.
 */
using System.ComponentModel.DataAnnotations;

namespace OpenRiaDemo.Web
{
    using System.Data;
    using System.Linq;
    using OpenRiaServices.DomainServices.EntityFramework;
    using OpenRiaServices.DomainServices.Hosting;
    using OpenRiaServices.DomainServices.Server;

    // Implements application logic using the CustomerAddressEntities context.
    [EnableClientAccess()]
    public class CustomerAddressDomainService : LinqToEntitiesDomainService<CustomerAddressEntities>
    {
        public IQueryable<CustomerAddress> GetCustomerAddresses()
        {
            // Returns the set as IQueryable, so query operators sent by the client are composed
            // onto it before it runs.
            return this.ObjectContext.CustomerAddresses;
        }

        public void InsertCustomerAddress(CustomerAddress customerAddress)
        {
            // An entity the context already tracks is switched to Added instead of being added a
            // second time.
            if ((customerAddress.EntityState != EntityState.Detached))
            {
                this.ObjectContext.ObjectStateManager.ChangeObjectState(customerAddress, EntityState.Added);
            }
            else
            {
                this.ObjectContext.CustomerAddresses.AddObject(customerAddress);
            }
        }

        public void UpdateCustomerAddress(CustomerAddress currentCustomerAddress)
        {
            // The original from the change set lets the context work out which properties changed.
            this.ObjectContext.CustomerAddresses.AttachAsModified(currentCustomerAddress, this.ChangeSet.GetOriginal(currentCustomerAddress));
        }

        public void DeleteCustomerAddress(CustomerAddress customerAddress)
        {
            if ((customerAddress.EntityState != EntityState.Detached))
            {
                this.ObjectContext.ObjectStateManager.ChangeObjectState(customerAddress, EntityState.Deleted);
            }
            else
            {
                // A detached entity has to be attached before DeleteObject can mark it for
                // deletion.
                this.ObjectContext.CustomerAddresses.Attach(customerAddress);
                this.ObjectContext.CustomerAddresses.DeleteObject(customerAddress);
            }
        }
    }
}
