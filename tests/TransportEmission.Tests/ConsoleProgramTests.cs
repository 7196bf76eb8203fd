/*
 * Runs the console program as a separate process through the fixture's Run. The input file holds a
 * header comment, a blank line and four transport lines: street, rail, sea and flight. Each test
 * writes it to a fresh temporary folder, which Dispose deletes. RunAndRead passes the connection
 * options, then the test's options, then the input and output paths; it requires exit code 0 and
 * splits the semicolon output into cells. Other tests check the exit codes for refused sign-in, an
 * empty user name, bad usage and a missing input file, and they call ParseCommandLine directly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace TransportEmission.Tests;

/// <summary>
/// The console program, run as a user runs it, against the stand-in service.
/// </summary>
[Collection("service")]
public class ConsoleProgramTests : IDisposable
{
    /// <summary>
    /// Fourteen semicolon fields per line, as the header comment lists, and empty fields are
    /// allowed. The sea line gives the port codes DEHAM and USNYC; the others leave the code
    /// columns empty.
    /// </summary>
    private const string Input =
        "# type;id;label;origin;city;postal code;code;destination;city;postal code;code;vehicle;refrigerated;weight\n" +
        "Street;1;Coils;Germany;Hamburg;20095;;France;Paris;75001;;HGVArticulatedAverage;false;20\n" +
        "\n" +
        "Rail;2;Boxes;DE;Munich;;;IT;Milan;;;;;12\n" +
        "Sea;3;Machines;DE;Berlin;;DEHAM;US;Chicago;;USNYC;ContainerShipAverage;true;8\n" +
        "Flight;4;Parts;DE;Frankfurt am Main;;;US;New York;;;;false;1\n";

    private readonly ServiceFixture _service;
    /// <summary>
    /// A field initializer, so it runs once per test instance and every test gets its own folder.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("run").FullName;
    private readonly string _input;
    private readonly string _output;

    public ConsoleProgramTests(ServiceFixture service)
    {
        _service = service;
        _input = Path.Combine(_folder, "in.csv");
        _output = Path.Combine(_folder, "out.csv");
        File.WriteAllText(_input, Input);
    }

    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>
    /// Options are written as a letter, a colon and the value, as in -s: followed by the URL.
    /// </summary>
    private string[] Connection() =>
        new[] { "-s:" + _service.Url, "-u:" + ServiceFixture.UserName, "-p:" + ServiceFixture.Password, "-f:" + _service.ProgramFolder };

    private string[][] RunAndRead(params string[] options)
    {
        // Options go before the two file paths, which come last as ParseCommandLine expects.
        var (exitCode, output) = _service.Run(_folder, Connection().Concat(options).Concat(new[] { _input, _output }).ToArray());
        // The program's output is the failure message, so a failed run shows what the program
        // printed.
        Assert.True(exitCode == 0, output);
        return File.ReadAllLines(_output).Select(l => l.Split(';')).ToArray();
    }

    private static double Number(string cell) => double.Parse(cell);

    [Fact]
    public void DistanceRunWithTransferGivesMainAndTransferDistances()
    {
        var rows = RunAndRead("-d", "-t");

        // With -d and -t the header has 21 columns, but data rows differ in width: the street row
        // has 18 and the sea row 20. Five rows means the header plus four data lines, so the blank
        // line and the comment line make no rows.
        Assert.Equal(21, rows[0].Length);
        Assert.Equal(5, rows.Length);
        Assert.All(rows.Skip(1), r => Assert.True(Number(r[17]) > 0, string.Join(";", r)));
        Assert.Equal(18, rows[1].Length);
        var sea = rows[3];
        // In the distance run, column 7 holds the origin code and column 14 the destination code.
        Assert.Equal(new[] { "DEHAM", "USNYC" }, new[] { sea[7], sea[14] });
        Assert.Equal(20, sea.Length);
        Assert.True(Number(sea[18]) > 250 && Number(sea[19]) > 1000, string.Join(";", sea));
        // The flight line names only cities, so the airport codes FRA and JFK are found from
        // Frankfurt am Main and New York.
        Assert.Equal(new[] { "FRA", "JFK" }, new[] { rows[4][7], rows[4][14] });
    }

    [Fact]
    public void EmissionRunWithTransferGivesCo2OfEveryLeg()
    {
        var rows = RunAndRead("-t");

        // The emission run's columns sit one further right than the distance run's: the codes are
        // in 8 and 15. Column 3 holds the vehicle type, column 18 the weight with three decimals,
        // and column 19 the refrigerated flag.
        Assert.Equal(27, rows[0].Length);
        Assert.All(rows.Skip(1), r => Assert.True(Number(r[21]) > 0, string.Join(";", r)));
        Assert.Equal("HGVArticulatedAverage", rows[1][3]);
        Assert.Equal("20.000", rows[1][18]);
        var sea = rows[3];
        Assert.Equal(new[] { "True", "DEHAM", "USNYC" }, new[] { sea[19], sea[8], sea[15] });
        Assert.Equal(26, sea.Length);
        Assert.True(Number(sea[23]) > 0 && Number(sea[25]) > 0, string.Join(";", sea));
        Assert.Equal(26, rows[4].Length);
    }

    [Fact]
    public void CheckRunReportsUnknownCountryAndPassesGoodLines()
    {
        // Adds a fifth line with the unknown country Atlantis.
        File.AppendAllText(_input, "Street;5;Bad;Atlantis;X;;;DE;Berlin;;;HGVAverage;;1\n");

        var rows = RunAndRead("-c");

        // Six rows are the header, four good lines and the bad one. A check run writes 12 cells
        // per row, and column 11 holds the error message, which is empty for good lines.
        Assert.Equal(6, rows.Length);
        Assert.All(rows, r => Assert.Equal(12, r.Length));
        Assert.All(rows.Skip(1).Take(4), r => Assert.Equal("", r[11]));
        Assert.Equal("Unknown origin country Atlantis", rows[5][11]);
    }

    [Fact]
    public void SettingsFileBesideTheProgramIsUsedWithoutOptions()
    {
        // The program is then run from its own folder with only -c and the paths, so the URL and
        // credentials must come from this file.
        File.WriteAllText(Path.Combine(_service.ProgramFolder, "appSettings.json"),
            $"{{\"BaseUrl\":\"{_service.Url}\",\"UserName\":\"{ServiceFixture.UserName}\",\"Password\":\"{ServiceFixture.Password}\"}}");

        var (exitCode, output) = _service.Run(_service.ProgramFolder, "-c", _input, _output);

        Assert.True(exitCode == 0, output);
        Assert.Equal(5, File.ReadAllLines(_output).Length);
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        // A refused sign-in must end with exit code 3, report 401, and create no output file.
        var (exitCode, output) = _service.Run(_folder, "-s:" + _service.Url, "-u:demo", "-p:wrong", "-f:" + _service.ProgramFolder, "-c", _input, _output);

        Assert.Equal(3, exitCode);
        Assert.Contains("401 Unauthorized", output);
        Assert.False(File.Exists(_output));
    }

    [Fact]
    public void MissingUserNameAtThePromptFailsSignIn()
    {
        // No user name is given and Run closes standard input, so the prompt reads nothing and
        // sign-in fails with exit code 4.
        var (exitCode, output) = _service.Run(_folder, "-s:" + _service.Url, "-c", _input, _output);

        Assert.Equal(4, exitCode);
        Assert.Contains("Empty username is not allowed!", output);
    }

    [Fact]
    public void DataFolderOptionPicksTheCountryLookup()
    {
        File.WriteAllText(Path.Combine(_folder, "CountryLookup.csv"), "Germania;DE;Berlin\n");
        File.WriteAllText(_input, "Street;1;x;Germania;;;;DE;Hamburg;;;HGVAverage;;1\n");

        var rows = RunAndRead("-c", "-f:" + _folder);

        Assert.Equal("", rows[1][11]);
    }

    [Fact]
    public void BadUsageAndMissingInputGiveTheirExitCodes()
    {
        // Exit code 1 for a single path and for the unknown option -x; exit code 2 when the input
        // file does not exist.
        Assert.Equal(1, _service.Run(_folder, _input).ExitCode);
        Assert.Equal(1, _service.Run(_folder, "-x", _input, _output).ExitCode);
        var (exitCode, output) = _service.Run(_folder, "missing.csv", _output);
        Assert.Equal(2, exitCode);
        Assert.Contains("does not exist", output);
    }

    /// <summary>
    /// Options are matched regardless of case and have short and long forms. Without -f the data
    /// folder is ".".
    /// </summary>
    [Theory]
    [InlineData(new[] { "in.csv", "out.csv" }, false, false, false, ".")]
    [InlineData(new[] { "-T", "--DistanceOnly", "-c", "-f:Data", "in.csv", "out.csv" }, true, true, true, "Data")]
    [InlineData(new[] { "--includetransfer", "-D", "--CheckOnly", "in.csv", "out.csv" }, true, true, true, ".")]
    public void ParseCommandLineReadsOptionsAndThePathsAfterThem(string[] args, bool transfer, bool distance, bool check, string dataFolder)
    {
        Assert.True(ClientApp.Program.ParseCommandLine(args, out var distanceOnly, out var includeTransfer, out var checkOnly, out var inFile, out var outFile, out var folder));

        // Both tuples are turned into strings so all six values compare in one assertion.
        Assert.Equal((distance, transfer, check, "in.csv", "out.csv", dataFolder).ToString(), (distanceOnly, includeTransfer, checkOnly, inFile, outFile, folder).ToString());
    }

    [Fact]
    public void ParseCommandLineRefusesAnUnknownOption()
    {
        Assert.False(ClientApp.Program.ParseCommandLine(new[] { "-q", "in.csv", "out.csv" }, out _, out _, out _, out _, out _, out _));
    }
}
