/*
 * Declares a single operation that rebuilds payment-method mapping data.
 */
namespace Interfaces.Modules
{
    public interface IPaymentMethodTypeManager
    {
        void RefreshMappingData();
    }
}
