/*
 * Contract that SailPlayPlugin calls on every order change notification, passing the changed
 * order.
 */
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Interfaces;

public interface IGuestScreenContextService
{
    void SetLoyaltyContext(IOrder order, IOperationService operationService);
}
