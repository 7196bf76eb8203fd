using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum CarType
    {
        [EnumMember(Value = "Average")]
        Average = 0,
        [EnumMember(Value = "Mini")]
        Mini = 1,
        [EnumMember(Value = "SuperMini")]
        SuperMini = 2,
        [EnumMember(Value = "LowerMedium")]
        LowerMedium = 3,
        [EnumMember(Value = "UpperMedium")]
        UpperMedium = 4,
        [EnumMember(Value = "Executive")]
        Executive = 5,
        [EnumMember(Value = "Luxury")]
        Luxury = 6,
        [EnumMember(Value = "Sports")]
        Sports = 7,
        [EnumMember(Value = "DualPurpose4X4")]
        DualPurpose4X4 = 8,
        [EnumMember(Value = "MPV")]
        MPV = 9,
    }
}
