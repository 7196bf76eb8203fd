using System;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Extensions;
using CarbonFootprint.Client.Model;
using CarbonFootprint.Data.Enums;
using Xunit;

namespace TransportEmission.Tests;

/// <summary>
/// The library calls of ApiHelper and LocationHelper, against the stand-in service.
/// </summary>
[Collection("service")]
public class ApiHelperTests
{
    private readonly ServiceFixture _service;
    private readonly Configuration _configuration;
    private readonly ApiHelper _helper;

    /// <summary>
    /// xUnit makes a new instance for every test, so each test calls SignedIn and gets its own
    /// ApiHelper over the result.
    /// </summary>
    public ApiHelperTests(ServiceFixture service)
    {
        _service = service;
        _configuration = service.SignedIn();
        _helper = new ApiHelper(_configuration);
    }

    private static GeoCoordinates Point(double latitude, double longitude) => new() { Latitude = latitude, Longitude = longitude };

    [Fact]
    public void LookUpsFindCountriesPlacesAirportsAndSeaports()
    {
        foreach (var country in new[] { _helper.GetCountry("Germany"), _helper.GetCountry("de") })
            Assert.Equal(("DE", "Germany"), (country.CountryCode, country.CountryName));
        // An unknown place is answered with 200 and no body, and the helper returns null rather
        // than failing.
        Assert.Null(_helper.GetCountry("Atlantis"));
        Assert.Equal(52.52, _helper.GetLocation("DE", "Berlin", null).GeoCoordinates.Latitude, 3);
        Assert.Null(_helper.GetLocation("DE", "Atlantis", ""));
        Assert.Equal("80331", _helper.GetLocationByAddress("Marienplatz 1, 80331 Munich").PostalCode);
        var local = _helper.GetLocation("DE", "Anywhere", "1", 50, 8);
        Assert.Equal((0, 50.0), (local.LocationId, local.GeoCoordinates.Latitude));
        Assert.Equal("FRA", _helper.GetAirportById("EDDF").IataCode);
        Assert.Equal("EDDF", _helper.GetAirportByIataCode("FRA").ID);
        Assert.Equal("LHR", _helper.GetAirportByName("Heathrow").IataCode);
        Assert.Equal("Rotterdam", _helper.GetSeaportByUNLOCODE("NLRTM").CityName);

        Assert.True(_helper.GetNearestSeaportByLocation("DE", "Berlin", "", out var seaport, out _));
        Assert.Equal("DEHAM", seaport.NearestSeaport.UnLoCode);
        Assert.False(_helper.GetNearestSeaportByLocation("DE", "Atlantis", "", out _, out var error));
        Assert.Equal("Unable to identify the given location", error);
        Assert.True(_helper.GetNearestSeaportByCoordinates(Point(51.9, 4.5), out seaport, out _));
        Assert.Equal("NLRTM", seaport.NearestSeaport.UnLoCode);
        Assert.True(_helper.GetNearestAirportByLocation("DE", "Hamburg", "", out var airport, out _));
        Assert.Equal("BER", airport.NearestAirport.IataCode);
        Assert.True(_helper.GetNearestAirportByCoordinates(Point(53.55, 10.0), out airport, out _, AirportType.IATA));
        Assert.Equal("HAM", airport.NearestAirport.IataCode);
    }

    [Fact]
    public void DistancesCoverEveryWayAndTheTransferLegs()
    {
        var hamburg = _helper.GetLocation("DE", "Hamburg", "");
        var paris = _helper.GetLocation("FR", "Paris", "");
        var chicago = _helper.GetLocation("US", "Chicago", "");

        Assert.True(_helper.GetStreetDistance("1", "road", hamburg, paris, out var street, out _));
        Assert.True(_helper.GetRailDistance("2", "rail", hamburg, paris, out var rail, out _));
        Assert.True(rail.Distance > street.Distance && street.Distance > 700, $"{street.Distance} {rail.Distance}");
        Assert.Equal(("1", RouteLocationType.Hgv), (street.TransportID, street.From.RouteLocationType));

        // With Bremen as the origin port and no destination port, the sea leg DEBRV to USNYC comes
        // first, followed by two land legs, bounded at over 50 km and over 1000 km.
        Assert.True(_helper.GetSeaDistance("3", "sea", hamburg, chicago, "Bremen", "", true, out var sea, out _));
        Assert.Equal(3, sea.Count);
        Assert.Equal(("DEBRV", "USNYC"), (sea[0].From.LocationId, sea[0].To.LocationId));
        Assert.True(sea[1].Distance > 50 && sea[2].Distance > 1000);
        Assert.False(_helper.GetSeaDistance("3", "sea", hamburg, chicago, "Atlantis", "", false, out _, out var error));
        Assert.Equal("Unknown Seaport Atlantis", error);

        // With no airports named, the first leg runs BER to ORD, the same airport the nearest
        // look-up gave for Hamburg, and keeps the caller's transport ID.
        Assert.True(_helper.GetFlightDistance("4", "air", hamburg, chicago, "", "", false, out var flight, out _));
        Assert.Equal(("4", "BER", "ORD"), (flight[0].TransportID, flight[0].From.LocationId, flight[0].To.LocationId));

        Assert.True(_helper.GetSeaPortToSeaPortDistance("5", "x", "DEHAM", "NLRTM", out var ports, out _));
        Assert.True(ports.Distance > 300 && ports.Distance < 800, ports.Distance.ToString());
        Assert.False(_helper.GetSeaPortToSeaPortDistance("5", "x", "DEHAM", "XXXXX", out _, out error));
        Assert.Contains("Bad Request", error);
        Assert.True(_helper.GetAirPortToAirPortDistance("6", "y", "FRA", "Heathrow", out var airports, out _));
        Assert.Equal(("6", "LHR"), (airports.TransportID, airports.To.LocationId));
    }

    [Fact]
    public void EmissionsGrowWithWeightAndCoverEveryWay()
    {
        var berlin = _helper.GetLocation("DE", "Berlin", "");
        var paris = _helper.GetLocation("FR", "Paris", "");
        var newYork = _helper.GetLocation("US", "New York", "");

        // Only refrigeration and weight differ between the two calls. Emission is distance ×
        // weight × factor, times an uplift when refrigerated, so 10 times the weight with an
        // uplift above 1 yields more than 10 times the light value.
        var light = _helper.GetStreetTransportEmission(1, "l", "1", "x", berlin, paris, FreightHGVTransportType.HGVAverage, false, 1, out var error);
        var heavy = _helper.GetStreetTransportEmission(1, "l", "1", "x", berlin, paris, FreightHGVTransportType.HGVAverage, true, 10, out _);
        Assert.Equal("", error);
        Assert.True(heavy.CO2Eq > 10 * light.CO2Eq && light.CO2Eq > 0, $"{light.CO2Eq} {heavy.CO2Eq}");
        Assert.True(_helper.GetRailTransportEmission(1, "l", "2", "x", berlin, paris, 5, out _).CO2Eq > 0);

        Assert.True(_helper.GetSeaTransportEmission(1, "l", "3", "x", berlin, newYork, false, SeashipTypeAndSize.ContainerShipAverage, 2, true, out var sea, out _));
        Assert.Equal(3, sea.Count);
        Assert.All(sea, leg => Assert.True(leg.CO2Eq > 0));
        Assert.Equal(TransportationMode.CargoShip, sea[0].TransportMode);
        Assert.True(_helper.GetFlightTransportEmission(1, "l", "4", "x", berlin, newYork, 2, true, out var flight, out _));
        Assert.Equal(3, flight.Count);
        Assert.All(flight, leg => Assert.True(leg.CO2Eq > 0));

        // Failures of the code-based overloads are reported as a message followed by the number
        // and text passed as the first two arguments. The returned result keeps the mode and
        // carries a NaN CO2Eq.
        var failed = _helper.GetFlightTransportEmission(7, "line", "5", "x", "FRA", "XXX", 1, out error);
        Assert.Equal("Task faulted line 7: line", error);
        Assert.Equal((TransportationMode.Flight, true), (failed.TransportMode, double.IsNaN(failed.CO2Eq)));
        // SilentUrl is expected to leave requests unanswered, so the helper reports a time-out in
        // the same pattern.
        var silent = new ApiHelper(new Configuration { BasePath = _service.SilentUrl });
        failed = silent.GetSeaTransportEmission(8, "line", "3", "x", "DEHAM", "USNYC", false, SeashipTypeAndSize.ContainerShipAverage, 2, out error);
        Assert.Equal(("Request timed out line 8: line", true), (error, double.IsNaN(failed.CO2Eq)));
    }

    [Fact]
    public void ElectricityEmissionByTypeAndByCountryAndYear()
    {
        Assert.Equal(82.0, _helper.GetElectricityEmissionByType(ElectricityProductionType.Coal, 100).Value, 6);
        Assert.Equal(38.1, _helper.GetElectricityEmissionByCountryAndYear("DE", 2023, 100).Value, 6);
        Assert.Equal(38.1, _helper.GetElectricityEmissionByCountryAndYear("DE", 2025, 100).Value, 6);
        Assert.Throws<AggregateException>(() => _helper.GetElectricityEmissionByCountryAndYear("XX", 2023, 100));
    }

    [Fact]
    public void FuelEmissionConvertsEachUnit()
    {
        // 3.6 GJ is 1 MWh, so both calls give 253.0; the GJ case is checked to 3 places because
        // the unit conversion isn't exact in floating point.
        Assert.Equal(253.0, _helper.GetFuelEmissionByEnergyUnit(FuelType.Diesel, EnergyUnit.MWh, 1).Value, 6);
        Assert.Equal(253.0, _helper.GetFuelEmissionByEnergyUnit(FuelType.Diesel, EnergyUnit.GJ, 3.6).Value, 3);
        // These give diesel factors of 3.2034 per kg and 2661.6 per cubic metre.
        Assert.Equal(3203.4, _helper.GetFuelEmissionByMassUnit(FuelType.Diesel, MassUnit.kg, 1000).Value, 6);
        Assert.Equal(2661.6, _helper.GetFuelEmissionByVolumeUnit(FuelType.Diesel, VolumeUnit.CubicMeter, 1).Value, 6);
        // A factor row is missing for this fuel and unit, so Factors.Get throws, the service
        // answers 400 and the helper throws.
        Assert.Throws<AggregateException>(() => _helper.GetFuelEmissionByVolumeUnit(FuelType.WoodLogs, VolumeUnit.l, 1));
    }

    [Fact]
    public void AuthenticateStoresTheTokenAndWrongCredentialsThrow()
    {
        var configuration = new Configuration { BasePath = _service.Url };
        // Wrong credentials get 401, and an unsigned call is refused too; both surface as
        // AggregateException.
        Assert.Throws<AggregateException>(() => new ApiHelper(configuration).Authenticate("demo", "wrong"));
        Assert.Throws<AggregateException>(() => new ApiHelper(configuration).GetCountry("DE"));

        // The token is kept in the shared Configuration, not in the helper, so a new ApiHelper
        // built over it is signed in.
        new ApiHelper(configuration).Authenticate(ServiceFixture.UserName, ServiceFixture.Password);

        Assert.NotNull(new ApiHelper(configuration).GetCountry("DE"));
    }

    [Fact]
    public void LocationHelperLooksUpPlacesAndReportsFailures()
    {
        var helper = new LocationHelper(_configuration);
        // The "*" postal code still finds Munich, and an empty status means success.
        var munich = helper.GetLocation("DE", "Munich", "*", out var status);
        Assert.Equal(("Munich", ""), (munich.LocationName, status));
        Assert.Equal("MUC", helper.GetNearestAirport(munich, out _).IataCode);
        Assert.Equal("ITGOA", helper.GetNearestSeaPort(munich, out _).UnLoCode);
        Assert.Equal("ESVLC", helper.GetSeaport("ESVLC", out _).UnLoCode);
        Assert.Equal("CDG", helper.GetAirport("CDG", out _).IataCode);
        Assert.Equal("EHAM", helper.GetAirportByName("Schiphol", out _).ID);

        // A failed look-up returns null and a status that echoes the inputs; a null location is
        // reported with empty fields.
        Assert.Null(helper.GetLocation("", "Munich", "", out status));
        Assert.Equal("Unable to find the location country=, city=Munich, postal code=", status);
        Assert.Null(helper.GetNearestAirport(null, out status));
        Assert.Equal("Unable to get the nearest airport to the location country=, city=, postal code=", status);
        Assert.Null(helper.GetNearestSeaPort(null, out status));

        // Against SilentUrl every look-up fails the same way, with the inputs echoed in the
        // status.
        var silent = new LocationHelper(new Configuration { BasePath = _service.SilentUrl });
        Assert.Null(silent.GetLocation("DE", "Munich", "*", out status));
        Assert.Equal("Unable to find the location country=DE, city=Munich, postal code=*", status);
        Assert.Null(silent.GetNearestAirport(munich, out status));
        Assert.StartsWith("Unable to get the nearest airport to the location country=DE", status);
        Assert.Null(silent.GetNearestSeaPort(munich, out status));
        Assert.StartsWith("Unable to get the nearest seaport", status);
    }
}
