/*
 * Kinds of route endpoint; the numeric values run from 0 to 3, and Seaport at 0 is the default of
 * an unset field.
 */
using System.Runtime.Serialization;

namespace CarbonFootprint.Client.Enums
{
    public enum RouteLocationType
    {

        [EnumMember(Value = "Seaport")]
        Seaport = 0,

        [EnumMember(Value = "Airport")]
        Airport = 1,

        [EnumMember(Value = "RailwayStation")]
        RailwayStation = 2,

        [EnumMember(Value = "Hgv")]
        Hgv = 3,

    }
}
