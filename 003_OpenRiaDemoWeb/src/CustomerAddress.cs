/*
 * Defines the Entity Framework object context and entity type for a link table between customers
 * and addresses. Each row is keyed by a long ID and holds nullable customer and address
 * references. The context exposes one entity set, CustomerAddresses, which is created on first
 * access and then cached. New entities enter that set through AddToCustomerAddresses under the
 * same set name. Each CustomerAddress setter raises change-tracking notifications around the field
 * write, so the owning context can record modified properties. The entity's data annotations come
 * from the nested metadata class linked by attribute.
 */
namespace OpenRiaDemo.Web {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;


    public class CustomerAddressEntities : ObjectContext {

        private ObjectSet<CustomerAddress> _CustomerAddresses;

        /// <summary>
        /// Reads the connection string named CustomerAddressEntities from the application
        /// configuration; every constructor passes the same container name and turns on lazy
        /// loading.
        /// </summary>
        public CustomerAddressEntities() : 
            base("name=CustomerAddressEntities", "CustomerAddressEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public CustomerAddressEntities(string connectionString) : 
            base(connectionString, "CustomerAddressEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public CustomerAddressEntities(EntityConnection connection) : 
            base(connection, "CustomerAddressEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<CustomerAddress> CustomerAddresses {
            get {
                // The set is built once per context, and later calls return the cached instance.
                if ((this._CustomerAddresses == null)) {
                    this._CustomerAddresses = base.CreateObjectSet<CustomerAddress>("CustomerAddresses");
                }
                return this._CustomerAddresses;
            }
        }

        public void AddToCustomerAddresses(CustomerAddress customerAddress) {
            // This set name must match the entity set name used to create the ObjectSet above.
            base.AddObject("CustomerAddresses", customerAddress);
        }
    }

    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="CustomerAddressModel", Name="CustomerAddress")]
    [global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof (CustomerAddress.CustomerAddressMetadata))]
    public class CustomerAddress : EntityObject {

        /// <summary>
        /// Holds data-annotation attributes that are matched to the entity's properties by name.
        /// The private constructor stops it from being instantiated, since only its property
        /// declarations are read.
        /// </summary>
        internal sealed class CustomerAddressMetadata {

            private CustomerAddressMetadata() {
            }

            /// <SUMMARY>
            /// No documentation found.
            /// </SUMMARY>
            public System.Nullable<long> AddressID { get; set; }


            /// <SUMMARY>
            /// No documentation found.
            /// </SUMMARY>
            public System.Nullable<long> CustomerID { get; set; }


            /// <SUMMARY>
            /// No documentation found.
            /// </SUMMARY>
            public long ID { get; set; }
        }




        /// <summary>
        /// Sets only the key, so CustomerID and AddressID stay null until they are assigned.
        /// </summary>
        public static CustomerAddress CreateCustomerAddress(long id) {
            CustomerAddress customerAddress = new CustomerAddress();
            customerAddress.ID = id;
            return customerAddress;
        }

        /// <SUMMARY>
        /// No documentation found.
        /// </SUMMARY>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long ID {
            get {
                return this._ID;
            }
            set {
                // Assigning the current value returns early, so no change notifications are raised
                // and the entity is not marked modified.
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;

        /// <SUMMARY>
        /// No documentation found.
        /// </SUMMARY>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> CustomerID {
            get {
                return this._CustomerID;
            }
            set {
                // Unlike ID, this setter reports a change even when the new value equals the old
                // one.
                this.ReportPropertyChanging("CustomerID");
                this._CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        private Nullable<long> _CustomerID;

        /// <SUMMARY>
        /// No documentation found.
        /// </SUMMARY>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<long> AddressID {
            get {
                return this._AddressID;
            }
            set {
                // As with CustomerID, notifications fire on every assignment, including null.
                this.ReportPropertyChanging("AddressID");
                this._AddressID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AddressID");
            }
        }
        private Nullable<long> _AddressID;
    }
}
