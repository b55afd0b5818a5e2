/*
 * Looks up a product among the host's active products by its Number. The first match wins, and an
 * identifier that matches nothing yields null.
 */
using System.Linq;
using Plugin.App.Interfaces;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;

namespace Plugin.App.Services;

/// <inheritdoc/>
public sealed class AssortmentService : IAssortmentService
{
    private readonly IOperationService _operationService;

    public AssortmentService(IOperationService operationService) => _operationService = operationService;

    /// <inheritdoc/>
    public IProduct GetProductByIdentifier(string identifier)
        => _operationService.GetActiveProducts().FirstOrDefault(product => product.Number == identifier);
}
