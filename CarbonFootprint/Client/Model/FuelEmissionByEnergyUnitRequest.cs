/*
 * Fuel amount with an energy unit, posted as JSON to the energy-unit path.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    public class FuelEmissionByEnergyUnitRequest
    {
        public FuelType FuelType { get; set; }
        public EnergyUnit Unit { get; set; }
        public double FuelAmount { get; set; }
    }
}
