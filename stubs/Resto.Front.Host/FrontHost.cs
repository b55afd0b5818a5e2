// Stand-in for iikoFront: the register that loads the plug-in, with its products, orders and buttons in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Editors;
using Resto.Front.Api.Editors.Stubs;
using Resto.Front.Api.UI;

namespace Resto.Front.Host;

public sealed class FrontHost : IOperationService, INotificationService, IViewManager, ICredentials
{
    private readonly Subject<IOrder> _orderChanged = new();
    private readonly Dictionary<string, Action<IOrder>> _buttons = new();

    public List<IProduct> Products { get; } = new();
    public List<Order> Orders { get; } = new();
    public IObservable<IOrder> OrderChanged => _orderChanged;

    public void AddItem(Order order, string sku, decimal amount, decimal price)
    {
        order.Items.Add(new OrderItem(Products.Single(product => product.Number == sku), amount, price));
        _orderChanged.OnNext(order);
    }

    public void Press(string caption, IOrder order) => _buttons[caption](order);

    /// <summary>
    /// Any PIN yields the host itself as credentials, whereas iikoFront rejects a PIN that belongs
    /// to no user.
    /// </summary>
    public ICredentials AuthenticateByPin(string pin) => this;
    public IReadOnlyList<IProduct> GetActiveProducts() => Products;
    public IOrder GetOrderById(Guid orderId) => Orders.SingleOrDefault(order => order.Id == orderId);
    public IEditSession CreateEditSession() => new EditSession();

    public void SubmitChanges(IEditSession editSession, ICredentials credentials)
    {
        foreach (var (order, key, value) in ((EditSession)editSession).ExternalData)
            ((Order)GetOrderById(order.Id)).ExternalData[key] = value;
    }

    public void AddButtonToOrderEditScreen(string caption, Action<(IOrder order, IOperationService os, IViewManager vm)> callback)
        => _buttons[caption] = order => callback((order, this, this));

    public void AddButtonToPluginsMenu(string caption, Action<IViewManager> callback) => _buttons[caption] = _ => callback(this);
}

public sealed class Product : IProduct
{
    public Product(string number) => Number = number;
    public Guid Id { get; } = Guid.NewGuid();
    public string Number { get; }
}

public sealed class Order : IOrder
{
    public Order(int number, params Guid[] customerIds) => (Number, CustomerIds) = (number, customerIds);
    public Guid Id { get; } = Guid.NewGuid();
    public int Number { get; }
    public IReadOnlyList<Guid> CustomerIds { get; }
    public List<IOrderProductItem> Items { get; } = new();
    IReadOnlyList<IOrderProductItem> IOrder.Items => Items;
    public Dictionary<string, string> ExternalData { get; } = new();
}

public sealed class OrderItem : IOrderProductItem
{
    public OrderItem(IProduct product, decimal amount, decimal price) => (Product, Amount, Price) = (product, amount, price);
    public IProduct Product { get; }
    public decimal Amount { get; }
    public decimal Price { get; }
}

public sealed class EditSession : IEditSession
{
    public List<(IOrderStub order, string key, string value)> ExternalData { get; } = new();
    /// <summary>
    /// isPublic is dropped here, so every entry is stored the same way, whereas iikoFront uses it
    /// to decide whether other plug-ins can see the entry.
    /// </summary>
    public void AddOrderExternalData(string key, string value, bool isPublic, IOrderStub order) => ExternalData.Add((order, key, value));
}
