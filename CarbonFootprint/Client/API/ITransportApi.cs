using RestSharp;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Model;

namespace CarbonFootprint.Client.API
{
    public interface ITransportApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for bus transport
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportBusTransportEmissionPost(CarbonFootprint.Client.Model.BusTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for bus transport
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportBusTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.BusTransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for car transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportCarTransportEmissionPost(CarbonFootprint.Client.Model.CarTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for car transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportCarTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.CarTransportRequest body = null);
        /// <remarks>
        /// Estimates emission related to transportation of passengers or cargo by air.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportFlightDistancePost(CarbonFootprint.Client.Model.FlightRequest body = null);

        /// <remarks>
        /// Estimates emission related to transportation of passengers or cargo by air.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportFlightDistancePostWithHttpInfo(CarbonFootprint.Client.Model.FlightRequest body = null);
        /// <remarks>
        /// Calculates emission of goods on flights based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportFreightFlightEmissionPost(CarbonFootprint.Client.Model.FreightFlightEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of goods on flights based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportFreightFlightEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.FreightFlightEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on tonnes-kilometers for freight rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportFreightRailTransportEmissionPost(CarbonFootprint.Client.Model.FreightRailTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on tonnes-kilometers for freight rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportFreightRailTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.FreightRailTransportRequest body = null);
        /// <remarks>
        /// Calculates emission of goods on seaship transport based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportFreightSeashipEmissionPost(CarbonFootprint.Client.Model.FreightSeaTransportEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of goods on seaship transport based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportFreightSeashipEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.FreightSeaTransportEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on tonne-kilometers for heavy goods vehicles
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportHGVTransportEmissionPost(CarbonFootprint.Client.Model.HGVTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on tonne-kilometers for heavy goods vehicles
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportHGVTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.HGVTransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for motorbike transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportMotorbikeTransportEmissionPost(CarbonFootprint.Client.Model.MotorbikeTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for motorbike transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportMotorbikeTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.MotorbikeTransportRequest body = null);
        /// <remarks>
        /// Calculates emission of passangers on flights based on passenger-km calculations
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportPassengerFlightEmissionPost(CarbonFootprint.Client.Model.PassengerFlightEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of passangers on flights based on passenger-km calculations
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportPassengerFlightEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.PassengerFlightEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for rail transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportPassengerRailTransportEmissionPost(CarbonFootprint.Client.Model.PassengerRailTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for rail transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportPassengerRailTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.PassengerRailTransportRequest body = null);
        /// <remarks>
        /// Estimates distance between Rail to Rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportRailTransportDistancePost(CarbonFootprint.Client.Model.TransportRequest body = null);

        /// <remarks>
        /// Estimates distance between Rail to Rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportRailTransportDistancePostWithHttpInfo(CarbonFootprint.Client.Model.TransportRequest body = null);
        /// <remarks>
        /// Estimates distance between seaport and seaport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportSeaportDistancePost(CarbonFootprint.Client.Model.SeaTransportRequest body = null);

        /// <remarks>
        /// Estimates distance between seaport and seaport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportSeaportDistancePostWithHttpInfo(CarbonFootprint.Client.Model.SeaTransportRequest body = null);
        /// <remarks>
        /// Estimates distance between  street origin to street destination.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportStreetTransportDistancePost(CarbonFootprint.Client.Model.TransportRequest body = null);

        /// <remarks>
        /// Estimates distance between  street origin to street destination.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportStreetTransportDistancePostWithHttpInfo(CarbonFootprint.Client.Model.TransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers or tonne-kilometers for van transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>CalculationResult</returns>
        CarbonFootprint.Client.Model.CalculationResult TransportVanTransportEmissionPost(CarbonFootprint.Client.Model.VanTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers or tonne-kilometers for van transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of CalculationResult</returns>
        ApiResponse<CarbonFootprint.Client.Model.CalculationResult> TransportVanTransportEmissionPostWithHttpInfo(CarbonFootprint.Client.Model.VanTransportRequest body = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for bus transport
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportBusTransportEmissionPostAsync(CarbonFootprint.Client.Model.BusTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for bus transport
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportBusTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.BusTransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for car transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportCarTransportEmissionPostAsync(CarbonFootprint.Client.Model.CarTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for car transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportCarTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.CarTransportRequest body = null);
        /// <remarks>
        /// Estimates emission related to transportation of passengers or cargo by air.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportFlightDistancePostAsync(CarbonFootprint.Client.Model.FlightRequest body = null);

        /// <remarks>
        /// Estimates emission related to transportation of passengers or cargo by air.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportFlightDistancePostAsyncWithHttpInfo(CarbonFootprint.Client.Model.FlightRequest body = null);
        /// <remarks>
        /// Calculates emission of goods on flights based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportFreightFlightEmissionPostAsync(CarbonFootprint.Client.Model.FreightFlightEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of goods on flights based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportFreightFlightEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.FreightFlightEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on tonnes-kilometers for freight rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportFreightRailTransportEmissionPostAsync(CarbonFootprint.Client.Model.FreightRailTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on tonnes-kilometers for freight rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportFreightRailTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.FreightRailTransportRequest body = null);
        /// <remarks>
        /// Calculates emission of goods on seaship transport based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportFreightSeashipEmissionPostAsync(CarbonFootprint.Client.Model.FreightSeaTransportEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of goods on seaship transport based on tonne-kilometer
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportFreightSeashipEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.FreightSeaTransportEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on tonne-kilometers for heavy goods vehicles
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportHGVTransportEmissionPostAsync(CarbonFootprint.Client.Model.HGVTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on tonne-kilometers for heavy goods vehicles
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportHGVTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.HGVTransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for motorbike transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportMotorbikeTransportEmissionPostAsync(CarbonFootprint.Client.Model.MotorbikeTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for motorbike transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportMotorbikeTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.MotorbikeTransportRequest body = null);
        /// <remarks>
        /// Calculates emission of passangers on flights based on passenger-km calculations
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportPassengerFlightEmissionPostAsync(CarbonFootprint.Client.Model.PassengerFlightEmissionRequest body = null);

        /// <remarks>
        /// Calculates emission of passangers on flights based on passenger-km calculations
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportPassengerFlightEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.PassengerFlightEmissionRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers for rail transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportPassengerRailTransportEmissionPostAsync(CarbonFootprint.Client.Model.PassengerRailTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers for rail transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportPassengerRailTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.PassengerRailTransportRequest body = null);
        /// <remarks>
        /// Estimates distance between Rail to Rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportRailTransportDistancePostAsync(CarbonFootprint.Client.Model.TransportRequest body = null);

        /// <remarks>
        /// Estimates distance between Rail to Rail.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportRailTransportDistancePostAsyncWithHttpInfo(CarbonFootprint.Client.Model.TransportRequest body = null);
        /// <remarks>
        /// Estimates distance between seaport and seaport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportSeaportDistancePostAsync(CarbonFootprint.Client.Model.SeaTransportRequest body = null);

        /// <remarks>
        /// Estimates distance between seaport and seaport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportSeaportDistancePostAsyncWithHttpInfo(CarbonFootprint.Client.Model.SeaTransportRequest body = null);
        /// <remarks>
        /// Estimates distance between  street origin to street destination.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportStreetTransportDistancePostAsync(CarbonFootprint.Client.Model.TransportRequest body = null);

        /// <remarks>
        /// Estimates distance between  street origin to street destination.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportStreetTransportDistancePostAsyncWithHttpInfo(CarbonFootprint.Client.Model.TransportRequest body = null);
        /// <remarks>
        /// Calculates emission based on passenger-kilometers or tonne-kilometers for van transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of CalculationResult</returns>
        System.Threading.Tasks.Task<CarbonFootprint.Client.Model.CalculationResult> TransportVanTransportEmissionPostAsync(CarbonFootprint.Client.Model.VanTransportRequest body = null);

        /// <remarks>
        /// Calculates emission based on passenger-kilometers or tonne-kilometers for van transport.
        /// </remarks>
        /// <exception cref="CarbonFootprint.Client.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (CalculationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<CarbonFootprint.Client.Model.CalculationResult>> TransportVanTransportEmissionPostAsyncWithHttpInfo(CarbonFootprint.Client.Model.VanTransportRequest body = null);
        #endregion Asynchronous Operations
    }
}
