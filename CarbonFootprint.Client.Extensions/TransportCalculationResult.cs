/*
 * Bundles a CalculationResult with the origin, destination, transport and weight details it
 * belongs to, as one object whose constructor fills every property and whose properties stay
 * publicly settable afterwards.
 */
using CarbonFootprint.Client.Model;

namespace CarbonFootprint.Client.Extensions
{
    public class TransportCalculationResult
    {
        public CalculationResult CalculationResult { get; set; }
        public string OriginCountry { get; set; }
        public string OriginLocation { get; set; }
        public string OriginPostalCode { get; set; }
        public string OriginCode { get; set; }
        public string DestinationCountry { get; set; }
        public string DestinationLocation { get; set;}
        public string DestinationPostalCode { get; set; }
        /// <summary>
        /// DestinationnCode is the destination counterpart of OriginCode and is filled from the
        /// destinationnCode argument.
        /// </summary>
        public string DestinationnCode { get; set; }
        public string TransportType { get; set; }
        public string TransporterType { get; set; }
        /// <summary>
        /// Weight is a plain double; no unit or range is enforced here.
        /// </summary>
        public double Weight { get; set; }
        public string RequestString { get; set; }

        /// <summary>
        /// Each argument is stored unchanged in its matching property, with no checks, so null
        /// strings, negative weights or a null CalculationResult are kept exactly as passed.
        /// </summary>
        public TransportCalculationResult(CalculationResult calculationResult, string originCountry, string originLocation, string originPostalCode, string originCode, string destinationCountry, string destinationLocation, string destinationPostalCode, string destinationnCode, string transportType, string transporterType, double weight, string requestString)
        {
            CalculationResult = calculationResult;
            OriginCountry = originCountry;
            OriginLocation = originLocation;
            OriginPostalCode = originPostalCode;
            OriginCode = originCode;
            DestinationCountry = destinationCountry;
            DestinationLocation = destinationLocation;
            DestinationPostalCode = destinationPostalCode;
            DestinationnCode = destinationnCode;
            TransportType = transportType;
            TransporterType = transporterType;
            Weight = weight;
            RequestString = requestString;
        }
    }
}
