/*
 * Exposes each transport calculation of the service in four forms, which differ in whether they
 * block the caller and whether they keep the HTTP status. The AsyncWithHttpInfo form hands an
 * operation name, POST, a path and the request body to the shared ApiClient. The Async form awaits
 * that and keeps only Data, the WithHttpInfo form blocks on it, and the plain form blocks and
 * keeps only Data. Every operation returns a CalculationResult, whether its path names a distance
 * or an emission. Because the configuration is held by reference, a token stored after signing in
 * with UsersApi reaches these requests.
 */
using System.Threading.Tasks;
using CarbonFootprint.Client.Client;
using CarbonFootprint.Client.Model;
using RestSharp;

namespace CarbonFootprint.Client.API
{
    /// <summary>
    /// Transport operations of the service. Each operation's three other forms forward to its
    /// AsyncWithHttpInfo form, which sends the request.
    /// </summary>
    public class TransportApi : ITransportApi
    {
        /// <summary>
        /// Holds the configuration by reference, and a new RestClient is built on every call, so
        /// changing BasePath or AccessToken later affects the next request without rebuilding this
        /// object.
        /// </summary>
        private readonly ApiClient _apiClient;

        /// <summary>
        /// Several API classes built with the same Configuration object share its address and
        /// token.
        /// </summary>
        public TransportApi(Configuration configuration)
        {
            _apiClient = new ApiClient(configuration);
        }

        /// <summary>
        /// Keeps only Data, so the status code is lost and an empty response body yields null; a
        /// failed call still throws ApiException.
        /// </summary>
        public CalculationResult TransportBusTransportEmissionPost(BusTransportRequest body = null) => TransportBusTransportEmissionPostWithHttpInfo(body).Data;
        /// <summary>
        /// Blocks the calling thread until the request finishes; GetAwaiter().GetResult() rethrows
        /// the ApiException itself rather than wrapping it in an AggregateException.
        /// </summary>
        public ApiResponse<CalculationResult> TransportBusTransportEmissionPostWithHttpInfo(BusTransportRequest body = null) => TransportBusTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        /// <summary>
        /// Awaits the call and drops the status code; Data is null if the service answered with an
        /// empty body.
        /// </summary>
        public async Task<CalculationResult> TransportBusTransportEmissionPostAsync(BusTransportRequest body = null) => (await TransportBusTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        /// <summary>
        /// With the default null body, ApiClient sends the POST without any content, so the service
        /// gets no request object to work with.
        /// </summary>
        public Task<ApiResponse<CalculationResult>> TransportBusTransportEmissionPostAsyncWithHttpInfo(BusTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportBusTransportEmissionPost", Method.Post, "/Transport/BusTransportEmission", body);

        /// <summary>
        /// CarTransportRequest adds CarType to what TransportRequest carries, and CarType travels
        /// in the JSON body with the other fields.
        /// </summary>
        public CalculationResult TransportCarTransportEmissionPost(CarTransportRequest body = null) => TransportCarTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportCarTransportEmissionPostWithHttpInfo(CarTransportRequest body = null) => TransportCarTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportCarTransportEmissionPostAsync(CarTransportRequest body = null) => (await TransportCarTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportCarTransportEmissionPostAsyncWithHttpInfo(CarTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportCarTransportEmissionPost", Method.Post, "/Transport/CarTransportEmission", body);

        /// <summary>
        /// Sends only the two airport names or codes; the freight and passenger flight calls reuse
        /// these airport fields and add their own inputs.
        /// </summary>
        public CalculationResult TransportFlightDistancePost(FlightRequest body = null) => TransportFlightDistancePostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportFlightDistancePostWithHttpInfo(FlightRequest body = null) => TransportFlightDistancePostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportFlightDistancePostAsync(FlightRequest body = null) => (await TransportFlightDistancePostAsyncWithHttpInfo(body)).Data;
        /// <summary>
        /// The operation name passed here appears only in the ApiException message, for example
        /// Error calling TransportFlightDistancePost followed by the status.
        /// </summary>
        public Task<ApiResponse<CalculationResult>> TransportFlightDistancePostAsyncWithHttpInfo(FlightRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportFlightDistancePost", Method.Post, "/Transport/FlightDistance", body);

        /// <summary>
        /// The weight in tonnes and the RadiativeForcing flag travel in the body together with the
        /// airport names or codes.
        /// </summary>
        public CalculationResult TransportFreightFlightEmissionPost(FreightFlightEmissionRequest body = null) => TransportFreightFlightEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportFreightFlightEmissionPostWithHttpInfo(FreightFlightEmissionRequest body = null) => TransportFreightFlightEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportFreightFlightEmissionPostAsync(FreightFlightEmissionRequest body = null) => (await TransportFreightFlightEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportFreightFlightEmissionPostAsyncWithHttpInfo(FreightFlightEmissionRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportFreightFlightEmissionPost", Method.Post, "/Transport/FreightFlightEmission", body);

        /// <summary>
        /// Origin and Destination are full Location objects here, not names, so they can come from
        /// an earlier LocationApi look-up that returned a Location.
        /// </summary>
        public CalculationResult TransportFreightRailTransportEmissionPost(FreightRailTransportRequest body = null) => TransportFreightRailTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportFreightRailTransportEmissionPostWithHttpInfo(FreightRailTransportRequest body = null) => TransportFreightRailTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportFreightRailTransportEmissionPostAsync(FreightRailTransportRequest body = null) => (await TransportFreightRailTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportFreightRailTransportEmissionPostAsyncWithHttpInfo(FreightRailTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportFreightRailTransportEmissionPost", Method.Post, "/Transport/FreightRailTransportEmission", body);

        /// <summary>
        /// Seaports are given as code strings rather than Location objects, unlike the rail and HGV
        /// freight requests.
        /// </summary>
        public CalculationResult TransportFreightSeashipEmissionPost(FreightSeaTransportEmissionRequest body = null) => TransportFreightSeashipEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportFreightSeashipEmissionPostWithHttpInfo(FreightSeaTransportEmissionRequest body = null) => TransportFreightSeashipEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportFreightSeashipEmissionPostAsync(FreightSeaTransportEmissionRequest body = null) => (await TransportFreightSeashipEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportFreightSeashipEmissionPostAsyncWithHttpInfo(FreightSeaTransportEmissionRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportFreightSeashipEmissionPost", Method.Post, "/Transport/FreightSeashipEmission", body);

        /// <summary>
        /// Sends Location endpoints together with the HGV type, the refrigeration flag and the
        /// weight in tonnes.
        /// </summary>
        public CalculationResult TransportHGVTransportEmissionPost(HGVTransportRequest body = null) => TransportHGVTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportHGVTransportEmissionPostWithHttpInfo(HGVTransportRequest body = null) => TransportHGVTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportHGVTransportEmissionPostAsync(HGVTransportRequest body = null) => (await TransportHGVTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportHGVTransportEmissionPostAsyncWithHttpInfo(HGVTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportHGVTransportEmissionPost", Method.Post, "/Transport/HGVTransportEmission", body);

        /// <summary>
        /// MotorbikeTransportRequest adds no fields to TransportRequest, so it has the same body
        /// shape as the bus request and only the path tells the two apart.
        /// </summary>
        public CalculationResult TransportMotorbikeTransportEmissionPost(MotorbikeTransportRequest body = null) => TransportMotorbikeTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportMotorbikeTransportEmissionPostWithHttpInfo(MotorbikeTransportRequest body = null) => TransportMotorbikeTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportMotorbikeTransportEmissionPostAsync(MotorbikeTransportRequest body = null) => (await TransportMotorbikeTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportMotorbikeTransportEmissionPostAsyncWithHttpInfo(MotorbikeTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportMotorbikeTransportEmissionPost", Method.Post, "/Transport/MotorbikeTransportEmission", body);

        /// <summary>
        /// PassengerFlightEmissionRequest has only FlightRequest's two airport fields, so its body
        /// matches the flight distance call and only the path tells them apart.
        /// </summary>
        public CalculationResult TransportPassengerFlightEmissionPost(PassengerFlightEmissionRequest body = null) => TransportPassengerFlightEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportPassengerFlightEmissionPostWithHttpInfo(PassengerFlightEmissionRequest body = null) => TransportPassengerFlightEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportPassengerFlightEmissionPostAsync(PassengerFlightEmissionRequest body = null) => (await TransportPassengerFlightEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportPassengerFlightEmissionPostAsyncWithHttpInfo(PassengerFlightEmissionRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportPassengerFlightEmissionPost", Method.Post, "/Transport/PassengerFlightEmission", body);

        /// <summary>
        /// PassengerRailTransportRequest adds nothing to TransportRequest, so this call and the
        /// rail distance call send the same body shape to different paths.
        /// </summary>
        public CalculationResult TransportPassengerRailTransportEmissionPost(PassengerRailTransportRequest body = null) => TransportPassengerRailTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportPassengerRailTransportEmissionPostWithHttpInfo(PassengerRailTransportRequest body = null) => TransportPassengerRailTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportPassengerRailTransportEmissionPostAsync(PassengerRailTransportRequest body = null) => (await TransportPassengerRailTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportPassengerRailTransportEmissionPostAsyncWithHttpInfo(PassengerRailTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportPassengerRailTransportEmissionPost", Method.Post, "/Transport/PassengerRailTransportEmission", body);

        /// <summary>
        /// Takes a plain TransportRequest, the same type as the street-distance call, so one
        /// request object can be posted to both paths.
        /// </summary>
        public CalculationResult TransportRailTransportDistancePost(TransportRequest body = null) => TransportRailTransportDistancePostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportRailTransportDistancePostWithHttpInfo(TransportRequest body = null) => TransportRailTransportDistancePostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportRailTransportDistancePostAsync(TransportRequest body = null) => (await TransportRailTransportDistancePostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportRailTransportDistancePostAsyncWithHttpInfo(TransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportRailTransportDistancePost", Method.Post, "/Transport/RailTransportDistance", body);

        /// <summary>
        /// Uses SeaTransportRequest, not the freight sea emission request, which names its ports by
        /// code.
        /// </summary>
        public CalculationResult TransportSeaportDistancePost(SeaTransportRequest body = null) => TransportSeaportDistancePostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportSeaportDistancePostWithHttpInfo(SeaTransportRequest body = null) => TransportSeaportDistancePostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportSeaportDistancePostAsync(SeaTransportRequest body = null) => (await TransportSeaportDistancePostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportSeaportDistancePostAsyncWithHttpInfo(SeaTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportSeaportDistancePost", Method.Post, "/Transport/SeaportDistance", body);

        /// <summary>
        /// Shares its request type with the rail-distance call; the path decides which distance the
        /// service computes.
        /// </summary>
        public CalculationResult TransportStreetTransportDistancePost(TransportRequest body = null) => TransportStreetTransportDistancePostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportStreetTransportDistancePostWithHttpInfo(TransportRequest body = null) => TransportStreetTransportDistancePostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportStreetTransportDistancePostAsync(TransportRequest body = null) => (await TransportStreetTransportDistancePostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportStreetTransportDistancePostAsyncWithHttpInfo(TransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportStreetTransportDistancePost", Method.Post, "/Transport/StreetTransportDistance", body);

        /// <summary>
        /// VanTransportRequest is posted as JSON like the other road requests, and failures surface
        /// as ApiException with the HTTP status in ErrorCode.
        /// </summary>
        public CalculationResult TransportVanTransportEmissionPost(VanTransportRequest body = null) => TransportVanTransportEmissionPostWithHttpInfo(body).Data;
        public ApiResponse<CalculationResult> TransportVanTransportEmissionPostWithHttpInfo(VanTransportRequest body = null) => TransportVanTransportEmissionPostAsyncWithHttpInfo(body).GetAwaiter().GetResult();
        public async Task<CalculationResult> TransportVanTransportEmissionPostAsync(VanTransportRequest body = null) => (await TransportVanTransportEmissionPostAsyncWithHttpInfo(body)).Data;
        public Task<ApiResponse<CalculationResult>> TransportVanTransportEmissionPostAsyncWithHttpInfo(VanTransportRequest body = null) =>
            _apiClient.CallAsync<CalculationResult>("TransportVanTransportEmissionPost", Method.Post, "/Transport/VanTransportEmission", body);
    }
}
