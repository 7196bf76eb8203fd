/*
 * Sends fuel emission requests through one ApiClient: each method posts its request object as a
 * JSON body to its own path and returns the status code with a FuelCalculationResult. The request
 * types differ only in their unit enum, so a caller picks the method that matches the unit the
 * amount is given in.
 */
using System.Threading.Tasks;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Model;
using RestSharp;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Emission of burning an amount of fuel, given in an energy, mass or volume unit.
    /// </summary>
    public class FuelApi
    {
        private readonly ApiClient _apiClient;

        /// <summary>
        /// The configuration is kept by reference, so a token stored after this object is built is
        /// still sent with later calls.
        /// </summary>
        public FuelApi(Configuration configuration)
        {
            _apiClient = new ApiClient(configuration);
        }

        public Task<ApiResponse<FuelCalculationResult>> FuelEmissionByEnergyUnitPostAsyncWithHttpInfo(FuelEmissionByEnergyUnitRequest body) =>
            _apiClient.CallAsync<FuelCalculationResult>("FuelEmissionByEnergyUnitPost", Method.Post, "/Fuel/EmissionByEnergyUnit", body);

        public Task<ApiResponse<FuelCalculationResult>> FuelEmissionByMassUnitPostAsyncWithHttpInfo(FuelEmissionByMassUnitRequest body) =>
            _apiClient.CallAsync<FuelCalculationResult>("FuelEmissionByMassUnitPost", Method.Post, "/Fuel/EmissionByMassUnit", body);

        public Task<ApiResponse<FuelCalculationResult>> FuelEmissionByVolumeUnitPostAsyncWithHttpInfo(FuelEmissionByVolumeUnitRequest body) =>
            _apiClient.CallAsync<FuelCalculationResult>("FuelEmissionByVolumeUnitPost", Method.Post, "/Fuel/EmissionByVolumeUnit", body);
    }
}
