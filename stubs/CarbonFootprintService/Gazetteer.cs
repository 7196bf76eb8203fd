// Stand-in for the carbon-footprint web service (not the real service): the places it knows,
// read from data/places.csv, data/seaports.csv, data/airports.csv and data/countries.csv.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;

namespace CarbonFootprintService;

public class Airport
{
    public AirportInfo Info { get; init; }
    public bool IsLarge { get; init; }
}

public class Gazetteer
{
    private readonly List<Location> _places;
    private readonly List<SeaportInfo> _seaports;
    private readonly List<Airport> _airports;
    private readonly List<CountryInfo> _countries;

    public Gazetteer(string dataFolder)
    {
        _places = Rows(Path.Combine(dataFolder, "places.csv")).Select((r, i) => new Location
        {
            LocationId = i + 1, CountryCode = r[0], LocationName = r[1], PostalCode = r[2], GeoCoordinates = Coordinates(r[3], r[4])
        }).ToList();
        _seaports = Rows(Path.Combine(dataFolder, "seaports.csv")).Select(r => new SeaportInfo
        {
            UnLoCode = r[0], CountryCode = r[1], CityName = r[2], GeoCoordinates = Coordinates(r[3], r[4])
        }).ToList();
        _airports = Rows(Path.Combine(dataFolder, "airports.csv")).Select(r => new Airport
        {
            Info = new AirportInfo { ID = r[0], IataCode = r[1], Name = r[2], CountryCode = r[3], GeoCoordinates = Coordinates(r[4], r[5]) },
            IsLarge = r[6] == "Large"
        }).ToList();
        _countries = Rows(Path.Combine(dataFolder, "countries.csv")).Select(r => new CountryInfo { CountryCode = r[0], CountryName = r[1] }).ToList();
    }

    public static IEnumerable<string[]> Rows(string path) =>
        File.ReadLines(path).Where(l => !string.IsNullOrWhiteSpace(l) && !l.StartsWith("#")).Select(l => l.Split(';'));

    private static GeoCoordinates Coordinates(string latitude, string longitude) => new()
    {
        Latitude = double.Parse(latitude, CultureInfo.InvariantCulture),
        Longitude = double.Parse(longitude, CultureInfo.InvariantCulture)
    };

    private static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    public CountryInfo FindCountry(string nameOrCode) =>
        _countries.FirstOrDefault(c => Same(c.CountryCode, nameOrCode) || Same(c.CountryName, nameOrCode));

    /// <summary>
    /// A city of the country by name (the row with the postal code, if one fits), else a seaport
    /// UN/LOCODE or an airport IATA code given in place of the city; null when none fits.
    /// </summary>
    public Location FindLocation(string country, string city, string postalCode)
    {
        var cities = _places.Where(p => Same(p.CountryCode, country) && Same(p.LocationName, city)).ToList();
        if (cities.Count > 0)
            return cities.FirstOrDefault(p => Same(p.PostalCode, postalCode)) ?? cities[0];
        var seaport = FindSeaport(city);
        if (seaport != null && Same(seaport.CountryCode, country))
            return new Location { CountryCode = seaport.CountryCode, LocationName = seaport.CityName, PostalCode = "", GeoCoordinates = seaport.GeoCoordinates };
        var airport = _airports.FirstOrDefault(a => Same(a.Info.IataCode, city) && Same(a.Info.CountryCode, country))?.Info;
        if (airport != null)
            return new Location { CountryCode = airport.CountryCode, LocationName = airport.Name, PostalCode = "", GeoCoordinates = airport.GeoCoordinates };
        return null;
    }

    /// <summary>
    /// The place whose city name stands in the address, preferring one whose postal code stands
    /// there too.
    /// </summary>
    public Location FindByAddress(string address)
    {
        var words = address.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var cities = _places.Where(p => address.Contains(p.LocationName, StringComparison.OrdinalIgnoreCase)).ToList();
        return cities.FirstOrDefault(p => words.Any(w => Same(w, p.PostalCode))) ?? cities.FirstOrDefault();
    }

    public SeaportInfo FindSeaport(string unLoCode) => _seaports.FirstOrDefault(s => Same(s.UnLoCode, unLoCode));

    public AirportInfo FindAirportById(string id) => _airports.FirstOrDefault(a => Same(a.Info.ID, id))?.Info;

    public AirportInfo FindAirportByIataCode(string iataCode) => _airports.FirstOrDefault(a => Same(a.Info.IataCode, iataCode))?.Info;

    public AirportInfo FindAirportByName(string name) =>
        _airports.FirstOrDefault(a => a.Info.Name.Contains(name.Trim(), StringComparison.OrdinalIgnoreCase))?.Info;

    /// <summary>
    /// By IATA code, then ID, then name.
    /// </summary>
    public AirportInfo FindAirport(string nameOrCode) =>
        FindAirportByIataCode(nameOrCode) ?? FindAirportById(nameOrCode) ?? FindAirportByName(nameOrCode);

    public SeaportInfo NearestSeaport(GeoCoordinates point) => _seaports.MinBy(s => Kilometres(point, s.GeoCoordinates));

    public AirportInfo NearestAirport(GeoCoordinates point, AirportType airportType) =>
        _airports.Where(a => airportType != AirportType.Large || a.IsLarge).MinBy(a => Kilometres(point, a.Info.GeoCoordinates))?.Info;

    /// <summary>
    /// Great-circle distance on a sphere of the earth's mean radius.
    /// </summary>
    public static double Kilometres(GeoCoordinates from, GeoCoordinates to)
    {
        const double radius = 6371.0088;
        double Radians(double degrees) => degrees * Math.PI / 180;
        var dLat = Radians(to.Latitude - from.Latitude);
        var dLon = Radians(to.Longitude - from.Longitude);
        var a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Radians(from.Latitude)) * Math.Cos(Radians(to.Latitude)) * Math.Pow(Math.Sin(dLon / 2), 2);
        return 2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
    }
}
