// Starts the scenarios service stand-in with the cities given as NAME:STATE, and loads them through TestProvider_Scenarios.
using System;
using System.Collections.Generic;
using System.Linq;
using OpenRiaServices.DomainServices.Client;
using TestDomainServices;

// The service is made before any load, because a load finds its service only among those already
// listening.
ScenariosService service = new ScenariosService(new Uri("TestDomainServices-TestProvider_Scenarios.svc", UriKind.Relative));
// Each argument must hold a colon: "Springfield:Ohio" becomes Name Springfield and StateName Ohio.
// An argument without a colon throws IndexOutOfRangeException.
List<CityWithCacheData> cities = args.Select(a => a.Split(':')).Select(p => new CityWithCacheData { Name = p[0], StateName = p[1] }).ToList();
cities.ForEach(service.Add);
TestProvider_Scenarios context = new TestProvider_Scenarios();
Print("cities", context.Load(context.GetCitiesQuery()));
// cities[0] throws when no argument was given.
Print("in " + cities[0].StateName, context.Load(context.GetCitiesInStateQuery(cities[0].StateName)));
Print("throw", context.Load(context.GetCitiesWithCachingAndThrowQuery()));

static void Print(string title, LoadOperation<CityWithCacheData> load)
{
    // Load puts a failure into Error instead of throwing, so the failing query still prints a
    // line.
    Console.WriteLine(load.Error == null
        ? title + ": " + string.Join(", ", load.Entities.Select(c => c.Name + " " + c.StateName))
        : title + ": error: " + load.Error.Message);
}
