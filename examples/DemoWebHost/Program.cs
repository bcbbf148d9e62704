// Does a web host's part for CustomerAddressDomainService: it serves one request a line from standard input
// (list [CUSTOMERID], insert ID CUSTOMERID ADDRESSID, update ID CUSTOMERID ADDRESSID, delete ID).
using System;
using System.Linq;
using OpenRiaDemo.Web;
using OpenRiaServices.DomainServices.Server;

string line;
while ((line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries drops runs of spaces, so a blank or all-space line gives no words and is
    // skipped.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    using CustomerAddressDomainService service = new CustomerAddressDomainService();
    // The service from the using declaration is disposed at the end of each pass, also after
    // continue. Any exception, such as a bad number from long.Parse, is printed and the next line
    // is read.
    try
    {
        if (words[0] == "list")
        {
            IQueryable<CustomerAddress> addresses = service.GetCustomerAddresses();
            if (words.Length > 1)
            {
                long customerID = long.Parse(words[1]);
                // The filter is composed before enumeration, so "list 3010" prints only the rows
                // whose CustomerID is 3010.
                addresses = addresses.Where(a => a.CustomerID == customerID);
            }
            foreach (CustomerAddress address in addresses)
            {
                Console.WriteLine("{0} {1} {2}", address.ID, address.CustomerID, address.AddressID);
            }
            continue;
        }
        // Parsing ignores case, so Insert, UPDATE and delete are all accepted. Any other word
        // throws, and the error is printed.
        DomainOperation operation = Enum.Parse<DomainOperation>(words[0], true);
        CustomerAddress entity = CustomerAddress.CreateCustomerAddress(long.Parse(words[1]));
        // A delete reads only the ID, so "delete 5" is enough. An insert or update line that is
        // short of words throws IndexOutOfRangeException, which the catch prints.
        if (operation != DomainOperation.Delete)
        {
            entity.CustomerID = long.Parse(words[2]);
            entity.AddressID = long.Parse(words[3]);
        }
        // An update passes the row currently stored under the ID as its original. If no row has
        // that ID, the original is null.
        CustomerAddress original = operation == DomainOperation.Update ? service.GetCustomerAddresses().FirstOrDefault(a => a.ID == entity.ID) : null;
        service.Submit(new ChangeSet(new[] { new ChangeSetEntry(1, entity, original, operation) }));
    }
    catch (Exception e)
    {
        Console.WriteLine("error: " + e.Message);
    }
}
