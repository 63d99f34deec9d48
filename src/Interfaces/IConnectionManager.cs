/*
 * Exposes the updates service through IConnectionManager. GetPaymentMethods wraps its answer in a
 * ServiceResult, which holds an Error flag, the data, and an ErrorInfo with status code, raw
 * response and message.
 */
using Garvifen.BusinessObjects.KioskApi.Contracts.Responses.Update;

namespace Interfaces.ClientService
{
    public interface IConnectionManager
    {
        IUpdatesService UpdatesService { get; }
    }

    public interface IUpdatesService
    {
        ServiceResult<GetPaymentMethodsResponse> GetPaymentMethods(string posSerial);
    }

    public class ServiceResult<T>
    {
        /// <summary>
        /// Set separately from ErrorInfo; the tests set it to true only when they supply an
        /// ErrorInfo.
        /// </summary>
        public bool Error { get; set; }

        public ErrorInfo ErrorInfo { get; set; }

        public T Data { get; set; }
    }

    public class ErrorInfo
    {
        public int StatusCode { get; set; }

        public string RawResponse { get; set; }

        public string Message { get; set; }
    }
}
