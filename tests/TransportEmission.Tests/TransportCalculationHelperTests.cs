/*
 * Tests TransportCalculationHelper directly, using a configuration signed in through the fixture
 * and the fixture's country lookup. CheckAndUpdateLocation and GetLocation are called on single
 * values. Run writes lines to a temporary input file, sets the header with SetupOutputHeader for
 * the same flags, calls the distance or emission calculation and returns the split output. That
 * lets error rows be checked cell by cell against the header, whose width is 19, 21, 23 or 27
 * depending on the two flags.
 */
using System.IO;
using System.Linq;
using CarbonFootprint.Client.Extensions;
using Xunit;
using TransportType = CarbonFootprint.Calculations.Enums.TransportWay;

namespace TransportEmission.Tests;

/// <summary>
/// The rules and error rows that the console program's runs rest on.
/// </summary>
[Collection("service")]
public class TransportCalculationHelperTests
{
    private readonly ServiceFixture _service;
    private readonly TransportCalculationHelper _helper;

    public TransportCalculationHelperTests(ServiceFixture service)
    {
        _service = service;
        // Each test instance gets its own helper, created from a fresh sign-in.
        _helper = new TransportCalculationHelper(service.SignedIn(), service.CountryLookupPath);
    }

    /// <summary>
    /// A given city is kept; an empty city takes the code; a blank city with no code falls back to
    /// the capital. An unknown or empty country fails with a message.
    /// </summary>
    [Theory]
    [InlineData("Germany", "Hamburg", "DEHAM", true, "DE", "Hamburg", "")]
    [InlineData("de", "", "DEHAM", true, "DE", "DEHAM", "")]
    [InlineData("Germany", " ", "", true, "DE", "Berlin", "")]
    [InlineData("Atlantis", "X", "", false, "", "", "Unknown origin country Atlantis")]
    [InlineData("", "X", "", false, "", "", "Origin country can not be empty!")]
    public void CheckAndUpdateLocationFallsBackToPortCodeThenCapital(string country, string location, string code, bool ok, string countryCode, string newLocation, string error)
    {
        // The Origin prefix given here shows up as the opening word of the messages.
        Assert.Equal(ok, _helper.CheckAndUpdateLocation("Origin", country, location, "", code, out var foundCode, out var found, out var message));

        Assert.Equal((countryCode, newLocation, error).ToString(), (foundCode, found, message).ToString());
    }

    [Theory]
    [InlineData(true, false, 19)]
    [InlineData(true, true, 21)]
    [InlineData(false, false, 23)]
    [InlineData(false, true, 27)]
    public void ErrorRowsAreAsWideAsTheHeaderWithEachCellInItsColumn(bool distanceOnly, bool includeTransfer, int columns)
    {
        var rows = Run(distanceOnly, includeTransfer, "Street;7;Label;Atlantis;Town;12345;;DE;Berlin;10115;;HGVAverage;false;1");

        Assert.Equal(columns, rows[0].Length);
        Assert.Equal(columns, rows[1].Length);
        // Emission output has one extra column ahead of the location blocks. Example: with offset
        // 1, the origin block is columns 4 to 8 and the destination block 11 to 15.
        var offset = distanceOnly ? 0 : 1;
        Assert.Equal(new[] { "OriginCountry", "OriginName", "OriginPostalCode", "OriginInfo", "OriginCode" }, rows[0][(3 + offset)..(8 + offset)]);
        // Even on an error, the row copies the input's location cells into their columns; the
        // empty info and code cells stay empty.
        Assert.Equal(new[] { "Atlantis", "Town", "12345", "", "" }, rows[1][(3 + offset)..(8 + offset)]);
        Assert.Equal(new[] { "DE", "Berlin", "10115", "", "" }, rows[1][(10 + offset)..(15 + offset)]);
        Assert.Equal("Unknown origin country Atlantis", rows[1][^1]);
    }

    private string[][] Run(bool distanceOnly, bool includeTransfer, params string[] lines)
    {
        var input = Path.GetTempFileName();
        var output = Path.GetTempFileName();
        File.WriteAllLines(input, lines);
        // Called first, with the same flags the calculation gets, so the header matches the rows
        // written below.
        _helper.SetupOutputHeader(distanceOnly, includeTransfer);
        if (distanceOnly)
            _helper.CalculateDistances(input, output, includeTransfer);
        else
            _helper.CalculateTransportCarbonFootprint(input, output, includeTransfer);
        var rows = File.ReadAllLines(output).Select(l => l.Split(';')).ToArray();
        File.Delete(input);
        File.Delete(output);
        return rows;
    }

    /// <summary>
    /// Bad lines each give an error row: an unknown transport type, HGV type or ship type, a weight
    /// that is not a number, and a refrigerated flag that is not a boolean.
    /// </summary>
    [Theory]
    [InlineData("Ship;1;x;DE;Hamburg;;;US;New York;;;ContainerShipAverage;false;1", "Unknown transport type Ship")]
    [InlineData("Street;1;x;DE;Hamburg;;;FR;Paris;;;Truck;false;1", "Error line 1 Unknown FreightHGVTransportType Truck")]
    [InlineData("Sea;1;x;DE;Hamburg;;;US;New York;;;Rowboat;false;1", "Error line 1 Unknown SeashipTypeAndSize Rowboat")]
    [InlineData("Rail;1;x;DE;Munich;;;IT;Milan;;;;false;heavy", "Found error in line 1! Unable to parse heavy as a number")]
    [InlineData("Rail;1;x;DE;Munich;;;IT;Milan;;;;cold;1", "Found error in line 1! Unable to parse cold as boolean")]
    public void EmissionLinesWithUnknownTypesOrUnparsableValuesGiveErrorRows(string line, string error)
    {
        var row = Run(false, false, line)[1];

        Assert.Equal(23, row.Length);
        // Only the end of the error cell is compared.
        Assert.EndsWith(error, row[^1]);
    }

    [Fact]
    public void EmissionLineWithoutFourteenColumnsIsReported()
    {
        // The per-line overload returns the message as a string; this line has 13 fields instead
        // of 14.
        Assert.StartsWith("Found error line 2! Incorrect number of items", _helper.CalculateTransportCarbonFootprint("Rail;1;x;DE;Munich;;;IT;Milan;;;;false", 2, false));
    }

    [Fact]
    public void UnknownPortCodeInTheDistanceRunIsReported()
    {
        // A distance-run line whose destination port code is unknown.
        var row = Run(true, false, "Sea;1;x;DE;Hamburg;;;US;New York;;XXNOP;;;")[1];

        Assert.Equal(19, row.Length);
        Assert.Equal("Unknown Seaport XXNOP", row[^1]);
    }

    [Fact]
    public void RequestTheServiceRefusesIsWrittenAsBadRequest()
    {
        // Unlike Rowboat, the ship type Unknown passes the line checks. The service's refusal is
        // written as its reason phrase in the last cell.
        var row = Run(false, true, "Sea;1;x;DE;Hamburg;;;US;New York;;;Unknown;false;1")[1];

        Assert.Equal(27, row.Length);
        Assert.Equal("Bad Request", row[^1]);
    }

    /// <summary>
    /// A given code wins over country and city, even for street transport: NLRTM gives NL and CDG
    /// gives FR. Without a code, sea moves Berlin to the port DEHAM and flight to the airport BER.
    /// </summary>
    [Theory]
    [InlineData(TransportType.Street, "DE", "Hamburg", "", "DE", "Hamburg")]
    [InlineData(TransportType.Sea, "DE", "Berlin", "", "DE", "DEHAM")]
    [InlineData(TransportType.Flight, "DE", "Berlin", "", "DE", "BER")]
    [InlineData(TransportType.Street, "DE", "Berlin", "NLRTM", "NL", "NLRTM")]
    [InlineData(TransportType.Street, "DE", "Berlin", "CDG", "FR", "CDG")]
    public void GetLocationPrefersThePortCodeAndMovesSeaAndFlightToThePort(TransportType type, string country, string city, string code, string expectedCountry, string expectedName)
    {
        var location = _helper.GetLocation(type, country, city, "", code, out var status);

        Assert.Equal((expectedCountry, expectedName, "").ToString(), (location.CountryCode, location.LocationName, status).ToString());
    }

    [Fact]
    public void GetLocationRefusesACodeOfAnotherLength()
    {
        // A two-letter code, unlike the five-letter port and three-letter airport codes above,
        // yields null and a status message.
        Assert.Null(_helper.GetLocation(TransportType.Sea, "DE", "Berlin", "", "DE", out var status));
        Assert.Equal("Unable to find a location having the code DE", status);
    }
}
