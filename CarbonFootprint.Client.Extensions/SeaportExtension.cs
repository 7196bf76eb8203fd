using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CarbonFootprint.Client.Extensions;

public class SeaportAndCode
{
    public string UNLOCODE { get; set; } = string.Empty;
    public string Country { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
}

/// <summary>
/// Seaport lookup shared process-wide and loaded once from SeaportLookup.csv in the application
/// folder.
/// </summary>
public static class SeaportExtension
{
    private static string _filePath;
    private static List<SeaportAndCode> _seaportList;

    static SeaportExtension()
    {
        _seaportList = new List<SeaportAndCode>();
        _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeaportLookup.csv");
        // A missing or unreadable file makes the type initializer fail, and every later use of
        // this class then throws TypeInitializationException.
        ReadData();
    }

    private static void ReadData()
    {
        using (var sr = new StreamReader(_filePath))
        {
            while (sr.Peek() >= 0)
            {
                var line = sr.ReadLine();
                if (line != null)
                {
                    if (string.IsNullOrWhiteSpace(line) || line.StartsWith("#"))
                        continue; // skip comments and empty lines

                    var linedata = line.Split(';');
                    // Only rows with exactly three semicolon fields are kept: UNLOCODE, country,
                    // city.
                    if (linedata.Length == 3)
                        _seaportList.Add(new SeaportAndCode()
                        { UNLOCODE = linedata[0], Country = linedata[1], City = linedata[2] });
                }
            }
        }
    }

    /// <summary>
    /// From the list of ports find the Seaport Code based on the city name or the UNLOCODE passed in
    /// </summary>
    /// <param name="cityName">City name or the UNLOCODE of the seaport</param>
    /// <param name="seaportCode">The UNLOCODE associated with the seaport</param>
    /// <returns>true stands for success and false stands for no seaport found</returns>
    public static bool GetSeaportCode(string cityName, out string seaportCode)
    {
        if (_seaportList.Count == 0)
        {
            throw new ApplicationException("No Data found please check");
        }

        cityName = cityName.Trim();

        // Matches the city name or the code, ignoring case, and the first match in file order
        // wins. The country column is never compared, so two cities of the same name in different
        // countries resolve to whichever comes first.
        var seaport = _seaportList.FirstOrDefault(cn =>
            cn.City.Equals(cityName, StringComparison.InvariantCultureIgnoreCase) ||
            cn.UNLOCODE.Equals(cityName, StringComparison.InvariantCultureIgnoreCase));

        if (seaport == null)
        {
            seaportCode = string.Empty;
            return false;
        }
        else
        {
            seaportCode = seaport.UNLOCODE;
            return true;
        }
    }
}
