using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum VolumeUnit
    {

        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "Liter")]
        Liter = 1,

        [EnumMember(Value = "l")]
        l = 2,

        [EnumMember(Value = "CubicMeter")]
        CubicMeter = 3,

        [EnumMember(Value = "CubicCentimeter")]
        CubicCentimeter = 4,

        [EnumMember(Value = "MilliLiter")]
        MilliLiter = 5,

        [EnumMember(Value = "ml")]
        ml = 6,

    }
}
