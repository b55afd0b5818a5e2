using Clients.SailPlay.ResponceContent;
using Resto.Front.Api.Data.Orders;

namespace Plugin.App.Interfaces;

public interface ILoyaltySailPlayService
{
    CalcData GetCalc(IOrder order);

    /// <summary>Баллы, списываемые в заказ до его закрытия.</summary>
    int GetProvisionalPoints(IOrder order);
}
