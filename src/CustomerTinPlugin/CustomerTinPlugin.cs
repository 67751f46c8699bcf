/*
 * Sets up the plugin so staff can attach a TIN to an order for cheque printing. The constructor
 * adds an "Add Tin" button to the order edit screen. That button's handler stores keyboard input
 * in the static Tin dictionary, keyed by order id. The constructor also registers a
 * ChequeTaskProcessor that reads the same dictionary. Both registrations go onto a stack that
 * Dispose unwinds.
 */
#region

using System;
using System.Collections.Generic;
using Resto.Front.Api.Attributes;
using Resto.Front.Api.Data.Common;
using Resto.Front.Api.Data.View;

#endregion

namespace Resto.Front.Api.CustomerTinPlugin
{
    [PluginLicenseModuleId(82052518)]
    public class CustomerTinPlugin : IFrontPlugin
    {
        /// <summary>
        /// This is static so the separately constructed ChequeTaskProcessor can read the TINs
        /// without holding a reference to the plugin.
        /// </summary>
        public static Dictionary<Guid, string> Tin { get; set; } = new Dictionary<Guid, string>();
        
        private readonly Stack<IDisposable> subscriptions;

        public void Dispose()
        {
            // Pops in reverse order of registration, so the cheque processor is released before
            // the button.
            while (subscriptions.Count > 0)
            {
                var subscription = subscriptions.Pop();
                subscription.Dispose();
            }
        }

        public CustomerTinPlugin()
        {
            subscriptions = new Stack<IDisposable>();

            subscriptions.Push(
                PluginContext.Operations.AddButtonToOrderEditScreen(
                    "Add Tin",
                    ctx =>
                    {
                        var result = ctx.vm.ShowKeyboard("Enter TIN");
                        // A null or empty result from the keyboard is ignored. Any TIN stored
                        // earlier for the order is kept.
                        if (!string.IsNullOrEmpty(result))
                        {
                            PluginContext.Log.Info("Ad tin " + result + " for order " + ctx.order.Id);
                            // Entering a TIN again for the same order replaces the old one. For
                            // example, entering 123 and then 456 leaves 456.
                            if (Tin.ContainsKey(ctx.order.Id))
                            {
                                Tin[ctx.order.Id] = result;
                            }
                            else
                            {
                                Tin.Add(ctx.order.Id, result);
                            }
                        }
                    }));
            subscriptions.Push(PluginContext.Operations.RegisterChequeTaskProcessor(new ChequeTaskProcessor()));
        }
    }
}
