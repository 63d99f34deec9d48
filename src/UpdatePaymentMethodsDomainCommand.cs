/*
 * Fetches payment method data for a POS serial from the remote updates service, writes it to the
 * local database, then refreshes the payment method type mapping. Execute runs these steps in
 * order, and failures come back as an unsuccessful result with a count of 0 rather than being
 * thrown.
 */
using System;

using log4net;

using Garvifen.BusinessObjects.KioskApi.Contracts.Responses.Update;
using Garvifen.Dispatcher.Domain.Features;

using Interfaces.ClientService;
using Interfaces.DB;
using Interfaces.Modules;

using Utilities;
using Utilities.ExtensionHelpers;

namespace Garvifen.Dispatcher.Infrastructure.Features
{
    public class UpdatePaymentMethodsDomainCommand : IUpdatePaymentMethodsDomainCommand
    {
        private static readonly ILog Logger = LogManager.GetLogger("UpdatePaymentMethodsDomainCommand");

        private readonly IDBPaymentMethodManager _dbManager;
        private readonly IConnectionManager _client;
        private readonly IPaymentMethodTypeManager _paymentMethodTypeManager;

        /// <summary>
        /// Dependencies are resolved from DependencyManager here, so they must be registered before
        /// an instance is created.
        /// </summary>
        public UpdatePaymentMethodsDomainCommand()
        {
            _client = DependencyManager.Resolve<IConnectionManager>();
            _dbManager = DependencyManager.Resolve<IDBPaymentMethodManager>();
            _paymentMethodTypeManager = DependencyManager.Resolve<IPaymentMethodTypeManager>();
        }

        public DomainCommandResult<int> Execute(string newPosSerial)
        {
            try
            {
                Logger.Info("GetPaymentMethods... Pos Serial = " + newPosSerial);

                var result = _client.UpdatesService.GetPaymentMethods(newPosSerial);
                if (result.Error)
                {
                    Logger.Error($"{result.ErrorInfo.StatusCode} {result.ErrorInfo.RawResponse}");
                    // On a service error, nothing is written and the mapping is not refreshed.
                    return new DomainCommandResult<int>(false, 0, result.ErrorInfo.Message);
                }

                Logger.Info($"GetPaymentMethods completed. Получено {result.Data.PaymentMethodTypes.Count} методов, " +
                    $"PosPaymentMethodId = {result.Data.PosPayMethodId}");

                var paymentMethodTypesCount = 0;

                // An empty type list skips the database call, so the reported count stays 0.
                if (!result.Data.PaymentMethodTypes.IsEmpty())
                {
                    paymentMethodTypesCount = _dbManager.UpdatePaymentMethodTypes(result.Data.PaymentMethodTypes);
                }

                // The POS payment method id is stored only when the service supplies one.
                if (result.Data.PosPayMethodId.HasValue)
                {
                    _dbManager.UpdatePosPaymentMethodId(result.Data.PosPayMethodId.Value);
                }

                // The refresh runs even when neither update above was made.
                _paymentMethodTypeManager.RefreshMappingData();

                // The value is the count returned by UpdatePaymentMethodTypes, or 0 when no types
                // arrived.
                return new DomainCommandResult<int>(true, paymentMethodTypesCount, null);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
                return new DomainCommandResult<int>(false, 0, e.Message);
            }
        }
    }
}
