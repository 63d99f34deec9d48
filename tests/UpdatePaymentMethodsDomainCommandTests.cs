/*
 * Runs UpdatePaymentMethodsDomainCommand against NSubstitute fakes registered in the static
 * DependencyManager. Each run stubs the updates service for serial "P", registers the fakes and
 * executes the command. The assertions then check the result and the database and mapping calls
 * the fakes received.
 */
using System.Collections.Generic;

using NSubstitute;
using Xunit;

using Garvifen.BusinessObjects.KioskApi.Contracts.Responses.Update;
using Garvifen.Dispatcher.Domain.Features;
using Garvifen.Dispatcher.Infrastructure.Features;

using Interfaces.ClientService;
using Interfaces.DB;
using Interfaces.Modules;

using Utilities;

namespace Tests
{
    public class UpdatePaymentMethodsDomainCommandTests
    {
        private readonly IConnectionManager _client = Substitute.For<IConnectionManager>();
        private readonly IDBPaymentMethodManager _dbManager = Substitute.For<IDBPaymentMethodManager>();
        private readonly IPaymentMethodTypeManager _mapping = Substitute.For<IPaymentMethodTypeManager>();

        /// <summary>
        /// T is inferred from the field types, so a second Run in the same test replaces the same
        /// three registry entries.
        /// </summary>
        private DomainCommandResult<int> Run(List<PaymentMethodType> methods, int? posPayMethodId, ErrorInfo error = null)
        {
            var data = new GetPaymentMethodsResponse { PaymentMethodTypes = methods, PosPayMethodId = posPayMethodId };
            // NSubstitute creates the UpdatesService fake on its own; Error is true only when an
            // ErrorInfo is passed, and Data is filled either way.
            _client.UpdatesService.GetPaymentMethods("P").Returns(new ServiceResult<GetPaymentMethodsResponse> { Error = error != null, ErrorInfo = error, Data = data });
            DependencyManager.Register(_client);
            DependencyManager.Register(_dbManager);
            DependencyManager.Register(_mapping);
            return new UpdatePaymentMethodsDomainCommand().Execute("P");
        }

        [Fact]
        public void StoresMethodsAndTerminalId()
        {
            var methods = new List<PaymentMethodType> { new PaymentMethodType() };
            _dbManager.UpdatePaymentMethodTypes(methods).Returns(1);

            var result = Run(methods, 7);

            Assert.True(result.Success);
            Assert.Equal(1, result.Data);
            _dbManager.Received().UpdatePosPaymentMethodId(7);
            _mapping.Received(1).RefreshMappingData();
        }

        [Fact]
        public void EmptyAnswerAndServiceError()
        {
            // Both runs share one set of fakes, so the call checks below count the empty-list run
            // and the failed run together.
            Assert.True(Run(new List<PaymentMethodType>(), null).Success);

            var failed = Run(null, null, new ErrorInfo { Message = "down" });

            Assert.False(failed.Success);
            Assert.Equal("down", failed.Message);
            Assert.Empty(_dbManager.ReceivedCalls());
            // Exactly one refresh across both runs combined.
            _mapping.Received(1).RefreshMappingData();
        }
    }
}
