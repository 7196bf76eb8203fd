/*
 * Unit tests of the extensions library that need no service. They cover CountryExtension over the
 * CountryLookup.csv file in the test output folder, the static SeaportExtension code lookup,
 * Setting.Deserialize of a JSON file, and CloneCalculationResult. The lookup inputs, such as "
 * united kingdom " and "deham ", show that names and codes are trimmed and matched regardless of
 * case.
 */
using System;
using System.IO;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Extensions;
using CarbonFootprint.Client.Model;
using Xunit;

namespace TransportEmission.Tests;

/// <summary>
/// The look-up files, the settings file and the result copy of the extensions library.
/// </summary>
public class ExtensionTests
{
    [Fact]
    public void CountryExtensionFindsCodeAndCapitalByNameOrCode()
    {
        var countries = new CountryExtension(Path.Combine(AppContext.BaseDirectory, "CountryLookup.csv"));

        Assert.True(countries.GetCountryCode(" united kingdom ", out var code));
        Assert.Equal("GB", code);
        // A country code also finds the capital: gb gives London.
        Assert.True(countries.GetAlternativeCity("gb", out var city));
        Assert.Equal("London", city);
        Assert.False(countries.GetCountryCode("Atlantis", out code));
        // A failed lookup sets the code to an empty string, not null.
        Assert.Equal("", code);
    }

    [Fact]
    public void CountryExtensionSkipsCommentsAndRowsOfOtherWidthAndRefusesAnEmptyList()
    {
        var path = Path.GetTempFileName();
        // A comment line, a row with two fields and a row with four. Neither data row is kept, so
        // the list is empty.
        File.WriteAllText(path, "# comment\nFrance;FR\nSpain;ES;Madrid;X\n");

        var countries = new CountryExtension(path);

        // The empty list is refused when it is first looked up, not when the file is read.
        Assert.Throws<ApplicationException>(() => countries.GetCountryCode("France", out _));
        File.Delete(path);
    }

    [Fact]
    public void SeaportExtensionFindsTheCodeByCityOrCode()
    {
        Assert.True(SeaportExtension.GetSeaportCode("rotterdam", out var code));
        Assert.Equal("NLRTM", code);
        Assert.True(SeaportExtension.GetSeaportCode("deham ", out code));
        Assert.Equal("DEHAM", code);
        Assert.False(SeaportExtension.GetSeaportCode("Atlantis", out code));
    }

    [Fact]
    public void SettingDeserializeReadsTheFileAndKeepsDefaults()
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, "{\"BaseUrl\":\"http://localhost:1\",\"UserName\":\"u\"}");

        var setting = Setting.Deserialize(path);

        // Password falls back to an empty string and DataFolder to the application's base
        // directory.
        Assert.Equal(("http://localhost:1", "u", "", AppDomain.CurrentDomain.BaseDirectory), (setting.BaseUrl, setting.UserName, setting.Password, setting.DataFolder));
        File.Delete(path);
        // Once the file is gone, Deserialize returns null instead of throwing.
        Assert.Null(Setting.Deserialize(path));
    }

    [Fact]
    public void CloneCalculationResultCopiesWithoutSharingLocations()
    {
        var original = new CalculationResult
        {
            TransportID = "1", TransportLabel = "x", Distance = 12.5, TransportMode = TransportationMode.Rail,
            From = new RouteLocation { CountryCode = "DE", LocationId = "7", Name = "A", RouteLocationType = RouteLocationType.RailwayStation, GeoCoordinates = new GeoCoordinates { Latitude = 1, Longitude = 2 } },
            To = new RouteLocation { CountryCode = "FR", LocationId = "8", Name = "B", RouteLocationType = RouteLocationType.Hgv, GeoCoordinates = new GeoCoordinates { Latitude = 3, Longitude = 4 } }
        };

        var copy = original.CloneCalculationResult();
        // Changing the copy's nested coordinate must leave the original at 1, so the locations and
        // their coordinates are not shared.
        copy.From.GeoCoordinates.Latitude = 99;

        Assert.Equal(1, original.From.GeoCoordinates.Latitude);
        Assert.Equal(("1", "x", 12.5, TransportationMode.Rail), (copy.TransportID, copy.TransportLabel, copy.Distance, copy.TransportMode));
        Assert.Equal(("FR", "8", "B", RouteLocationType.Hgv, 4.0), (copy.To.CountryCode, copy.To.LocationId, copy.To.Name, copy.To.RouteLocationType, copy.To.GeoCoordinates.Longitude));
    }
}
