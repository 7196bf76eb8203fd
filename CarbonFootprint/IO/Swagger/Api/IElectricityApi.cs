using CarbonFootprint.Client.Model;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client;
using CarbonFootprint.Data.Enums;

namespace IO.Swagger.Api
{
  /// <summary>
  /// Represents a collection of functions to interact with the API endpoints
  /// </summary>
  public interface IElectricityApi : IApiAccessor
  {
    #region Synchronous Operations
    /// <remarks>
    /// Provide electricitiy produciton type and the electricitiy amount to get the emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>double?</returns>
    double? ElectricityEmissionByTypeGet(ElectricityProductionType electricityProductionType, double? electricityAmount = default);

    /// <remarks>
    /// Provide electricitiy produciton type and the electricitiy amount to get the emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>ApiResponse of double?</returns>
    ApiResponse<double?> ElectricityEmissionByTypeGetWithHttpInfo(ElectricityProductionType electricityProductionType, double? electricityAmount = default);

    /// <remarks>
    /// Provide year, country code and electricity amount to calculate the eletricity mix emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="country">The country code (optional)</param>
    /// <param name="year">The year for which to get the country mix emission, default = current year (optional)</param>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>double?</returns>
    double? ElectricityMixEmissionByCountryAndYearGet(string country = default, int? year = default, double? electricityAmount = default);

    /// <remarks>
    /// Provide year, country code and electricity amount to calculate the eletricity mix emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="country">The country code (optional)</param>
    /// <param name="year">The year for which to get the country mix emission, default = current year (optional)</param>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>ApiResponse of double?</returns>
    ApiResponse<double?> ElectricityMixEmissionByCountryAndYearGetWithHttpInfo(string country = default, int? year = default, double? electricityAmount = default);

    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="body">JSON payload containing ElectricityEmissionRequest (optional)</param>
    /// <returns>ElectricityMixCalculationResult</returns>
    ElectricityMixCalculationResult ElectricityMixEmissionPost(ElectricityMixEmissionRequest body = default);

    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="body">JSON payload containing ElectricityEmissionRequest (optional)</param>
    /// <returns>ApiResponse of ElectricityMixCalculationResult</returns>
    ApiResponse<ElectricityMixCalculationResult> ElectricityMixEmissionPostWithHttpInfo(ElectricityMixEmissionRequest body = default);
    #endregion Synchronous Operations
    #region Asynchronous Operations
    /// <remarks>
    /// Provide electricitiy produciton type and the electricitiy amount to get the emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>Task of double?</returns>
    System.Threading.Tasks.Task<double?> ElectricityEmissionByTypeGetAsync(ElectricityProductionType electricityProductionType, double? electricityAmount = default);

    /// <remarks>
    /// Provide electricitiy produciton type and the electricitiy amount to get the emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>Task of ApiResponse (double?)</returns>
    System.Threading.Tasks.Task<ApiResponse<double?>> ElectricityEmissionByTypeGetAsyncWithHttpInfo(ElectricityProductionType electricityProductionType, double? electricityAmount = default);

    /// <remarks>
    /// Provide year, country code and electricity amount to calculate the eletricity mix emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="country">The country code (optional)</param>
    /// <param name="year">The year for which to get the country mix emission, default = current year (optional)</param>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>Task of double?</returns>
    System.Threading.Tasks.Task<double?> ElectricityMixEmissionByCountryAndYearGetAsync(string country = default, int? year = default, double? electricityAmount = default);

    /// <remarks>
    /// Provide year, country code and electricity amount to calculate the eletricity mix emission
    /// </remarks>
    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="country">The country code (optional)</param>
    /// <param name="year">The year for which to get the country mix emission, default = current year (optional)</param>
    /// <param name="electricityAmount">The electricity amount in kWh (optional)</param>
    /// <returns>Task of ApiResponse (double?)</returns>
    System.Threading.Tasks.Task<ApiResponse<double?>> ElectricityMixEmissionByCountryAndYearGetAsyncWithHttpInfo(string country = default, int? year = default, double? electricityAmount = default);

    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="body">JSON payload containing ElectricityEmissionRequest (optional)</param>
    /// <returns>Task of ElectricityMixCalculationResult</returns>
    System.Threading.Tasks.Task<ElectricityMixCalculationResult> ElectricityMixEmissionPostAsync(ElectricityMixEmissionRequest body = default);

    /// <exception cref="CarbonFootprint.Client.API.ApiException">Thrown when fails to make API call</exception>
    /// <param name="body">JSON payload containing ElectricityEmissionRequest (optional)</param>
    /// <returns>Task of ApiResponse (ElectricityMixCalculationResult)</returns>
    System.Threading.Tasks.Task<ApiResponse<ElectricityMixCalculationResult>> ElectricityMixEmissionPostAsyncWithHttpInfo(ElectricityMixEmissionRequest body = default);
    #endregion Asynchronous Operations
  }
}
