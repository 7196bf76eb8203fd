/*
 * Exercises the generated client's API classes by reflection. Each interface method is grouped
 * with its Async, WithHttpInfo and AsyncWithHttpInfo siblings, and every member of a group is
 * invoked through Call. Call waits on tasks and unwraps ApiResponse, so the four forms give
 * results that compare alike. The constructor takes a configuration signed in through the shared
 * fixture, so transport and electricity calls carry a token; the users test builds its own
 * configuration without one. The last test checks the ApiException codes for a refused request and
 * for a call that gets no HTTP answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;
using CarbonFootprint.Data.Enums;
using IO.Swagger.Api;
using Xunit;

namespace TransportEmission.Tests;

/// <summary>
/// Every operation of the client's interfaces, in its four forms, through the API classes.
/// </summary>
[Collection("service")]
public class ClientLibraryTests
{
    private readonly ServiceFixture _service;
    /// <summary>
    /// Signed in by the constructor; xUnit builds a new instance for every test, so each test
    /// method signs in again.
    /// </summary>
    private readonly Configuration _configuration;

    public ClientLibraryTests(ServiceFixture service)
    {
        _service = service;
        _configuration = service.SignedIn();
    }

    /// <summary>
    /// Calls the method and unwraps its task and ApiResponse, so the four forms compare alike.
    /// </summary>
    private static object Call(object api, MethodInfo method, params object[] args)
    {
        // DoNotWrapExceptions lets an exception thrown by the API method surface as itself instead
        // of a TargetInvocationException, so Assert.Throws<ApiException> in the tests can match
        // it.
        var result = method.Invoke(api, BindingFlags.DoNotWrapExceptions, null, args, null);
        if (result is Task task)
        {
            // GetAwaiter().GetResult() rethrows the task's own exception rather than an
            // AggregateException. Result is then read by reflection because the task's generic
            // type is only known at run time.
            task.GetAwaiter().GetResult();
            result = task.GetType().GetProperty("Result").GetValue(task);
        }
        // Looked up for any result type, but only read when the result is an ApiResponse<>.
        var data = result?.GetType().GetProperty("Data");
        if (result?.GetType().IsGenericType == true && result.GetType().GetGenericTypeDefinition() == typeof(ApiResponse<>))
        {
            // The WithHttpInfo forms must also report status 200, a check the plain forms cannot
            // make.
            Assert.Equal(System.Net.HttpStatusCode.OK, (System.Net.HttpStatusCode)result.GetType().GetProperty("StatusCode").GetValue(result));
            result = data.GetValue(result);
        }
        return result;
    }

    /// <summary>
    /// Stripping the suffixes makes all forms share one key; for example,
    /// TransportSeaportDistancePostAsyncWithHttpInfo and TransportSeaportDistancePostAsync both
    /// become TransportSeaportDistancePost.
    /// </summary>
    private static IEnumerable<IGrouping<string, MethodInfo>> Operations(Type type) =>
        type.GetMethods().GroupBy(m => m.Name.Replace("AsyncWithHttpInfo", "").Replace("WithHttpInfo", "").Replace("Async", ""));

    [Fact]
    public void TransportApiAnswersEveryOperationInItsFourForms()
    {
        var api = new TransportApi(_configuration);
        var hamburg = new Location { CountryCode = "DE", LocationName = "Hamburg", GeoCoordinates = new GeoCoordinates { Latitude = 53.55, Longitude = 9.99 } };
        var paris = new Location { CountryCode = "FR", LocationName = "Paris", GeoCoordinates = new GeoCoordinates { Latitude = 48.86, Longitude = 2.35 } };
        // Builds any request type by setting only those listed properties the type has.
        // GetProperty returns null for the others and ?. skips them, so one list serves every
        // request type.
        object Request(Type type)
        {
            dynamic request = Activator.CreateInstance(type);
            foreach (var (name, value) in new (string, object)[]
            {
                ("Origin", hamburg), ("Destination", paris), ("OriginSeaportCode", "DEHAM"), ("DestinationSeaportCode", "FRLEH"),
                ("OriginAirportNameOrCode", "HAM"), ("DestinationAirportNameOrCode", "CDG"), ("Weight", 2.0), ("TransportID", "id"), ("CarType", CarType.Luxury),
                ("ShipTypeAndSize", SeashipTypeAndSize.ContainerShipAverage)
            })
                type.GetProperty(name)?.SetValue(request, value);
            return request;
        }

        var operations = Operations(typeof(ITransportApi)).ToList();
        // The interface must yield 14 operation names, each checked below for exactly four forms.
        Assert.Equal(14, operations.Count);
        foreach (var operation in operations)
        {
            // The type of each method's first parameter decides which request object it gets.
            var results = operation.Select(m => (CalculationResult)Call(api, m, Request(m.GetParameters()[0].ParameterType))).ToList();
            Assert.Equal(4, results.Count);
            Assert.All(results, r => Assert.True(r.Distance > 0, operation.Key));
            // All four forms of one operation must agree on the distance.
            Assert.All(results, r => Assert.Equal(results[0].Distance, r.Distance));
            // Only operations whose name contains Emission may return a positive CO2Eq; the others
            // must return zero or less.
            Assert.Equal(operation.Key.Contains("Emission"), results[0].CO2Eq > 0);
        }
    }

    [Fact]
    public void UsersApiSignsInInItsFourFormsAndRefusesAWrongPassword()
    {
        // No token here, since this API is the sign-in call itself.
        var api = new UsersApi(new Configuration { BasePath = _service.Url });
        // Every method of IUsersApi is called with a single AuthenticateRequest, so all of them
        // must be forms of that one call.
        foreach (var method in typeof(IUsersApi).GetMethods())
        {
            Assert.False(string.IsNullOrEmpty(((AuthenticateResponse)Call(api, method, new AuthenticateRequest(ServiceFixture.UserName, ServiceFixture.Password))).Token));
            // The wrong password must give 401 from every form, the async ones included, because
            // Call unwraps their tasks.
            var refused = Assert.Throws<ApiException>(() => Call(api, method, new AuthenticateRequest("demo", "wrong")));
            Assert.Equal(401, refused.ErrorCode);
        }
    }

    [Fact]
    public void ElectricityApiAnswersEveryOperationInItsFourForms()
    {
        var api = new ElectricityApi(_configuration);
        // Arguments are keyed by operation name and passed positionally to each of the four forms.
        var arguments = new Dictionary<string, object[]>
        {
            ["ElectricityEmissionByTypeGet"] = new object[] { ElectricityProductionType.Wind, 1000.0 },
            ["ElectricityMixEmissionByCountryAndYearGet"] = new object[] { "FR", 2023, 1000.0 },
            ["ElectricityMixEmissionPost"] = new object[] { new ElectricityMixEmissionRequest { Country = "GB", Year = 2022, ElectricityAmount = 1000 } },
        };
        // Expected CO2Eq per operation, compared to six decimal places. The type-based form
        // returns a bare double, which the ternary below casts; the mix forms return
        // ElectricityMixCalculationResult.
        var expected = new Dictionary<string, double> { ["ElectricityEmissionByTypeGet"] = 11, ["ElectricityMixEmissionByCountryAndYearGet"] = 56, ["ElectricityMixEmissionPost"] = 193 };

        foreach (var operation in Operations(typeof(IElectricityApi)))
        {
            // A name absent from the arguments dictionary would throw KeyNotFoundException at the
            // lookup below.
            Assert.Equal(4, operation.Count());
            foreach (var method in operation)
            {
                var result = Call(api, method, arguments[operation.Key]);
                Assert.Equal(expected[operation.Key], result is ElectricityMixCalculationResult mix ? mix.CO2Eq : (double)result, 6);
            }
        }
    }

    [Fact]
    public void FailedCallsThrowApiExceptionWithTheReasonPhrase()
    {
        var api = new TransportApi(_configuration);

        // An unknown destination port code must give 400, with the reason phrase Bad Request in
        // the message.
        var missing = Assert.Throws<ApiException>(() => api.TransportSeaportDistancePost(new SeaTransportRequest { OriginSeaportCode = "DEHAM", DestinationSeaportCode = "XXXXX" }));
        Assert.Equal(400, missing.ErrorCode);
        Assert.Contains("Bad Request", missing.Message);
        // A call that gets no HTTP response at all reports ErrorCode 0.
        var unreachable = new TransportApi(new Configuration { BasePath = "http://127.0.0.1:1" });
        Assert.Equal(0, Assert.Throws<ApiException>(() => unreachable.TransportStreetTransportDistancePost(new TransportRequest())).ErrorCode);
    }
}
