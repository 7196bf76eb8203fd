/*
 * Fuel amount with a volume unit, posted as JSON to the volume-unit path.
 */
using CarbonFootprint.Client.Enums;

namespace CarbonFootprint.Client.Model
{
    public class FuelEmissionByVolumeUnitRequest
    {
        public FuelType FuelType { get; set; }
        public VolumeUnit Unit { get; set; }
        public double FuelAmount { get; set; }
    }
}
