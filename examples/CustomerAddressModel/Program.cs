// Adds the addresses given as ID:CUSTOMERID:ADDRESSID, saves them, and prints them as a new context reads them back.
using System;
using OpenRiaDemo.Web;

using (CustomerAddressEntities context = new CustomerAddressEntities())
{
    foreach (string argument in args)
    {
        string[] parts = argument.Split(':');
        CustomerAddress address = CustomerAddress.CreateCustomerAddress(long.Parse(parts[0]));
        address.CustomerID = long.Parse(parts[1]);
        address.AddressID = long.Parse(parts[2]);
        context.AddToCustomerAddresses(address);
    }
    try
    {
        context.SaveChanges();
    }
    catch (InvalidOperationException e)
    {
        Console.WriteLine("error: " + e.Message);
        return;
    }
}
using (CustomerAddressEntities context = new CustomerAddressEntities())
{
    foreach (CustomerAddress address in context.CustomerAddresses)
    {
        Console.WriteLine("{0} {1} {2}", address.ID, address.CustomerID, address.AddressID);
    }
}
