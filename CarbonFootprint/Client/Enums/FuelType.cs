using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace CarbonFootprint.Client.Enums
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum FuelType
    {
        [EnumMember(Value = "Unknown")]
        Unknown = 0,
        [EnumMember(Value = "Butane")]
        Butane = 1,
        [EnumMember(Value = "CNG")]
        CNG = 2,
        [EnumMember(Value = "LNG")]
        LNG = 3,
        [EnumMember(Value = "LPG")]
        LPG = 4,
        [EnumMember(Value = "NaturalGas")]
        NaturalGas = 5,
        [EnumMember(Value = "OtherPetroleumGas")]
        OtherPetroleumGas = 6,
        [EnumMember(Value = "Propane")]
        Propane = 7,
        [EnumMember(Value = "BlendNaturalGas")]
        BlendNaturalGas = 8,
        [EnumMember(Value = "AviationSpirit")]
        AviationSpirit = 9,
        [EnumMember(Value = "AviationTurbineFuel")]
        AviationTurbineFuel = 10,
        [EnumMember(Value = "BurningOil")]
        BurningOil = 11,
        [EnumMember(Value = "Diesel")]
        Diesel = 12,
        [EnumMember(Value = "FuelOil")]
        FuelOil = 13,
        [EnumMember(Value = "GasOil")]
        GasOil = 14,
        [EnumMember(Value = "Lubricants")]
        Lubricants = 15,
        [EnumMember(Value = "MarineFuelOil")]
        MarineFuelOil = 16,
        [EnumMember(Value = "MarineGasOil")]
        MarineGasOil = 17,
        [EnumMember(Value = "Naphtha")]
        Naphtha = 18,
        [EnumMember(Value = "Petrol")]
        Petrol = 19,
        [EnumMember(Value = "ProcessedDistillateFuelOil")]
        ProcessedDistillateFuelOil = 20,
        [EnumMember(Value = "ProcessedResidualFuelOil")]
        ProcessedResidualFuelOil = 21,
        [EnumMember(Value = "RefineryMiscellaneous")]
        RefineryMiscellaneous = 22,
        [EnumMember(Value = "WasteOil")]
        WasteOil = 23,
        [EnumMember(Value = "BlendDiesel")]
        BlendDiesel = 24,
        [EnumMember(Value = "BlendPetrol")]
        BlendPetrol = 25,
        [EnumMember(Value = "IndustrialCoal")]
        IndustrialCoal = 26,
        [EnumMember(Value = "ElectricityGenerationCoal")]
        ElectricityGenerationCoal = 27,
        [EnumMember(Value = "CokingCoal")]
        CokingCoal = 28,
        [EnumMember(Value = "PetroleumCoke")]
        PetroleumCoke = 29,
        [EnumMember(Value = "Bioethanol")]
        Bioethanol = 30,
        [EnumMember(Value = "BioDiesel")]
        BioDiesel = 31,
        [EnumMember(Value = "BioDieselHVO")]
        BioDieselHVO = 32,
        [EnumMember(Value = "BioPetrol")]
        BioPetrol = 33,
        [EnumMember(Value = "BioMethanol")]
        BioMethanol = 34,
        [EnumMember(Value = "BioGas")]
        BioGas = 35,
        [EnumMember(Value = "LandfillGas")]
        LandfillGas = 36,
        [EnumMember(Value = "CompressedBioMethane")]
        CompressedBioMethane = 37,
        [EnumMember(Value = "LiquefiedBioMethane")]
        LiquefiedBioMethane = 38,
        [EnumMember(Value = "BioPropane")]
        BioPropane = 39,
        [EnumMember(Value = "WoodLogs")]
        WoodLogs = 40,
        [EnumMember(Value = "WoodChips")]
        WoodChips = 41,
        [EnumMember(Value = "WoodPellets")]
        WoodPellets = 42,
        [EnumMember(Value = "GrassAndStraw")]
        GrassAndStraw = 43,
    }
}
