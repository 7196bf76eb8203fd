using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum MassUnit
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,
        [EnumMember(Value = "Gramm")]
        Gramm = 1,
        [EnumMember(Value = "g")]
        g = 2,
        [EnumMember(Value = "Kilogram")]
        Kilogram = 3,
        [EnumMember(Value = "kg")]
        kg = 4,
        [EnumMember(Value = "Megagram")]
        Megagram = 5,
        [EnumMember(Value = "Mg")]
        Mg = 6,
        [EnumMember(Value = "Ton")]
        Ton = 7,
        [EnumMember(Value = "t")]
        t = 8,
    }
}
