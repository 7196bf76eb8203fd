/*
 * Rail freight type of FreightRailTransportRequest; FreightTrain is its only member and the
 * default.
 */
using System.Runtime.Serialization;

namespace CarbonFootprint.Client.Enums
{
    public enum FreightRailTransportType
    {

        [EnumMember(Value = "FreightTrain")]
        FreightTrain = 0,

    }
}
