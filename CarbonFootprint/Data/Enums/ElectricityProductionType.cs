/*
 * Lists the production sources ElectricityEmissionByTypeGet accepts when computing an emission.
 */
namespace CarbonFootprint.Data.Enums
{
    public enum ElectricityProductionType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Coal = 1,
        FossilGas = 2,
        OtherFossil = 3,
        Wind = 4,
        Solar = 5,
        Biomass = 6,
        Hydro = 7,
        OtherRenewables = 8,
        Nuclear = 9,
    }
}
