// Stand-in for the carbon-footprint web service (not the real service): the factor tables of
// data/factors.csv.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CarbonFootprintService;

/// <summary>
/// Thrown for input that the service can't use; answered with 400 Bad Request.
/// </summary>
public class BadRequestException : Exception
{
    public BadRequestException(string message) : base(message) { }
}

public class Factors
{
    private readonly Dictionary<(string, string), double> _values = new();

    public Factors(string dataFolder)
    {
        foreach (var row in Gazetteer.Rows(Path.Combine(dataFolder, "factors.csv")))
            _values[(row[0], row[1])] = double.Parse(row[2], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A value of the table; a key that the table lacks is a bad request.
    /// </summary>
    public double Get(string table, object key) =>
        _values.TryGetValue((table, key?.ToString()), out var value) ? value : throw new BadRequestException($"No {table} factor for {key}");

    public bool TryGet(string table, string key, out double value) => _values.TryGetValue((table, key), out value);
}
