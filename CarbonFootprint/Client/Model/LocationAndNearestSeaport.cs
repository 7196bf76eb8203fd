/*
 * Answer of the nearest-seaport calls; the port is in NearestSeaport.
 */
namespace CarbonFootprint.Client.Model
{
    public class LocationAndNearestSeaport
    {
        public SeaportInfo NearestSeaport { get; set; }
    }
}
