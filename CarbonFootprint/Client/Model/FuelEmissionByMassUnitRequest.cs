/*
 * Fuel amount with a mass unit, posted as JSON to the mass-unit path.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    public class FuelEmissionByMassUnitRequest
    {
        public FuelType FuelType { get; set; }
        public MassUnit Unit { get; set; }
        public double FuelAmount { get; set; }
    }
}
