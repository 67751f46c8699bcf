// Stand-in for iikoFront, which can't be had here: it plays the host's part for the plugin.

#region

using System;
using System.Collections.Generic;
using Resto.Front.Api.Data.Device.Tasks;
using Resto.Front.Api.Data.View;
using Resto.Front.Api.Devices;
using Resto.Front.Api.UI;

#endregion

namespace Resto.Front.Api.FrontHost
{
    using Button = Action<(IOrder order, IOperationService os, IViewManager vm)>;

    public class Program : IOperationService, IViewManager, ILog
    {
        private readonly Dictionary<string, Button> buttons = new();
        private readonly List<IChequeTaskProcessor> processors = new();

        public IDisposable AddButtonToOrderEditScreen(string caption, Button callback)
        {
            buttons.Add(caption, callback);
            return new Removal(() => buttons.Remove(caption));
        }

        public IDisposable RegisterChequeTaskProcessor(IChequeTaskProcessor processor)
        {
            processors.Add(processor);
            return new Removal(() => processors.Remove(processor));
        }

        public string ShowKeyboard(string title)
        {
            Console.WriteLine(title + ":");
            return Console.ReadLine();
        }

        public void Info(string message) => Console.WriteLine(message);

        public static void Main()
        {
            var host = new Program();
            PluginContext.Operations = host;
            PluginContext.Log = host;
            var plugin = new CustomerTinPlugin.CustomerTinPlugin();
            var orders = new Dictionary<string, IOrder>();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var at = line.LastIndexOf(' ');
                var command = line[..Math.Max(at, 0)];
                var number = line[(at + 1)..];
                if (!orders.TryGetValue(number, out var order))
                    orders[number] = order = new Order(Guid.NewGuid());
                if (command == "cheque")
                    foreach (var processor in host.processors)
                        Console.WriteLine($"cheque {number}: " + (processor.BeforeDoCheckAction(new ChequeTask { OrderId = order.Id }, null, null, host).CustomerTin ?? "none"));
                else
                    host.buttons[command]((order, host, host));
            }
            plugin.Dispose();
            Console.WriteLine($"{host.buttons.Count} buttons and {host.processors.Count} processors left");
        }

        private record Order(Guid Id) : IOrder;

        private class Removal(Action remove) : IDisposable
        {
            public void Dispose() => remove();
        }
    }
}
