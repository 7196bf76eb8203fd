// Stand-in for the carbon-footprint web service (not the real service): a small ASP.NET Core
// service that answers the operations the client library sends, computing distances and
// emissions from its own data files. Start: dotnet run --project stubs/CarbonFootprintService --urls http://localhost:5080
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;
using CarbonFootprint.Data.Enums;
using CarbonFootprintService;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

StandIn.Build(args).Run();

namespace CarbonFootprintService
{
    public static class StandIn
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var app = builder.Build();
            var dataFolder = Path.Combine(AppContext.BaseDirectory, "data");
            var places = new Gazetteer(dataFolder);
            var factors = new Factors(dataFolder);
            var tokens = new ConcurrentDictionary<string, string>();
            var account = app.Configuration.GetSection("Account");

            app.Use(async (context, next) =>
            {
                var authorization = context.Request.Headers.Authorization.ToString();
                if (context.Request.Path != "/Users/authenticate"
                    && !(authorization.StartsWith("Bearer ") && tokens.ContainsKey(authorization.Substring(7))))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                try
                {
                    await next();
                }
                catch (Exception e) when (e is BadRequestException or JsonException or FormatException or ArgumentException)
                {
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    await context.Response.WriteAsync(e.Message);
                }
            });

            app.MapPost("/Users/authenticate", async (HttpRequest request) =>
            {
                var login = await Body<AuthenticateRequest>(request);
                if (login.UserName != account["UserName"] || login.Password != account["Password"])
                    return Results.Unauthorized();
                var token = Guid.NewGuid().ToString("N");
                tokens[token] = login.UserName;
                return Json(new AuthenticateResponse { Token = token });
            });

            // Look-ups: an unknown place answers 200 with no body.
            app.MapGet("/Location/country", (string country) => Json(places.FindCountry(Required(country))));
            app.MapGet("/Location/location", (string country, string city, string postalCode) =>
                Json(places.FindLocation(Required(country), Required(city), postalCode)));
            app.MapGet("/Location/locationByAddress", (string address) => Json(places.FindByAddress(Required(address))));
            app.MapGet("/Location/airportByID", (string id) => Json(places.FindAirportById(Required(id))));
            app.MapGet("/Location/airportByIataCode", (string iataCode) => Json(places.FindAirportByIataCode(Required(iataCode))));
            app.MapGet("/Location/airportByName", (string name) => Json(places.FindAirportByName(Required(name))));
            app.MapGet("/Location/seaportByUNLOCODE", (string unLoCode) => Json(places.FindSeaport(Required(unLoCode))));
            app.MapPost("/Location/nearestSeaportByLocation", async (HttpRequest request) =>
                Json(new LocationAndNearestSeaport { NearestSeaport = places.NearestSeaport(Point(await Body<Location>(request))) }));
            app.MapPost("/Location/nearestSeaportByCoordinates", async (HttpRequest request) =>
                Json(new LocationAndNearestSeaport { NearestSeaport = places.NearestSeaport(Point(await Body<GeoCoordinates>(request))) }));
            app.MapPost("/Location/nearestAirportByLocation", async (HttpRequest request, AirportType airportType) =>
                Json(new LocationAndNearestAirport { NearestAirport = places.NearestAirport(Point(await Body<Location>(request)), airportType) }));
            app.MapPost("/Location/nearestAirportByCoordinates", async (HttpRequest request, AirportType airportType) =>
                Json(new LocationAndNearestAirport { NearestAirport = places.NearestAirport(Point(await Body<GeoCoordinates>(request)), airportType) }));

            // Distances and emissions: distance in km, CO2Eq in kg.
            CalculationResult Route(string id, string label, Location origin, Location destination, string way, RouteLocationType type, TransportationMode mode) => new()
            {
                Distance = Gazetteer.Kilometres(Point(origin), Point(destination)) * factors.Get("detour", way),
                TransportID = id,
                TransportLabel = label,
                From = End(origin, type),
                To = End(destination, type),
                TransportMode = mode
            };
            CalculationResult SeaRoute(string id, string label, string originCode, string destinationCode)
            {
                var from = places.FindSeaport(originCode) ?? throw new BadRequestException("Unknown seaport " + originCode);
                var to = places.FindSeaport(destinationCode) ?? throw new BadRequestException("Unknown seaport " + destinationCode);
                return Leg(id, label, from.UnLoCode, from.CityName, from.CountryCode, from.GeoCoordinates, to.UnLoCode, to.CityName, to.CountryCode, to.GeoCoordinates,
                    RouteLocationType.Seaport, TransportationMode.CargoShip, factors.Get("detour", "Sea"));
            }
            CalculationResult FlightRoute(string id, string label, string originNameOrCode, string destinationNameOrCode)
            {
                var from = places.FindAirport(Required(originNameOrCode)) ?? throw new BadRequestException("Unknown airport " + originNameOrCode);
                var to = places.FindAirport(Required(destinationNameOrCode)) ?? throw new BadRequestException("Unknown airport " + destinationNameOrCode);
                return Leg(id, label, from.IataCode, from.Name, from.CountryCode, from.GeoCoordinates, to.IataCode, to.Name, to.CountryCode, to.GeoCoordinates,
                    RouteLocationType.Airport, TransportationMode.Flight, factors.Get("detour", "Flight"));
            }
            CalculationResult Emission(CalculationResult leg, double factorPerKm)
            {
                leg.CO2Eq = leg.Distance * factorPerKm;
                return leg;
            }
            void Post<T>(string path, Func<T, CalculationResult> calculate) =>
                app.MapPost("/Transport/" + path, async (HttpRequest request) => Json(calculate(await Body<T>(request))));

            Post<TransportRequest>("StreetTransportDistance", r => Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, r.TransportMode));
            Post<TransportRequest>("RailTransportDistance", r => Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Rail", RouteLocationType.RailwayStation, r.TransportMode));
            Post<SeaTransportRequest>("SeaportDistance", r => SeaRoute(r.TransportID, r.TransportLabel, r.OriginSeaportCode, r.DestinationSeaportCode));
            Post<FlightRequest>("FlightDistance", r => FlightRoute(null, null, r.OriginAirportNameOrCode, r.DestinationAirportNameOrCode));
            Post<HGVTransportRequest>("HGVTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, TransportationMode.HGV),
                r.Weight * factors.Get("hgv", r.FreightHGVTransportType) * (r.Refrigerated ? factors.Get("uplift", "RefrigeratedHGV") : 1)));
            Post<FreightRailTransportRequest>("FreightRailTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Rail", RouteLocationType.RailwayStation, TransportationMode.Rail),
                r.Weight * factors.Get("rail", r.FreightRailTransportType)));
            Post<FreightSeaTransportEmissionRequest>("FreightSeashipEmission", r => Emission(
                SeaRoute(r.TransportID, r.TransportLabel, r.OriginSeaportCode, r.DestinationSeaportCode),
                r.Weight * factors.Get("sea", r.ShipTypeAndSize) * (r.IsRefrigerated ? factors.Get("uplift", "RefrigeratedSea") : 1)));
            Post<FreightFlightEmissionRequest>("FreightFlightEmission", r => Emission(
                FlightRoute(r.TransportID, r.TransportLabel, r.OriginAirportNameOrCode, r.DestinationAirportNameOrCode),
                r.Weight * factors.Get("flight", "Freight") * (r.RadiativeForcing ? factors.Get("uplift", "RadiativeForcing") : 1)));
            Post<BusTransportRequest>("BusTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, TransportationMode.Bus), factors.Get("passenger", "Bus")));
            Post<MotorbikeTransportRequest>("MotorbikeTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, TransportationMode.Motorbike), factors.Get("passenger", "Motorbike")));
            Post<VanTransportRequest>("VanTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, TransportationMode.Van), factors.Get("passenger", "Van")));
            Post<CarTransportRequest>("CarTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Street", RouteLocationType.Hgv, TransportationMode.Car), factors.Get("car", r.CarType)));
            Post<PassengerRailTransportRequest>("PassengerRailTransportEmission", r => Emission(
                Route(r.TransportID, r.TransportLabel, r.Origin, r.Destination, "Rail", RouteLocationType.RailwayStation, TransportationMode.Rail), factors.Get("passenger", "Rail")));
            Post<PassengerFlightEmissionRequest>("PassengerFlightEmission", r => Emission(
                FlightRoute(null, null, r.OriginAirportNameOrCode, r.DestinationAirportNameOrCode), factors.Get("flight", "Passenger")));

            // Electricity and fuel: kg CO2e.
            double Mix(string country, int? year, double? amount)
            {
                Required(country);
                for (var y = year ?? DateTime.Now.Year; y > 1990; y--)
                    if (factors.TryGet("mix", $"{country.Trim().ToUpperInvariant()}-{y}", out var perKWh))
                        return perKWh * (amount ?? 1);
                throw new BadRequestException($"No electricity mix for {country} up to {year}");
            }
            app.MapGet("/Electricity/EmissionByType", (ElectricityProductionType electricityProductionType, double? electricityAmount) =>
                Json(factors.Get("electricity", electricityProductionType) * (electricityAmount ?? 1)));
            app.MapGet("/Electricity/MixEmissionByCountryAndYear", (string country, int? year, double? electricityAmount) =>
                Json(Mix(country, year, electricityAmount)));
            app.MapPost("/Electricity/MixEmission", async (HttpRequest request) =>
            {
                var r = await Body<ElectricityMixEmissionRequest>(request);
                return Json(new ElectricityMixCalculationResult { CO2Eq = Mix(r.Country, r.Year, r.ElectricityAmount) });
            });
            app.MapPost("/Fuel/EmissionByEnergyUnit", async (HttpRequest request) =>
            {
                var r = await Body<FuelEmissionByEnergyUnitRequest>(request);
                return Json(new FuelCalculationResult { CO2Eq = r.FuelAmount * factors.Get("energy", r.Unit) * factors.Get("fuel-energy", r.FuelType) });
            });
            app.MapPost("/Fuel/EmissionByMassUnit", async (HttpRequest request) =>
            {
                var r = await Body<FuelEmissionByMassUnitRequest>(request);
                return Json(new FuelCalculationResult { CO2Eq = r.FuelAmount * factors.Get("mass", r.Unit) * factors.Get("fuel-mass", r.FuelType) });
            });
            app.MapPost("/Fuel/EmissionByVolumeUnit", async (HttpRequest request) =>
            {
                var r = await Body<FuelEmissionByVolumeUnitRequest>(request);
                return Json(new FuelCalculationResult { CO2Eq = r.FuelAmount * factors.Get("volume", r.Unit) * factors.Get("fuel-volume", r.FuelType) });
            });
            return app;
        }

        private static async Task<T> Body<T>(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync()) ?? throw new BadRequestException("Missing body");
        }

        /// <summary>
        /// The model as JSON in the client library's own format; null gives an empty body.
        /// </summary>
        private static IResult Json(object value) =>
            value == null ? Results.Ok() : Results.Content(JsonConvert.SerializeObject(value), "application/json");

        private static string Required(string value) =>
            string.IsNullOrWhiteSpace(value) ? throw new BadRequestException("A required value is missing") : value;

        private static GeoCoordinates Point(Location location) =>
            Point(location?.GeoCoordinates ?? throw new BadRequestException("The location has no coordinates"));

        private static GeoCoordinates Point(GeoCoordinates coordinates) =>
            coordinates == null || double.IsNaN(coordinates.Latitude) || double.IsNaN(coordinates.Longitude)
                ? throw new BadRequestException("Coordinates are missing") : coordinates;

        private static RouteLocation End(Location location, RouteLocationType type) => new()
        {
            CountryCode = location.CountryCode, LocationId = location.LocationId.ToString(), Name = location.LocationName, RouteLocationType = type, GeoCoordinates = location.GeoCoordinates
        };

        private static CalculationResult Leg(string id, string label, string fromId, string fromName, string fromCountry, GeoCoordinates fromPoint,
            string toId, string toName, string toCountry, GeoCoordinates toPoint, RouteLocationType type, TransportationMode mode, double detour) => new()
        {
            TransportID = id,
            TransportLabel = label,
            From = new RouteLocation { CountryCode = fromCountry, LocationId = fromId, Name = fromName, RouteLocationType = type, GeoCoordinates = fromPoint },
            To = new RouteLocation { CountryCode = toCountry, LocationId = toId, Name = toName, RouteLocationType = type, GeoCoordinates = toPoint },
            TransportMode = mode,
            Distance = Gazetteer.Kilometres(fromPoint, toPoint) * detour
        };
    }
}
