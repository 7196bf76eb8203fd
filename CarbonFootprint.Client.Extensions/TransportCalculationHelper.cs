/*
 * Turns semicolon-separated transport rows into CSV result rows in three modes: route distances,
 * distances with CO2-equivalent emissions, and an input check that only validates countries and
 * locations. Each file method reads the input line by line, skips blank lines and lines starting
 * with "#", prints progress to the console, passes every remaining line to its per-line method and
 * writes a header line plus all rows to the output file. The distance and emission per-line
 * methods split the line, resolve both countries and any fallback locations through
 * CheckAndUpdateLocation, then fetch distances or emissions through ApiHelper and LocationHelper.
 * They turn the results, or the first error met, into one output row, mostly through a
 * CalculationResultToCsv overload. SetupOutputHeader has to run before the distance and emission
 * file methods, because their header line and the width of empty rows come from the field names it
 * stores, while CheckInput writes its own fixed header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CarbonFootprint.Calculations.Enums;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Enums;
using CarbonFootprint.Client.Model;
using TransportType = CarbonFootprint.Calculations.Enums.TransportWay;

namespace CarbonFootprint.Client.Extensions;

/// <summary>
/// Calculate emission data from input.
/// </summary>
public class TransportCalculationHelper
{
    /// <summary>
    /// Passed unchanged to every ApiHelper and LocationHelper this class creates; those helpers are
    /// built inside the methods rather than kept as fields.
    /// </summary>
    private readonly Configuration _configuration;
    /// <summary>
    /// Created once per helper and shared by all rows; CheckAndUpdateLocation uses it to turn a
    /// row's country text into a country code and to find an alternative city when a row gives
    /// neither location nor port code.
    /// </summary>
    private readonly CountryExtension _countryExtension;
    /// <summary>
    /// Number of data lines handled by the last file-level run; CalculateDistances, the file
    /// overload of CalculateTransportCarbonFootprint and CheckInput each reset it to zero and count
    /// only lines that are not blank and do not start with "#".
    /// </summary>
    public int TotalNumberOfLines { get => _totalNumberOfLines; }
    private int _totalNumberOfLines = 0;
    /// <summary>
    /// Column names of the current output layout, set by SetupOutputHeader. Besides forming the
    /// header line, its length sets how many empty fields a CalculationResultToCsv overload writes
    /// for a null result, so while it is still the initial empty array both that row and the header
    /// line are empty strings.
    /// </summary>
    private string[] _outputFileFieldNames = Array.Empty<string>();
    /// <summary>
    /// Only the country extension is created here, from countryExtensionPath; the configuration is
    /// just stored for the helpers made later.
    /// </summary>
    public TransportCalculationHelper(Configuration configuration, string countryExtensionPath)
    {
        _configuration = configuration;
        _countryExtension = new CountryExtension(countryExtensionPath);
    }

    /// <summary>
    /// Turns one input row into one distance CSV row. The row needs at least 11 semicolon fields:
    /// transport type, id, label, then country, location, postal code and port code for the origin
    /// and again for the destination; fields after the eleventh are ignored. The first problem
    /// found becomes the returned text, and any exception is caught and returned as text, so the
    /// file loop always gets a string back for every line.
    /// </summary>
    public string CalculateDistance(string line, int lineNumber, bool includeTransfer)
    {
        try
        {
            // Split keeps empty fields, so ";;" yields empty strings at those positions and the
            // later fields keep their indexes.
            var items = line.Split(separator: ';');
            if (items.Length >= 11)
            {
                var transportType = items[0];
                var id = items[1];
                var label = items[2];
                var originCountry = items[3];
                var originLocation = items[4];
                var originPostalCode = items[5];
                var originCode = items[6];
                var destinationCountry = items[7];
                var destinationLocation = items[8];
                var destinationPostalCode = items[9];
                var destinationCode = items[10];
                var errors = string.Empty;
                // Enum.TryParse without ignoreCase is case-sensitive, so "Flight" passes and
                // "flight" does not. This early exit echoes the 11 input fields plus the message
                // as a 12-field row rather than going through CalculationResultToCsv.
                if (!Enum.TryParse<TransportType>(value: transportType, out _))
                {
                    errors = string.Join(separator: ";",
                        new string[]
                        {
                            transportType, id, label, originCountry, originLocation, originPostalCode, originCode,
                            destinationCountry, destinationLocation, destinationPostalCode, destinationCode,
                            $"Found error in line {lineNumber}! Unknown transport type {transportType}"
                        });
                    return errors;
                }
                string countryCodeTo;
                List<CalculationResult> distances;
                string newLocation;
                // Origin first, then destination: the destination is only checked when the origin
                // passes, so a row carries at most one location error. On success the out values
                // give the resolved country code, used for the distance lookup, and a location
                // that may be the port code or the country's alternative city when the location
                // field was empty.
                if (CheckAndUpdateLocation(
                        originOrDestination: "Origin",
                        country: originCountry,
                        location: originLocation,
                        postalCode: originPostalCode,
                        airportOrSeaPort: originCode,
                        countryCode: out var countryCodeFrom,
                        newLocation: out newLocation,
                        out errors))
                {
                    // The replaced location flows into both the lookup and the output row, so the
                    // CSV shows the fallback city or port code instead of the empty input.
                    originLocation = newLocation;
                    if (CheckAndUpdateLocation(
                            originOrDestination: "Destination",
                            country: destinationCountry,
                            location: destinationLocation,
                            postalCode: destinationPostalCode,
                            airportOrSeaPort: destinationCode,
                            countryCode: out countryCodeTo,
                            newLocation: out newLocation,
                            out errors))
                    {
                        destinationLocation = newLocation;
                    }
                    else
                    {
                        // Destination failed: the row keeps the already updated origin location
                        // and the raw destination text, and carries the CheckAndUpdateLocation
                        // message as its error.
                        errors = CalculationResultToCsv(
                            id: id,
                            label: label,
                            originCountry: originCountry,
                            originLocation: originLocation,
                            originPostalCode: originPostalCode,
                            originInfo: "",
                            originCode: originCode,
                            destinationCountry: destinationCountry,
                            destinationLocation: destinationLocation,
                            destinationPostalCode: destinationPostalCode,
                            destinationInfo: "",
                            destinationCode: destinationCode,
                            transportType: transportType,
                            errors: errors,
                            includeTransfer,
                            separator: ";");
                        return errors;
                    }
                }
                else
                {
                    // Origin failed before the destination was examined, so only the origin
                    // message is reported and both locations are still the raw input.
                    errors = CalculationResultToCsv(
                        id: id,
                        label: label,
                        originCountry: originCountry,
                        originLocation: originLocation,
                        originPostalCode: originPostalCode,
                        originInfo: "",
                        originCode: originCode,
                        destinationCountry: destinationCountry,
                        destinationLocation: destinationLocation,
                        destinationPostalCode: destinationPostalCode,
                        destinationInfo: "",
                        destinationCode: destinationCode,
                        transportType: transportType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                    return errors;
                }

                // The lookup gets the resolved country codes and the possibly replaced location
                // names; no row field supplies coordinates, so all four are passed as NaN.
                distances = GetDistance(
                    id: id,
                    label: label,
                    transportType: transportType,
                    originCountry: countryCodeFrom,
                    originCity: originLocation,
                    originPostalCode: originPostalCode,
                    originCode: originCode,
                    originLatitude: double.NaN,
                    originLongitude: double.NaN,
                    destinationCountry: countryCodeTo,
                    destinationCity: destinationLocation,
                    destinationPostalCode: destinationPostalCode,
                    destinationCode: destinationCode,
                    destinationLatitude: double.NaN,
                    destinationLongitude: double.NaN,
                    includeTransfer,
                    out errors);
                // A null list or any error text counts as failure. A message containing "Bad
                // Request" is cut down to just those words here; CalculationResultToCsv makes the
                // same reduction for that text and also for "Task faulted".
                if (distances == null || !string.IsNullOrWhiteSpace(errors))
                {
                    if (errors.Contains("Bad Request"))
                        errors = "Bad Request";
                    errors = CalculationResultToCsv(
                        id: id,
                        label: label,
                        originCountry: originCountry,
                        originLocation: originLocation,
                        originPostalCode: originPostalCode,
                        originInfo: "",
                        originCode: originCode,
                        destinationCountry: destinationCountry,
                        destinationLocation: destinationLocation,
                        destinationPostalCode: destinationPostalCode,
                        destinationInfo: "",
                        destinationCode: destinationCode,
                        transportType: transportType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                    return errors;
                }

                // The first result fills the full 18-field row, with its From and To as the
                // route's two ends; each further result adds only its distance, unformatted, as
                // one more field. Only the Sea and Flight branches of GetDistance can return more
                // than one result, and the includeTransfer header has two transfer-distance
                // columns after the main distance for these extra values.
                var addHeader = true;
                var finalResult = string.Empty;
                foreach (var dist in distances)
                {
                    if (addHeader)
                    {
                        finalResult = CalculationResultToCsv(
                            calculationResult: dist,
                            originCountry: originCountry,
                            originLocation: originLocation,
                            originPostalCode: originPostalCode,
                            originCode: originCode,
                            destinationCountry: destinationCountry,
                            destinationLocation: destinationLocation,
                            destinationPostalCode: destinationPostalCode,
                            destinationCode: destinationCode,
                            transportType: transportType,
                            separator: ";");
                        addHeader = false;
                    }
                    else
                    {
                        finalResult = finalResult + ";" + dist.Distance.ToString();
                    }
                }

                return finalResult;
            }

            // Reached when the line has fewer than 11 fields; the whole line is echoed so the bad
            // input shows up in the output.
            return $"Found error line {lineNumber}! Incorrect number of items: {line}";
        }
        catch (Exception e)
        {
            // Any exception from splitting, parsing or the lookups ends up here; the exception's
            // full ToString text, stack trace included, goes into the returned row.
            return $"Found error line {lineNumber}! {line}. Exception: {e}";
        }
    }

    /// <summary>
    /// Runs CalculateDistance over every data line of the input file and writes the header plus one
    /// result per line to outputFilePath, replacing any existing file. Output is gathered in memory
    /// and written only after the whole input has been read; per-line failures do not stop the run
    /// because CalculateDistance turns them into text.
    /// </summary>
    public void CalculateDistances(string inputFilePath, string outputFilePath, bool includeTransfer)
    {
        var finalResult = new StringBuilder();
        // SetupOutputHeader should have been called with distanceOnly true and the same
        // includeTransfer value, so that these column names match the rows CalculateDistance
        // builds.
        finalResult.AppendLine(string.Join(separator: ";", _outputFileFieldNames));
        _totalNumberOfLines = 0;
        using (var file = new StreamReader(inputFilePath))
        {
            string? line;
            var lineNumber = 0;
            // Peek returns -1 only at the end of the stream, so the loop also handles a last line
            // that has no trailing newline.
            while (file.Peek() >= 0)
            {
                // Counted before the skip test, so lineNumber is the physical line in the file,
                // comments and blank lines included, and error texts point at the right line.
                lineNumber++;
                line = file.ReadLine();
                // Only lines whose very first character is "#" are comments; a "#" after leading
                // spaces is processed as data. Lines of whitespace alone are skipped.
                if (line == null || string.IsNullOrWhiteSpace(line) || line.StartsWith("#"))
                {
                    continue;
                }

                _totalNumberOfLines++;
                if ((_totalNumberOfLines % 100) == 0)
                {
                    Console.Write($"{_totalNumberOfLines}");
                }
                else if ((_totalNumberOfLines % 10) == 0)
                {
                    Console.Write($"{_totalNumberOfLines % 100}");
                }
                else
                {
                    Console.Write(value: ".");
                }

                var newLine = CalculateDistance(line, lineNumber, includeTransfer);
                finalResult.AppendLine(newLine);
            }

            File.WriteAllText(path: outputFilePath, contents: finalResult.ToString());
        }
    }
    
    
    /// <summary>
    /// Resolves both ends through a new ApiHelper and asks it for the distance that matches the
    /// transport type. It returns null with errorStr set at the first failure, otherwise the result
    /// list with errorStr empty. Street and Rail give exactly one result; Sea and Flight also
    /// receive the port codes and includeTransfer and may give several. In every successful case
    /// the first result's From and To names are replaced by the names of the resolved locations.
    /// </summary>
    public List<CalculationResult> GetDistance(
        string id,
        string label,
        string transportType,
        string originCountry,
        string originCity,
        string originPostalCode,
        string originCode,
        double originLatitude,
        double originLongitude,
        string destinationCountry,
        string destinationCity,
        string destinationPostalCode,
        string destinationCode,
        double destinationLatitude,
        double destinationLongitude,
        bool includeTransfer,
        out string errorStr)
    {

        // A new helper is created on each call, so every line builds its own.
        var helper = new ApiHelper(_configuration);

        // Empty checks come before any lookup, so a missing country or city fails without asking
        // the helper for a location.
        if (string.IsNullOrWhiteSpace(originCountry) || string.IsNullOrWhiteSpace(originCity))
        {
            errorStr = "OriginCountry and OriginCity can not be empty";
            return null;
        }
        if (string.IsNullOrWhiteSpace(destinationCountry) || string.IsNullOrWhiteSpace(destinationCity))
        {
            errorStr = "DestinationCountry and DestinationCity can not be empty";
            return null;
        }
        // Both ends are looked up before either result is tested, so the destination lookup runs
        // even when the origin cannot be found; the origin error is the one reported first.
        var origin = helper.GetLocation(country: originCountry, 
                                         city: originCity, 
                                         postalCode: originPostalCode, 
                                         latitude: originLatitude, 
                                         longitude: originLongitude);
        var destination = helper.GetLocation(country: destinationCountry, 
                                              city: destinationCity, 
                                              postalCode: destinationPostalCode, 
                                              latitude: destinationLatitude, 
                                              longitude: destinationLongitude);
        if (origin == null)
        {
            errorStr = "Unable to identify the location " + originCountry + "/" + originCity;
            return null;
        }

        if (destination == null)
        {
            errorStr = "Unable to identify the location " + destinationCountry + "/" + destinationCity;
            return null;
        }

        // The transport type arrives as text because GetDistance is public, so it is parsed again
        // here; a value that parses to Unknown is rejected with the same message as one that does
        // not parse at all.
        if(!Enum.TryParse<TransportType>(value: transportType, out var transportationType))
        {
            errorStr = "Unable to identify " + transportType + "! Must be one of Sea, Flight, Street or Rail";
            return null;
        }

        if (transportationType == TransportType.Unknown)
        {
            errorStr = "Unable to identify " + transportType + "! Must be one of Sea, Flight, Street or Rail";
            return null;
        }
        
        // Street and Rail add their single result to this list, while Sea and Flight replace it
        // through their out parameter.
        var calculations = new List<CalculationResult>();
        string errStr = string.Empty;
        if (transportationType == TransportType.Street)
        {
            // A true return with a null result is still treated as failure. The helper's own
            // message is preferred; the generic message is used only when it left errStr blank.
            if (!helper.GetStreetDistance(
                    id:id,
                    label:label,
                    origin:origin, 
                    destination:destination,
                    calculationResult: out var result, 
                    calculationErrors: out errStr) || result == null)
            {
                errorStr = string.IsNullOrWhiteSpace(errStr)? "Unable to get street distance!" : errStr;
                return null;
            }
            calculations.Add(result);
        }
        else if (transportationType == TransportType.Rail)
        {
            if (!helper.GetRailDistance(id: id, label: label, origin: origin, destination: destination, calculationResult: out var result, calculationErrors: out errStr) || result == null)
            {
                errorStr = string.IsNullOrWhiteSpace(errStr)? "Unable to get rail distance!" : errStr;
                return null;
            }
            calculations.Add(result);
        }
        else if (transportationType == TransportType.Sea)
        {
            // Sea and Flight get the raw port codes from the row, which may be blank, rather than
            // codes taken from the resolved locations.
            if (!helper.GetSeaDistance(
                    id: id, label: label, origin: origin, destination: destination, 
                    originPort: originCode, destinationPort: destinationCode, includeTransfer, 
                    out calculations, out errStr) || calculations == null)
            {
                errorStr = string.IsNullOrWhiteSpace(errStr)? "Unable to get sea distance!" : errStr;
                return null;
            }    
        }
        else if (transportationType == TransportType.Flight)
        {
            if(!helper.GetFlightDistance(
                   id: id, label: label, origin: origin, destination: destination, 
                   originPort: originCode, destinationPort: destinationCode, includeTransfer, 
                   out calculations, out errStr) || calculations == null) 
            {
                errorStr = string.IsNullOrWhiteSpace(errStr)? "Unable to get flight distance!" : errStr;
                return null;
            }
        }
        else
        {
            errorStr = "Unable to identify " + transportType + "! Must be one of Sea, Flight, Street or Rail";
            return null;
        }
        
        // errorStr has to be assigned on this path too, since it is an out parameter. Only the
        // first result is renamed; any later results keep the names the helper gave them.
        errorStr = string.Empty;
        calculations[0].From.Name = origin.LocationName;
        calculations[0].To.Name = destination.LocationName;
        return calculations;
    }

    /// <summary>
    /// Turns one row of exactly 14 semicolon fields into one emission CSV row: the 11 route fields
    /// of the distance format followed by vehicle type, refrigerated flag and weight. Checks run in
    /// a fixed order: transport type, origin and destination text, weight, origin and destination
    /// lookup, refrigerated flag, vehicle type for Sea and Street, then the emission call. The
    /// first failure becomes the row's error, with the input echoed in the other columns, and
    /// exceptions are caught and returned as text.
    /// </summary>
    public string CalculateTransportCarbonFootprint(string line, int lineNumber, bool includeTransfer)
    {
        // Both helpers are created per call, so each row builds its own: the LocationHelper
        // resolves the two ends and the ApiHelper computes the emissions.
        var locationHelper = new LocationHelper(_configuration);
        var helper = new ApiHelper(_configuration);

        try
        {
            var items = line.Split(separator: ';');
            // Exactly 14 fields are required: a fifteenth field, even an empty one produced by a
            // trailing ";", makes the row fail with the item-count message.
            if (items.Length == 14)
            {
                var transportType = items[0];
                var id = items[1];
                var label = items[2];
                var country = items[3];
                var locationIn = items[4];
                var postalCode = items[5];
                var oriCode = items[6];
                var desCountry = items[7];
                var desLocation = items[8];
                var desPostalCode = items[9];
                var desCode = items[10];
                var transporterType = items[11];
                var refrigeratedStr = items[12];
                var weightStr = items[13];
                // Stays false when the refrigerated field is empty; only a non-empty value is
                // parsed.
                bool refrigerated = false;
                var errors = string.Empty;
                // Unlike the distance path, an unknown type here is written through
                // CalculationResultToCsv, so the error row has the full emission layout.
                if (!Enum.TryParse<TransportType>(value: transportType, out var parsedTransportationType))
                {
                    return CalculationResultToCsv(
                        id: id,
                        label: label,
                        originCountry: country,
                        originLocation: locationIn,
                        originPostalCode: postalCode,
                        originInfo: "",
                        originCode: oriCode,
                        destinationCountry: desCountry,
                        destinationLocation: desLocation,
                        destinationPostalCode: desPostalCode,
                        destinationInfo: "",
                        destinationCode: desCode,
                        transportType: transportType,
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: $"Found error in line {lineNumber}! Unknown transport type {transportType}",
                        includeTransfer,
                        separator: ";");
                }

                string originCountryCode, destinationCountryCode, newLocationIn, newDesLocation;
                // Same two-step check as in CalculateDistance: the destination is examined only
                // when the origin passes, and the resolved country codes are used just for the
                // lookups below while the row keeps the input country text.
                if (CheckAndUpdateLocation(
                        originOrDestination: "Origin",
                        country: country,
                        location: locationIn,
                        postalCode: postalCode,
                        airportOrSeaPort: oriCode,
                        countryCode: out originCountryCode,
                        newLocation: out newLocationIn,
                        out errors))
                {
                    locationIn = newLocationIn;
                    if (CheckAndUpdateLocation(
                            originOrDestination: "Destination",
                            country: desCountry,
                            location: desLocation,
                            postalCode: desPostalCode,
                            airportOrSeaPort: desCode,
                            countryCode: out destinationCountryCode,
                            newLocation:out newDesLocation,
                            out errors))
                    {
                        desLocation = newDesLocation;
                    }
                    else
                    {
                        return CalculationResultToCsv(
                            id: id,
                            label: label,
                            originCountry: country,
                            originLocation: locationIn,
                            originPostalCode: postalCode,
                            originInfo: "",
                            originCode: oriCode,
                            destinationCountry: desCountry,
                            destinationLocation: desLocation,
                            destinationPostalCode: desPostalCode,
                            destinationInfo: "",
                            destinationCode: desCode,
                            transportType: transportType,
                            weightStr: weightStr,
                            refrigeratedStr: refrigeratedStr,
                            transporterType: transporterType,
                            errors:errors,
                            includeTransfer,
                            separator: ";");
                    }
                }
                else
                {
                    return CalculationResultToCsv(
                        id: id,
                        label: label,
                        originCountry: country,
                        originLocation: locationIn,
                        originPostalCode: postalCode,
                        originInfo: "",
                        originCode: oriCode,
                        destinationCountry: desCountry,
                        destinationLocation: desLocation,
                        destinationPostalCode: desPostalCode,
                        destinationInfo: "",
                        destinationCode: desCode,
                        transportType: transportType,
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }
                
                var transferCalculations = new List<CalculationResult>();
                // The weight is parsed before any location lookup, so a weight that is not a
                // number fails the row without one; the header labels this column in tonnes.
                if (!double.TryParse(weightStr, out var weight))
                {
                    errors = $"Found error in line {lineNumber}! Unable to parse {weightStr} as a number";
                    return CalculationResultToCsv(
                        id: id,
                        label: label,
                        originCountry: country,
                        originLocation: locationIn,
                        originPostalCode: postalCode,
                        originInfo: "",
                        originCode: oriCode,
                        destinationCountry: desCountry,
                        destinationLocation: desLocation,
                        destinationPostalCode: desPostalCode,
                        destinationInfo: "",
                        destinationCode: desCode,
                        transportType: transportType,
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }

                                                              
                // Looks up with the resolved country code and the possibly replaced location;
                // status carries the helper's reason and is appended to the error text when no
                // location comes back.
                var origin = locationHelper.GetLocation(
                    country: originCountryCode, city: locationIn, postalCode: postalCode, out string  status);
                if (origin == null)
                {
                    errors = $"Found error in line {lineNumber}: Unable to find the origin {status}";
                    return CalculationResultToCsv(id: id, label: label,
                        originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                        destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                        transportType:transportType, 
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }
                var destination = locationHelper.GetLocation(
                    country: destinationCountryCode, city: desLocation, postalCode: desPostalCode, out status);
                if (destination == null)
                {
                    errors = $"Found error in line {lineNumber}: Unable to find the destination {status}";
                    return CalculationResultToCsv(id: id, label: label,
                        originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                        destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                        transportType:transportType, 
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }
                
                // bool.TryParse accepts "true" or "false" in any letter case, so "TRUE" works
                // while "yes" or "1" fails the row.
                if (!string.IsNullOrWhiteSpace(refrigeratedStr))
                {
                    if (!bool.TryParse(refrigeratedStr, out refrigerated))
                    {
                        errors = $"Found error in line {lineNumber}! Unable to parse {refrigeratedStr} as boolean";
                        return CalculationResultToCsv(id: id, label: label,
                            originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                            destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                            transportType:transportType, 
                            weightStr: weightStr,
                            refrigeratedStr: refrigeratedStr,
                            transporterType: transporterType,
                            errors: errors,
                            includeTransfer,
                            separator: ";");
                    }
                }

                // Only Sea and Street use the vehicle-type field, each parsed to a different enum;
                // Flight and Rail ignore it and also ignore the refrigerated flag, though the
                // field is still echoed in the row for every type.
                if (parsedTransportationType == TransportType.Sea)
                {
                    if (!Enum.TryParse<SeashipTypeAndSize>(transporterType, out var seaTransportTypeAndSize))
                    {
                       errors = $"Error line {lineNumber} Unknown SeashipTypeAndSize {transporterType}";
                        return CalculationResultToCsv(id: id, label: label,
                            originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                            destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                            transportType:transportType, 
                            weightStr: weightStr,
                            refrigeratedStr: refrigeratedStr,
                            transporterType: transporterType,
                            errors: errors,
                            includeTransfer,
                            separator: ";");
                    }

                    // The Sea and Flight calls replace transferCalculations through their out
                    // parameter and report problems through errors, which the check after the
                    // branches examines.
                    helper.GetSeaTransportEmission(lineNumber, line, id, label, origin, destination,
                        refrigerated, seaTransportTypeAndSize, weight, includeTransfer, out transferCalculations, out errors);
                }
                else if (parsedTransportationType == TransportType.Flight)
                {
                    helper.GetFlightTransportEmission(lineNumber, line, id, label,
                        origin, destination, weight, includeTransfer, out transferCalculations, out errors);
                }
                else if (parsedTransportationType == TransportType.Rail)
                {
                    // Rail and Street give one result, which is added to the empty list even when
                    // it is null; the loop below turns a null entry into an empty row.
                    var result = helper.GetRailTransportEmission(lineNumber, line, id, label, origin, destination, weight, out errors);
                    transferCalculations.Add(result);
                }
                else if (parsedTransportationType == TransportType.Street)
                {
                    if (!Enum.TryParse<FreightHGVTransportType>(transporterType, out var transportTypeAndSize))
                    {
                       errors = $"Error line {lineNumber} Unknown FreightHGVTransportType {transporterType}";
                        return CalculationResultToCsv(id: id, label: label,
                            originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                            destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                            transportType:transportType, 
                            weightStr: weightStr,
                            refrigeratedStr: refrigeratedStr,
                            transporterType: transporterType,
                            errors: errors,
                            includeTransfer,
                            separator: ";");
                    }
                    
                    var result = helper.GetStreetTransportEmission(lineNumber, line, id, label, origin, destination, transportTypeAndSize, refrigerated, weight, out errors);
                    transferCalculations.Add(result);
                }
                else
                {
                    errors = $"Found error line {lineNumber}! Unknown transport type {transportType}";
                    return CalculationResultToCsv(id: id, label: label,
                        originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                        destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                        transportType:transportType, 
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }

                if (!string.IsNullOrWhiteSpace(errors) || transferCalculations == null)
                {
                    // The error text starts with the transport type, id and label. Its ";", those
                    // of the quoted input line among them, become ",", so that the row is as wide
                    // as the header.
                    errors = string.Join(";",new List<string>
                    { transportType, id, label, errors } ).Replace(';', ',');
                    return CalculationResultToCsv(id: id, label: label,
                        originCountry: country, originLocation: locationIn, originPostalCode: postalCode, originInfo: "", originCode: oriCode,
                        destinationCountry: desCountry, destinationLocation: desLocation, destinationPostalCode: desPostalCode, destinationInfo: "", destinationCode: desCode,
                        transportType:transportType, 
                        weightStr: weightStr,
                        refrigeratedStr: refrigeratedStr,
                        transporterType: transporterType,
                        errors: errors,
                        includeTransfer,
                        separator: ";");
                }
                
                // The first calculation fills the 22 main columns; each further one, which only
                // the Sea and Flight calls can supply, appends its distance and CO2Eq, both
                // unformatted, to fill the transfer columns of the includeTransfer header. A null
                // first entry with no error text gives a row of empty fields as wide as the
                // header.
                var addHeader = true;
                var finalResult = string.Empty;
                foreach (var calculation in transferCalculations)
                {
                    if (addHeader)
                    {
                        finalResult = CalculationResultToCsv(
                            calculationResult: calculation, originLocation: locationIn, originPostalCode: postalCode, originCode: oriCode,
                            destinationLocation: desLocation, 
                            destinationPostalCode: desPostalCode, destinationCode: desCode,
                            transportType:transportType, transporterType: transporterType,  
                            weight: weight, refrigerated: refrigerated, originCountry: country,
                            destinationCountry: desCountry,
                            separator: ";");
                        addHeader = false;
                    }
                    else
                    {
                        finalResult = finalResult + ";" + calculation.Distance.ToString() + ";" + calculation.CO2Eq.ToString();
                    }
                }
                return finalResult;
            }
            // Reached when the field count is anything other than 14.
            return $"Found error line {lineNumber}! Incorrect number of items: {line}";
        }
        catch (Exception e)
        {
            return $"Found error line {lineNumber}! {line}. Exception: {e}";
        }
      
    }
    /// <summary>
    /// File-level counterpart of CalculateDistances for emission rows. SetupOutputHeader should
    /// have been called with distanceOnly false and the same includeTransfer value, so the header
    /// lists the vehicle, weight, refrigerated and CO2 columns these rows carry.
    /// </summary>
    public void CalculateTransportCarbonFootprint(string inputFilePath, string outputFilePath, bool includeTransfer)
    {
        var finalResult = new StringBuilder();
        finalResult.AppendLine(string.Join(separator: ";", _outputFileFieldNames));
        _totalNumberOfLines = 0;
        using (var file = new StreamReader(inputFilePath))
        {
            string? line;
            var lineNumber = 0;
            while (file.Peek() >= 0)
            {
                line = file.ReadLine();
                // Incremented after reading but before the skip test, so it still counts every
                // physical line, comments and blanks included.
                lineNumber++;
                if (line == null || string.IsNullOrWhiteSpace(line) || line.StartsWith("#"))
                {
                    continue;
                }

                _totalNumberOfLines++;
                if ((_totalNumberOfLines % 100) == 0)
                {
                    Console.Write($"{_totalNumberOfLines}");
                }
                else if ((_totalNumberOfLines % 10) == 0)
                {
                    Console.Write($"{_totalNumberOfLines % 100}");
                }
                else
                {
                    Console.Write(value: ".");
                }
                
                // Every row, whether a result or an error, is appended in input order.
                finalResult.AppendLine(CalculateTransportCarbonFootprint(line, lineNumber, includeTransfer));
            }

            File.WriteAllText(path: outputFilePath, contents: finalResult.ToString());
        }
    }
    
    /// <summary>
    /// Checks one end of a route and fills all three outs on every path, with error empty exactly
    /// when it returns true. When the location field is blank the port code stands in for it, and
    /// when that is blank too the country's alternative city is used. For example, a blank location
    /// with port code "XYZ" gives newLocation "XYZ"; a blank location, a blank code and no
    /// alternative city gives false, newLocation empty and countryCode still holding the resolved
    /// code.
    /// </summary>
    public bool CheckAndUpdateLocation(
        string originOrDestination,string country, string location, string postalCode, string airportOrSeaPort, 
        out string countryCode, out string newLocation, out  string error)
    {
        if (string.IsNullOrWhiteSpace(country))
        {
            // Messages begin with the role text as passed, such as "Origin country can not be
            // empty!"; the unknown-country message lower-cases it, giving "Unknown origin country
            // ...".
            error = originOrDestination + " country can not be empty!";
            countryCode = string.Empty;
            newLocation = string.Empty;
            return false;
        }
        
        // countryCode is assigned by GetCountryCode and cleared again when the lookup fails, so a
        // failed lookup leaves it empty.
        if (!_countryExtension.GetCountryCode(countryNameOrCode: country, countryCode: out countryCode))
        {
            error = "Unknown " + originOrDestination.ToLower() + " country " + country;
            countryCode = string.Empty;
            newLocation = string.Empty;
            return false;
        }
        
        // Only a blank or whitespace-only location triggers the fallbacks; a non-blank location is
        // kept as given, even when a port code is also present.
        if (string.IsNullOrWhiteSpace(location))
        {
            if (string.IsNullOrWhiteSpace(airportOrSeaPort))
            {
                // The alternative city is looked up with the resolved country code, not the raw
                // country text.
                if (_countryExtension.GetAlternativeCity(countryNameOrCode: countryCode, out newLocation))
                {
                    error = string.Empty;
                    return true;    
                }
                error = originOrDestination + " location is empty and no default location is given for country " + country;
                newLocation = string.Empty;
                return false;
            }
            // The port code becomes the location, so later lookups and the output row use it in
            // place of a city name.
            newLocation = airportOrSeaPort;
            error = string.Empty;
            return true;
        }
        
        newLocation = location;
        error = string.Empty;
        return true;
    }

    /// <summary>
    /// Validates one row of at least 11 fields with only the transport-type parse and
    /// CheckAndUpdateLocation, fetching no distance or emission, and echoes the 11 input fields
    /// plus an error field that stays empty when the row passes. Replacement locations from
    /// CheckAndUpdateLocation are discarded, so the echoed locations are the input text as given.
    /// </summary>
    public string CheckEntry(string line, int lineNumber)
    {
        try
        {
            var items = line.Split(separator: ';');
            if (items.Length >= 11)
            {
                var transportType = items[0];
                var id = items[1];
                var label = items[2];
                var originCountry = items[3];
                var originLocation = items[4];
                var originPostalCode = items[5];
                var originCode = items[6];
                var destinationCountry = items[7];
                var destinationLocation = items[8];
                var destinationPostalCode = items[9];
                var destinationCode = items[10];
                var errors = string.Empty;
                if (!Enum.TryParse<TransportType>(value: transportType, out _))
                {
                    errors = string.Join(separator: ";",
                        new List<string>
                        {
                            transportType, id, label, originCountry, originLocation, originPostalCode, originCode,
                            destinationCountry, destinationLocation, destinationPostalCode, destinationCode,
                            $"Found error in line {lineNumber}! Unknown transport type {transportType}"
                        });
                    return errors;
                }

                // The destination is checked only if the origin passes, so errors holds at most
                // one message; when the origin fails, its message is the one written.
                if (CheckAndUpdateLocation("Origin", originCountry, originLocation, originPostalCode, originCode,
                        out _, out _, out errors))
                {
                    CheckAndUpdateLocation("Destination", destinationCountry, destinationLocation,
                        destinationPostalCode, destinationCode,
                        out _, out _, out errors);
                }

                // A passing row still gets an empty twelfth field, so passing and failing rows
                // both have the 12 columns of the fixed header in CheckInput.
                if (string.IsNullOrWhiteSpace(errors))
                {
                    return string.Join(separator: ";",
                        new List<string>
                        {
                            transportType, id, label, originCountry, originLocation, originPostalCode, originCode,
                            destinationCountry, destinationLocation, destinationPostalCode, destinationCode, ""
                        });    
                }

                return string.Join(separator: ";",
                    new List<string>
                    {
                        transportType, id, label, originCountry, originLocation, originPostalCode, originCode,
                        destinationCountry, destinationLocation, destinationPostalCode, destinationCode, errors
                    });
            }
            // Unlike the other per-line methods, this message does not echo the line text.
            return $"Found error in line {lineNumber}! Wrong number of items!";
        }
        catch (Exception e)
        {
            // Only e.Message is kept here, without the stack trace that the other per-line methods
            // include.
            return $"Found error in line {lineNumber}! {e.Message}";
        }
    }
    /// <summary>
    /// Runs CheckEntry over every data line and writes its own fixed 12-column header, so it does
    /// not depend on SetupOutputHeader. The output file is written after the using block, once the
    /// input reader is closed.
    /// </summary>
    public void CheckInput(string inputFilePath, string outputFilePath)
    {
        var finalResult = new StringBuilder();
        finalResult.AppendLine(value: "TransportType;Id;Label;Country;City;PostalCode;Seaport/Airport;Country;City;PostalCode;Seaport/Airport;Error");
        _totalNumberOfLines = 0;
        using (var file = new StreamReader(inputFilePath))
        {
            string? line;
            var lineNumber = 0;
            while (file.Peek() >= 0)
            {
                line = file.ReadLine();
                lineNumber++;
                if (line == null || string.IsNullOrWhiteSpace(line) || line.StartsWith("#"))
                {
                    continue;
                }

                _totalNumberOfLines++;
                if ((_totalNumberOfLines % 100) == 0)
                {
                    Console.Write($"{_totalNumberOfLines}");
                }
                else if ((_totalNumberOfLines % 10) == 0)
                {
                    Console.Write($"{_totalNumberOfLines % 100}");
                }
                else
                {
                    Console.Write(value: ".");
                }

                var newLine = CheckEntry(line, lineNumber);
                finalResult.AppendLine(newLine);
            }
        }
        File.WriteAllText(path: outputFilePath, contents: finalResult.ToString());
    }

    /// <summary>
    /// Resolves one route end to a Location through a new LocationHelper, choosing by the port
    /// code: blank means look up the city and, for Sea or Flight, swap it for the nearest seaport
    /// or airport; five characters means a seaport; three or four characters means an airport; any
    /// other length fails. The port branches return new Locations with LocationId 0, an empty
    /// postal code and the port's code as LocationName. Every failure returns null, with status
    /// explaining why.
    /// </summary>
    public Location GetLocation(TransportType transportType, string country, string locationName, string postalCode, string seaportOrAirport, out string status)
    {
        var locationHelper = new LocationHelper(_configuration);
        if (string.IsNullOrWhiteSpace(seaportOrAirport))
        {
            var location = locationHelper.GetLocation(country: country, city: locationName, postalCode: postalCode, out status);
            if (location == null)
            {
                return null;
            }
            // Only a blank code makes the transport type matter; Street, Rail and any other type
            // keep the city location itself.
            if (transportType == TransportType.Sea)
            {
                var seaport = locationHelper.GetNearestSeaPort(location, out status);
                if (seaport == null)
                {
                    return null;    
                }
                var result = new Location
                {
                    CountryCode = seaport.CountryCode, 
                    LocationId = 0, 
                    LocationName = seaport.UnLoCode, 
                    PostalCode = "", 
                    GeoCoordinates = seaport.GeoCoordinates
                };
                return result;
            }
            if (transportType == TransportType.Flight)
            {
                var airport = locationHelper.GetNearestAirport(location, out status);
                if (airport == null)
                {
                    return null;    
                }
                var result = new Location
                {
                    CountryCode = airport.CountryCode, 
                    LocationId = 0, 
                    LocationName = airport.IataCode, 
                    PostalCode = "", 
                    GeoCoordinates = airport.GeoCoordinates
                };
                return result;
            }
            return location;
        }

        // Five characters, the length of a UN/LOCODE, selects the seaport lookup whatever the
        // transport type, so a five-character code yields a seaport even for Flight.
        if (seaportOrAirport.Length == 5)
        {
            var seaport = locationHelper.GetSeaport(seaportOrAirport, out status);
            if (seaport == null)
            {
                return null;
            }
            var location = new Location()
            {
                CountryCode = seaport.CountryCode,
                LocationId = 0,
                LocationName = seaport.UnLoCode,
                PostalCode = "",
                GeoCoordinates = seaport.GeoCoordinates
            };
            return location;
        }
        // Three or four characters select an airport; the result is named by the airport's
        // IataCode, even when a four-character code was given.
        if (seaportOrAirport.Length == 3 || seaportOrAirport.Length == 4)
        {
            var airport = locationHelper.GetAirport(seaportOrAirport, out status);
            if (airport == null)
            {
                return null;
            }
            var location = new Location()
            {
                CountryCode = airport.CountryCode,
                LocationId = 0,
                LocationName = airport.IataCode,
                PostalCode = "",
                GeoCoordinates = airport.GeoCoordinates
            };
            return location;
        }
        // Reached for codes of one, two, or six or more characters; status has to be set here
        // because no helper call assigned it on this path.
        status = "Unable to find a location having the code " + seaportOrAirport;
        return null;
    }
    
    /// <summary>
    /// Builds the 18-field success row of the distance layout: the input type, the result's id and
    /// label, then for each end the input country, location and postal code, the result's name in
    /// the Info column, a code, and latitude and longitude, and finally the distance. The row has
    /// no error field; the caller appends any further distances.
    /// </summary>
    public string CalculationResultToCsv(CalculationResult calculationResult, string originCountry, string originLocation, string originPostalCode, string originCode, string destinationCountry, string destinationLocation, string destinationPostalCode, string destinationCode, string transportType, string separator = ";")
    {
        var items = new List<string>();
        // A null result gives as many empty fields as the header has names: with the 19-column
        // header that is 18 separators and no text.
        if (calculationResult == null)
        {
            var empties = new string[_outputFileFieldNames.Length];
            return string.Join(separator: separator, empties);
        }

        items.Add(transportType); // transport type
        items.Add(calculationResult.TransportID);
        items.Add(calculationResult.TransportLabel);
        items.Add(originCountry);// origin country
        items.Add(originLocation); // origin city input
        items.Add(originPostalCode);
        items.Add(calculationResult.From.Name);// origin 
        // When the row gave no code and the end is a seaport or airport, the LocationId the lookup
        // found fills the code column; otherwise the input code is written, even if blank.
        if (string.IsNullOrWhiteSpace(originCode) 
            && (calculationResult.From.RouteLocationType == RouteLocationType.Seaport || calculationResult.From.RouteLocationType == RouteLocationType.Airport))
        {
            items.Add(calculationResult.From.LocationId);// origin code    
        }
        else
        {
            items.Add(originCode);// origin code    
        }
        
        // Coordinates are written with six decimals, so a latitude of 53.5 becomes "53.500000".
        items.Add(calculationResult.From.GeoCoordinates.Latitude.ToString(format: "0.000000"));
        items.Add(calculationResult.From.GeoCoordinates.Longitude.ToString(format: "0.000000"));
        items.Add(destinationCountry); // destination country input
        items.Add(destinationLocation); // destination city input
        items.Add(destinationPostalCode);
        items.Add(calculationResult.To.Name);
        if (string.IsNullOrWhiteSpace(destinationCode) 
            && (calculationResult.To.RouteLocationType == RouteLocationType.Seaport || calculationResult.To.RouteLocationType == RouteLocationType.Airport))
        {
            items.Add(calculationResult.To.LocationId);    
        }
        else
        {
            items.Add(destinationCode);    
        }
        items.Add(calculationResult.To.GeoCoordinates.Latitude.ToString(format: "0.000000"));
        items.Add(calculationResult.To.GeoCoordinates.Longitude.ToString(format: "0.000000"));
        // One decimal place: a distance of 1234.56 is written as "1234.6".
        items.Add(calculationResult.Distance.ToString(format: "0.0"));
        return string.Join(separator: separator, items.ToArray());
    }
    /// <summary>
    /// Builds the 22-field success row of the emission layout: like the distance row but with the
    /// vehicle type after the label, and weight, refrigerated flag, distance and CO2Eq at the end.
    /// The code column is chosen by the transport type text rather than by the route location type.
    /// </summary>
    public string CalculationResultToCsv(
        CalculationResult calculationResult, string originCountry, string originLocation, string originPostalCode, string originCode, 
        string destinationCountry, string destinationLocation, string destinationPostalCode, string destinationCode, 
        string transportType, 
        string transporterType,
        double weight, bool refrigerated,
        string separator = ";")
    {
        var items = new List<string>();
        if (calculationResult == null)
        {
            // With the 23- or 27-column emission header this yields 22 or 26 separators and no
            // text.
            var empties = new string[_outputFileFieldNames.Length];
            return string.Join(separator: separator, empties);
        }

        items.Add(transportType); // transport type
        items.Add(calculationResult.TransportID);
        items.Add(calculationResult.TransportLabel);
        items.Add(transporterType);
        items.Add(originCountry);// origin country
        items.Add(originLocation); // origin city input
        items.Add(originPostalCode);
        items.Add(calculationResult.From.Name);// origin 
        // A blank input code is filled from the result's LocationId only when transportType is
        // exactly "Flight" or "Sea"; Street, Rail and any other spelling get an empty code.
        if (string.IsNullOrWhiteSpace(originCode))
        {
            if (transportType == "Flight" || transportType == "Sea")
            {
                items.Add(calculationResult.From.LocationId);// origin code    
            }
            else
            {
                items.Add("");// origin code    
            }
        }
        else
        {
            items.Add(originCode);// origin code    
        }
        
        items.Add(calculationResult.From.GeoCoordinates.Latitude.ToString(format: "0.000000"));
        items.Add(calculationResult.From.GeoCoordinates.Longitude.ToString(format: "0.000000"));
        items.Add(destinationCountry); // destination country input
        items.Add(destinationLocation); // destination city input
        items.Add(destinationPostalCode);
        items.Add(calculationResult.To.Name);
        if (string.IsNullOrWhiteSpace(destinationCode))
        {
            if (transportType == "Flight" || transportType == "Sea")
            {
                items.Add(calculationResult.To.LocationId);    
            }
            else
            {
                items.Add("");
            }
        }
        else
        {
            items.Add(destinationCode);    
        }
        items.Add(calculationResult.To.GeoCoordinates.Latitude.ToString(format: "0.000000"));
        items.Add(calculationResult.To.GeoCoordinates.Longitude.ToString(format: "0.000000"));
        // Weight and CO2Eq are written with three decimals and distance with one: a weight of 2.5
        // and a CO2Eq of 12.3456 give "2.500" and "12.346". The refrigerated flag is written by
        // bool.ToString as "True" or "False".
        items.Add(weight.ToString(format: "0.000"));
        items.Add(refrigerated.ToString());
        items.Add(calculationResult.Distance.ToString(format: "0.0"));
        items.Add(calculationResult.CO2Eq.ToString(format: "0.000"));
        return string.Join(separator: separator, items.ToArray());
    }
    /// <summary>
    /// Error row of the emission layout: the input fields go into their columns as raw text, and
    /// the latitude, longitude, distance and CO2Eq columns stay empty, giving 22 fields. Four more
    /// empty fields follow when includeTransfer is set, then the error text, so the row is 23 or 27
    /// fields wide like the emission header. Every caller in this class passes empty strings for
    /// originInfo and destinationInfo.
    /// </summary>
    public string CalculationResultToCsv(
        string id,
        string label,
        string originCountry, string originLocation, string originPostalCode, string originInfo, string originCode, 
        string destinationCountry, string destinationLocation, string destinationPostalCode, string destinationInfo,
        string destinationCode, 
        string transportType, 
        string weightStr,
        string refrigeratedStr,
        string transporterType,
        string errors,
        bool includeTransfer,
        string separator = ";")
    {
        var items = new List<string>
        {
            transportType, // transport type
            id,
            label,
            transporterType,
            originCountry, // origin country
            originLocation,
            originPostalCode,
            originInfo,
            originCode, // origin code
            "",
            "",
            destinationCountry, // destination country input
            destinationLocation, // destination city input
            destinationPostalCode,
            destinationInfo,
            destinationCode, // destination code
            "",
            "",
            weightStr,
            refrigeratedStr,
            "",
            ""
        };
        // Four empty fields fill the distance and CO2 columns of the two transfers in the
        // includeTransfer header.
        if (includeTransfer)
            items.AddRange(new List<string>
            {
                "","","",""
            });
        // An error mentioning "Bad Request" or "Task faulted" is replaced by just "Bad Request",
        // dropping the rest of its text; any other error is written in full.
        if (errors.Contains("Bad Request") || errors.Contains("Task faulted"))
            items.Add("Bad Request");
        else
            items.Add(errors);
        return string.Join(separator: separator, items.ToArray());
    }
    /// <summary>
    /// Error row of the distance layout: 18 fields with empty coordinates and distance, two more
    /// empty transfer fields when includeTransfer is set, then the error text, matching the 19- or
    /// 21-column distance header.
    /// </summary>
    public string CalculationResultToCsv(
        string id,
        string label,
        string originCountry, string originLocation, string originPostalCode, string originInfo, string originCode, 
        string destinationCountry, string destinationLocation, string destinationPostalCode, string destinationInfo,
        string destinationCode, 
        string transportType, 
        string errors,
        bool includeTransfer,
        string separator = ";")
    {
        var items = new List<string>
        {
            transportType, // transport type
            id,
            label,
            originCountry, // origin country
            originLocation,
            originPostalCode,
            originInfo,
            originCode, // origin code
            "",
            "",
            destinationCountry, // destination country input
            destinationLocation, // destination city input
            destinationPostalCode,
            destinationInfo,
            destinationCode, // destination code
            "",
            "",
            ""
        };
        // Two empty fields fill the two transfer-distance columns of the includeTransfer header.
        if (includeTransfer)
            items.AddRange(new List<string>
            {
                "",""
            });
        // The same reduction of "Bad Request" and "Task faulted" messages as in the emission error
        // row.
        if (errors.Contains("Bad Request") || errors.Contains("Task faulted"))
            items.Add("Bad Request");
        else
            items.Add(errors);
        return string.Join(separator: separator, items.ToArray());
    }
    /// <summary>
    /// Picks one of four column layouts and stores it for the file methods and for the null-result
    /// rows. The distance layout has 19 columns, or 21 with two transfer distances; the emission
    /// layout has 23, or 27 with a distance and CO2 column for each of two transfers. It must be
    /// called with the same includeTransfer value later given to the file method, otherwise the
    /// header and the rows differ in width.
    /// </summary>
    public void SetupOutputHeader(bool distanceOnly, bool includeTransfer)
    {
        if (distanceOnly)
        {
            if (includeTransfer)
                _outputFileFieldNames = new[]
                {
                    "TransportType",
                    "Id",
                    "Label",
                    "OriginCountry",
                    "OriginName",
                    "OriginPostalCode",
                    "OriginInfo",
                    "OriginCode",
                    "OriginLatitude",
                    "OriginLongtude",
                    "DestinationCountry",
                    "DestinationName",
                    "DestinationPostalCode",
                    "DestinationInfo",
                    "DestinationCode",
                    "DestinationLatitude",
                    "DestinationLongitude",
                    "Distance [km]",
                    "Transfer distance1 [km]",
                    "Transfer distance2 [km]",
                    "Errors"
                };
            else
                _outputFileFieldNames = new[]
                {
                    "TransportType",
                    "Id",
                    "Label",
                    "OriginCountry",
                    "OriginName",
                    "OriginPostalCode",
                    "OriginInfo",
                    "OriginCode",
                    "OriginLatitude",
                    "OriginLongtude",
                    "DestinationCountry",
                    "DestinationName",
                    "DestinationPostalCode",
                    "DestinationInfo",
                    "DestinationCode",
                    "DestinationLatitude",
                    "DestinationLongitude",
                    "Distance [km]",
                    "Errors"
                };
        }
        else
        {
            // The emission layouts add VehicleType after Label and put Weight, Refrigerated,
            // Distance and CO2Eq before the transfer and error columns, in the order the emission
            // CSV overloads write them.
            if (includeTransfer)
                _outputFileFieldNames = new[]
                {
                    "TransportType",
                    "Id",
                    "Label",
                    "VehicleType",
                    "OriginCountry",
                    "OriginName",
                    "OriginPostalCode",
                    "OriginInfo",
                    "OriginCode",
                    "OriginLatitude",
                    "OriginLongtude",
                    "DestinationCountry",
                    "DestinationName",
                    "DestinationPostalCode",
                    "DestinationInfo",
                    "DestinationCode",
                    "DestinationLatitude",
                    "DestinationLongitude",
                    "Weight [t]",
                    "Refrigerated",
                    "Distance [km]",
                    "CO2Eq [kg]",
                    "Transfer 1 distance [km]",
                    "Transfer 1 CO2 [kg]",
                    "Transfer 2 distance [km]",
                    "Transfer 2 CO2 [kg]",
                    "Errors"
                };
            else
                _outputFileFieldNames = new[]
                {
                    "TransportType",
                    "Id",
                    "Label",
                    "VehicleType",
                    "OriginCountry",
                    "OriginName",
                    "OriginPostalCode",
                    "OriginInfo",
                    "OriginCode",
                    "OriginLatitude",
                    "OriginLongtude",
                    "DestinationCountry",
                    "DestinationName",
                    "DestinationPostalCode",
                    "DestinationInfo",
                    "DestinationCode",
                    "DestinationLatitude",
                    "DestinationLongitude",
                    "Weight [t]",
                    "Refrigerated",
                    "Distance [km]",
                    "CO2Eq [kg]",
                    "Errors"
                };
        }

    }
}
