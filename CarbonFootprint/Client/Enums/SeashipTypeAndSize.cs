using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum SeashipTypeAndSize
    {

        [EnumMember(Value = "Unknown")]
        Unknown = 0,

        [EnumMember(Value = "BulkCarrierAverage")]
        BulkCarrierAverage = 1,

        [EnumMember(Value = "BulkCarrier0")]
        BulkCarrier0 = 2,

        [EnumMember(Value = "BulkCarrier10000")]
        BulkCarrier10000 = 3,

        [EnumMember(Value = "BulkCarrier35000")]
        BulkCarrier35000 = 4,

        [EnumMember(Value = "BulkCarrier60000")]
        BulkCarrier60000 = 5,

        [EnumMember(Value = "BulkCarrier100000")]
        BulkCarrier100000 = 6,

        [EnumMember(Value = "BulkCarrier200000")]
        BulkCarrier200000 = 7,

        [EnumMember(Value = "GeneralCargoAverage")]
        GeneralCargoAverage = 8,

        [EnumMember(Value = "GeneralCargo0")]
        GeneralCargo0 = 9,

        [EnumMember(Value = "GeneralCargo5000")]
        GeneralCargo5000 = 10,

        [EnumMember(Value = "GeneralCargo10000")]
        GeneralCargo10000 = 11,

        [EnumMember(Value = "ContainerShipAverage")]
        ContainerShipAverage = 12,

        [EnumMember(Value = "ContainerShip0")]
        ContainerShip0 = 13,

        [EnumMember(Value = "SmallFeeder")]
        SmallFeeder = 14,

        [EnumMember(Value = "ContainerShip1000")]
        ContainerShip1000 = 15,

        [EnumMember(Value = "Feeder")]
        Feeder = 16,

        [EnumMember(Value = "ContainerShip2000")]
        ContainerShip2000 = 17,

        [EnumMember(Value = "Feedermax")]
        Feedermax = 18,

        [EnumMember(Value = "ContainerShip3000")]
        ContainerShip3000 = 19,

        [EnumMember(Value = "Panamax")]
        Panamax = 20,

        [EnumMember(Value = "ContainerShip5000")]
        ContainerShip5000 = 21,

        [EnumMember(Value = "PostPanamax")]
        PostPanamax = 22,

        [EnumMember(Value = "ContainerShip8000")]
        ContainerShip8000 = 23,

        [EnumMember(Value = "Neopanamax")]
        Neopanamax = 24,

        [EnumMember(Value = "UltraLargeContainerVessel")]
        UltraLargeContainerVessel = 25,

        [EnumMember(Value = "VehicleTransportAverage")]
        VehicleTransportAverage = 26,

        [EnumMember(Value = "VehicleTransport0")]
        VehicleTransport0 = 27,

        [EnumMember(Value = "VehicleTransport4000")]
        VehicleTransport4000 = 28,

        [EnumMember(Value = "RoRoFerryAverage")]
        RoRoFerryAverage = 29,

        [EnumMember(Value = "RoPaxFerryAverage")]
        RoPaxFerryAverage = 30,

        [EnumMember(Value = "RefrigeratedCargoAverage")]
        RefrigeratedCargoAverage = 31,

        [EnumMember(Value = "CrudeTankerAverage")]
        CrudeTankerAverage = 32,

        [EnumMember(Value = "CrudeTanker0")]
        CrudeTanker0 = 33,

        [EnumMember(Value = "CrudeTanker10000")]
        CrudeTanker10000 = 34,

        [EnumMember(Value = "CrudeTanker60000")]
        CrudeTanker60000 = 35,

        [EnumMember(Value = "CrudeTanker80000")]
        CrudeTanker80000 = 36,

        [EnumMember(Value = "CrudeTanker120000")]
        CrudeTanker120000 = 37,

        [EnumMember(Value = "CrudeTanker200000")]
        CrudeTanker200000 = 38,

        [EnumMember(Value = "ProductsTankerAverage")]
        ProductsTankerAverage = 39,

        [EnumMember(Value = "ProductsTanker0")]
        ProductsTanker0 = 40,

        [EnumMember(Value = "ProductsTanker5000")]
        ProductsTanker5000 = 41,

        [EnumMember(Value = "ProductsTanker10000")]
        ProductsTanker10000 = 42,

        [EnumMember(Value = "ProductsTanker20000")]
        ProductsTanker20000 = 43,

        [EnumMember(Value = "ProductsTanker60000")]
        ProductsTanker60000 = 44,

        [EnumMember(Value = "ChemicalTankerAverage")]
        ChemicalTankerAverage = 45,

        [EnumMember(Value = "ChemicalTanker0")]
        ChemicalTanker0 = 46,

        [EnumMember(Value = "ChemicalTanker5000")]
        ChemicalTanker5000 = 47,

        [EnumMember(Value = "ChemicalTanker10000")]
        ChemicalTanker10000 = 48,

        [EnumMember(Value = "ChemicalTanker20000")]
        ChemicalTanker20000 = 49,

        [EnumMember(Value = "LNGTankerAverage")]
        LNGTankerAverage = 50,

        [EnumMember(Value = "LNGTanker0")]
        LNGTanker0 = 51,

        [EnumMember(Value = "LNGTanker200000")]
        LNGTanker200000 = 52,

        [EnumMember(Value = "LPGTankerAverage")]
        LPGTankerAverage = 53,

        [EnumMember(Value = "LPGTanker0")]
        LPGTanker0 = 54,

        [EnumMember(Value = "LPGTanker50000")]
        LPGTanker50000 = 55,

    }
}
