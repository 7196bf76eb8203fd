using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum TransportationMode
    {

        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "Bus")]
        Bus = 1,

        [EnumMember(Value = "Car")]
        Car = 2,

        [EnumMember(Value = "Motorbike")]
        Motorbike = 3,

        [EnumMember(Value = "Taxi")]
        Taxi = 4,

        [EnumMember(Value = "Van")]
        Van = 5,

        [EnumMember(Value = "HGV")]
        HGV = 6,

        [EnumMember(Value = "Rail")]
        Rail = 7,

        [EnumMember(Value = "Flight")]
        Flight = 8,

        [EnumMember(Value = "Ferries")]
        Ferries = 9,

        [EnumMember(Value = "CargoShip")]
        CargoShip = 10,

        [EnumMember(Value = "SeaTanker")]
        SeaTanker = 11,

    }
}
