/*
 * Carries a fetched list of PaymentMethodType entries and a nullable PosPayMethodId;
 * PaymentMethodType declares no members.
 */
using System.Collections.Generic;

namespace Garvifen.BusinessObjects.KioskApi.Contracts.Responses.Update
{
    public class GetPaymentMethodsResponse
    {
        public List<PaymentMethodType> PaymentMethodTypes { get; set; }

        public int? PosPayMethodId { get; set; }
    }

    public class PaymentMethodType
    {
    }
}
