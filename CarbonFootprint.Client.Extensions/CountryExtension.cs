/*
 * Loads a semicolon-separated country lookup file into memory when the object is constructed, then
 * answers lookups keyed by either country name or country code, matched case-insensitively. The
 * lookups return the code or the alternative city through an out parameter, return false with an
 * empty string when nothing matches, and throw when no entries were loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CarbonFootprint.Client.Extensions;

public class CountryNamesAndCodes
{
    public string CountryName { get; set; } = string.Empty;
    public string CountryCode { get; set; } = string.Empty;
    public string AlternativeCity { get; set; } = string.Empty;
}

public class CountryExtension
{
    private string _filePath = string.Empty;
    private List<CountryNamesAndCodes> _countryList = new();

    /// <summary>
    /// The file is read at once, so a missing or unreadable path fails here rather than at lookup
    /// time.
    /// </summary>
    public CountryExtension(string countryLookupPath)
    {
        _filePath = countryLookupPath;
        ReadData();
    }

    /// <summary>
    /// The list is never cleared, so calling this again appends every entry a second time; lookups
    /// still take the first match.
    /// </summary>
    public void ReadData()
    {
        using (var sr = new StreamReader(_filePath))
        {
            while (sr.Peek() >= 0)
            {
                var line = sr.ReadLine();
                if (line != null)
                {
                    // A '#' after leading spaces is not treated as a comment.
                    if (string.IsNullOrWhiteSpace(line) || line.StartsWith("#"))
                        continue; // skip comments and empty lines

                    var linedata = line.Split(';');
                    // A line like "United Kingdom;GB;London" gives name, code and city; lines with
                    // more or fewer fields are skipped silently, and fields are not trimmed.
                    if (linedata.Length == 3)
                        _countryList.Add(new CountryNamesAndCodes()
                        { CountryName = linedata[0], CountryCode = linedata[1], AlternativeCity = linedata[2] });
                }
            }
        }
    }

    public bool GetCountryCode(string countryNameOrCode, out string countryCode)
    {
        // Also reached when the file held only comments, blank lines or malformed lines.
        if (_countryList.Count == 0)
        {
            throw new ApplicationException("No Data found please check");
        }

        // Only the input is trimmed; a null argument throws NullReferenceException here.
        countryNameOrCode = countryNameOrCode.Trim();

        var country = _countryList.FirstOrDefault(cn =>
            cn.CountryName.Equals(countryNameOrCode, StringComparison.InvariantCultureIgnoreCase) ||
            cn.CountryCode.Equals(countryNameOrCode, StringComparison.InvariantCultureIgnoreCase));

        if (country == null)
        {
            countryCode = string.Empty;
            return false;
        }
        else
        {
            countryCode = country.CountryCode;
            return true;
        }
    }

    /// <summary>
    /// Can return true with an empty city when the line's third field is empty.
    /// </summary>
    public bool GetAlternativeCity(string countryNameOrCode, out string city)
    {
        if (_countryList.Count == 0)
        {
            throw new ApplicationException("No Data found please check");
        }

        countryNameOrCode = countryNameOrCode.Trim();

        var country =
            _countryList.FirstOrDefault(cn =>
                cn.CountryName.Equals(countryNameOrCode, StringComparison.InvariantCultureIgnoreCase) ||
                cn.CountryCode.Equals(countryNameOrCode, StringComparison.InvariantCultureIgnoreCase));

        if (country == null)
        {
            city = string.Empty;
            return false;
        }
        else
        {
            city = country.AlternativeCity;
            return true;
        }
    }
}
