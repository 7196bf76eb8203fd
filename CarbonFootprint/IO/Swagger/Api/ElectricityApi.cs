/*
 * Wraps the service's three electricity operations. Two are GET requests that send their arguments
 * as query parameters and get back a bare number. The third POSTs an ElectricityMixEmissionRequest
 * body and gets an ElectricityMixCalculationResult. Every request goes through the one ApiClient
 * that the constructor builds from the Configuration. The plain forms keep only Data and drop the
 * rest of the ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CarbonFootprint.Client.API;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Model;
using CarbonFootprint.Data.Enums;
using RestSharp;

namespace IO.Swagger.Api
{
  /// <summary>
  /// Electricity operations of the service. Each operation's three other forms forward to its
  /// AsyncWithHttpInfo form, which sends the request.
  /// </summary>
  public class ElectricityApi : IElectricityApi
  {
    /// <summary>
    /// Built once per ElectricityApi, so every call of this instance uses the Configuration it was
    /// constructed with.
    /// </summary>
    private readonly ApiClient _apiClient;

    public ElectricityApi(Configuration configuration)
    {
      _apiClient = new ApiClient(configuration);
    }

    /// <summary>
    /// When no electricityAmount is given, the key still goes into the query dictionary, with a
    /// null value.
    /// </summary>
    public double? ElectricityEmissionByTypeGet(ElectricityProductionType electricityProductionType, double? electricityAmount = default) =>
      ElectricityEmissionByTypeGetWithHttpInfo(electricityProductionType, electricityAmount).Data;
    /// <summary>
    /// GetAwaiter().GetResult() blocks the caller until the response arrives and rethrows a failure
    /// unwrapped, not as an AggregateException as .Result would.
    /// </summary>
    public ApiResponse<double?> ElectricityEmissionByTypeGetWithHttpInfo(ElectricityProductionType electricityProductionType, double? electricityAmount = default) =>
      ElectricityEmissionByTypeGetAsyncWithHttpInfo(electricityProductionType, electricityAmount).GetAwaiter().GetResult();
    public async Task<double?> ElectricityEmissionByTypeGetAsync(ElectricityProductionType electricityProductionType, double? electricityAmount = default) =>
      (await ElectricityEmissionByTypeGetAsyncWithHttpInfo(electricityProductionType, electricityAmount)).Data;
    /// <summary>
    /// The dictionary keys become the query parameter names, so they must match the endpoint's
    /// names; the enum goes in as an object and ApiClient decides how to write it.
    /// </summary>
    public Task<ApiResponse<double?>> ElectricityEmissionByTypeGetAsyncWithHttpInfo(ElectricityProductionType electricityProductionType, double? electricityAmount = default) =>
      _apiClient.CallAsync<double?>("ElectricityEmissionByTypeGet", Method.Get, "/Electricity/EmissionByType",
        query: new Dictionary<string, object> { ["electricityProductionType"] = electricityProductionType, ["electricityAmount"] = electricityAmount });

    /// <summary>
    /// Every argument is optional; an omitted country or year is passed as null under its key, like
    /// the amount.
    /// </summary>
    public double? ElectricityMixEmissionByCountryAndYearGet(string country = default, int? year = default, double? electricityAmount = default) =>
      ElectricityMixEmissionByCountryAndYearGetWithHttpInfo(country, year, electricityAmount).Data;
    public ApiResponse<double?> ElectricityMixEmissionByCountryAndYearGetWithHttpInfo(string country = default, int? year = default, double? electricityAmount = default) =>
      ElectricityMixEmissionByCountryAndYearGetAsyncWithHttpInfo(country, year, electricityAmount).GetAwaiter().GetResult();
    public async Task<double?> ElectricityMixEmissionByCountryAndYearGetAsync(string country = default, int? year = default, double? electricityAmount = default) =>
      (await ElectricityMixEmissionByCountryAndYearGetAsyncWithHttpInfo(country, year, electricityAmount)).Data;
    public Task<ApiResponse<double?>> ElectricityMixEmissionByCountryAndYearGetAsyncWithHttpInfo(string country = default, int? year = default, double? electricityAmount = default) =>
      _apiClient.CallAsync<double?>("ElectricityMixEmissionByCountryAndYearGet", Method.Get, "/Electricity/MixEmissionByCountryAndYear",
        query: new Dictionary<string, object> { ["country"] = country, ["year"] = year, ["electricityAmount"] = electricityAmount });

    public ElectricityMixCalculationResult ElectricityMixEmissionPost(ElectricityMixEmissionRequest body = default) =>
      ElectricityMixEmissionPostWithHttpInfo(body).Data;
    public ApiResponse<ElectricityMixCalculationResult> ElectricityMixEmissionPostWithHttpInfo(ElectricityMixEmissionRequest body = default) =>
      ElectricityMixEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
    public async Task<ElectricityMixCalculationResult> ElectricityMixEmissionPostAsync(ElectricityMixEmissionRequest body = default) =>
      (await ElectricityMixEmissionPostAsyncWithHttpInfo(body)).Data;
    /// <summary>
    /// Unlike the two GET operations, the request is sent as a body argument and no query
    /// dictionary is built.
    /// </summary>
    public Task<ApiResponse<ElectricityMixCalculationResult>> ElectricityMixEmissionPostAsyncWithHttpInfo(ElectricityMixEmissionRequest body = default) =>
      _apiClient.CallAsync<ElectricityMixCalculationResult>("ElectricityMixEmissionPost", Method.Post, "/Electricity/MixEmission", body);
  }
}
