using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum EnergyUnit
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,
        [EnumMember(Value = "Joule")]
        Joule = 1,
        [EnumMember(Value = "J")]
        J = 2,
        [EnumMember(Value = "KiloJoule")]
        KiloJoule = 3,
        [EnumMember(Value = "kJ")]
        kJ = 4,
        [EnumMember(Value = "MegaJoule")]
        MegaJoule = 5,
        [EnumMember(Value = "MJ")]
        MJ = 6,
        [EnumMember(Value = "GigaJoule")]
        GigaJoule = 7,
        [EnumMember(Value = "GJ")]
        GJ = 8,
        [EnumMember(Value = "TeraJoule")]
        TeraJoule = 9,
        [EnumMember(Value = "TJ")]
        TJ = 10,
        [EnumMember(Value = "KiloWattHour")]
        KiloWattHour = 11,
        [EnumMember(Value = "kWh")]
        kWh = 12,
        [EnumMember(Value = "MegaWattHour")]
        MegaWattHour = 13,
        [EnumMember(Value = "MWh")]
        MWh = 14,
        [EnumMember(Value = "GigaWattHour")]
        GigaWattHour = 15,
        [EnumMember(Value = "GWh")]
        GWh = 16,
        [EnumMember(Value = "TeraWattHour")]
        TeraWattHour = 17,
        [EnumMember(Value = "TWh")]
        TWh = 18,
    }
}
