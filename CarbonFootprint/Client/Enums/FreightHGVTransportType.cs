using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum FreightHGVTransportType
    {
        [EnumMember(Value = "HGVAverage")]
        HGVAverage = 0,
        [EnumMember(Value = "HGVRigidAverage")]
        HGVRigidAverage = 1,
        [EnumMember(Value = "HGVRigidClassI")]
        HGVRigidClassI = 2,
        [EnumMember(Value = "HGVRigidClassII")]
        HGVRigidClassII = 3,
        [EnumMember(Value = "HGVRigidClassIII")]
        HGVRigidClassIII = 4,
        [EnumMember(Value = "HGVArticulatedAverage")]
        HGVArticulatedAverage = 5,
        [EnumMember(Value = "HGVArticulatedClassI")]
        HGVArticulatedClassI = 6,
        [EnumMember(Value = "HGVArticulatedClassII")]
        HGVArticulatedClassII = 7,
        [EnumMember(Value = "Class12AverageLaden")]
        Class12AverageLaden = 8,
    }
}
