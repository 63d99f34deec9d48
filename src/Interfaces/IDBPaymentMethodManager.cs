/*
 * Database writes for payment data: storing method types returns an int, and the POS method id is
 * stored by a separate call.
 */
using System.Collections.Generic;

using Garvifen.BusinessObjects.KioskApi.Contracts.Responses.Update;

namespace Interfaces.DB
{
    public interface IDBPaymentMethodManager
    {
        int UpdatePaymentMethodTypes(List<PaymentMethodType> paymentMethodTypes);

        void UpdatePosPaymentMethodId(int posPaymentMethodId);
    }
}
