/*
 * Contract for finding one front product by a string identifier.
 */
using Resto.Front.Api.Data.Assortment;

namespace Plugin.App.Interfaces;

public interface IAssortmentService
{
    IProduct GetProductByIdentifier(string identifier);
}
