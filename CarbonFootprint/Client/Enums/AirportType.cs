/*
 * Airport kinds for the nearest-airport look-ups, sent in the query by name.
 */
using System.Runtime.Serialization;

namespace CarbonFootprint.Client.Enums
{
    public enum AirportType
    {

        [EnumMember(Value = "Large")]
        Large = 0,

        [EnumMember(Value = "IATA")]
        IATA = 1,

    }
}
