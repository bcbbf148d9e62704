#pragma warning disable 1591

namespace OpenRiaDemo.Web
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class CustomerAddressEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new CustomerAddressEntities object using the connection string found in the 'CustomerAddressEntities' section of the application configuration file.
        /// </summary>
        public CustomerAddressEntities() : 
                base("name=CustomerAddressEntities", "CustomerAddressEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CustomerAddressEntities object.
        /// </summary>
        public CustomerAddressEntities(string connectionString) : 
                base(connectionString, "CustomerAddressEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new CustomerAddressEntities object.
        /// </summary>
        public CustomerAddressEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "CustomerAddressEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<CustomerAddress> CustomerAddresses
        {
            get
            {
                if ((this._CustomerAddresses == null))
                {
                    this._CustomerAddresses = base.CreateObjectSet<CustomerAddress>("CustomerAddresses");
                }
                return this._CustomerAddresses;
            }
        }
        private global::System.Data.Objects.ObjectSet<CustomerAddress> _CustomerAddresses;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CustomerAddresses EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCustomerAddresses(CustomerAddress customerAddress)
        {
            base.AddObject("CustomerAddresses", customerAddress);
        }

        #endregion
    }

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CustomerAddressModel", Name="CustomerAddress")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CustomerAddress : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerAddress object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CustomerAddress CreateCustomerAddress(long id)
        {
            CustomerAddress customerAddress = new CustomerAddress();
            customerAddress.ID = id;
            return customerAddress;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                _CustomerID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerID");
            }
        }
        private global::System.Nullable<long> _CustomerID;
        #endregion
    
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> AddressID
        {
            get
            {
                return _AddressID;
            }
            set
            {
                ReportPropertyChanging("AddressID");
                _AddressID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddressID");
            }
        }
        private global::System.Nullable<long> _AddressID;
        #endregion
    
    }

    #endregion
    

}

#pragma warning restore 1591
