/*
 * Passes a customer TIN that was entered for an order to the cash register when that order's
 * cheque is printed. BeforeDoCheckAction reads the static Tin dictionary that the plugin's "Add
 * Tin" button fills, using the order id as the key. It logs the value and returns it as
 * CustomerTin. A TIN therefore reaches the cheque only if it was entered before the cheque task
 * runs. Every other hook does nothing.
 */
using Resto.Front.Api.Data.Common;
using Resto.Front.Api.Data.Device;
using Resto.Front.Api.Data.Device.Results;
using Resto.Front.Api.Data.Device.Tasks;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Devices;
using Resto.Front.Api.UI;

namespace Resto.Front.Api.CustomerTinPlugin {
    public class ChequeTaskProcessor : IChequeTaskProcessor {
        public BeforeDoCheckActionResult BeforeDoCheckAction(
            ChequeTask chequeTask,
            ICashRegisterInfo device,
            CashRegisterChequeExtensions chequeExtensions,
            IViewManager viewManager)
        {
            // The key is checked first so that an order without a TIN yields null instead of
            // throwing KeyNotFoundException. That null then becomes CustomerTin in the result.
            var tin = CustomerTinPlugin.Tin.ContainsKey(chequeTask.OrderId) ? CustomerTinPlugin.Tin[chequeTask.OrderId] : null;
            // When no TIN was entered, the message ends with an empty value after "Tin: ", because
            // a null string concatenates as empty.
            PluginContext.Log.Info("Before do check action for order " + chequeTask.OrderId + ". Tin: " + tin);
            return new BeforeDoCheckActionResult()
            {
                CustomerTin = tin
            };
        }
        /// <summary>
        /// This hook and those below leave printing, sessions, pay-ins, pay-outs and reports
        /// unchanged.
        /// </summary>
        public void AfterDoCheckAction(ChequeTask chequeTask, PostResult result, ICashRegisterInfo device, IViewManager viewManager) {
        }
        public void AfterOpenSession(ICashRegisterInfo device, PostResult result, IViewManager viewManager) {
        }
        public void AfterPayIn(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) {
        }
        public void AfterPayOut(ICashRegisterInfo device, decimal sum, PostResult result, IViewManager viewManager) {
        }
        public void AfterXReport(ICashRegisterInfo device, PostResult result, IViewManager viewManager) {
        }
        public void AfterZReport(ICashRegisterInfo device, PostResult result, IUser authUser, IViewManager viewManager) {
        }
        public void BeforeOpenSession(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) {
        }
        public void BeforePayIn(
            ICashRegisterInfo device,
            decimal sumToPayIn,
            bool isCloseSession,
            IUser cashier,
            IViewManager viewManager) {
        }
        public void BeforePayOut(
            ICashRegisterInfo device,
            decimal availableSum,
            ref decimal sumToPayOut,
            bool isCloseSession,
            IUser cashier,
            IViewManager viewManager) {
        }
        public void BeforeXReport(ICashRegisterInfo device, IUser authUser, IViewManager viewManager) {
        }
        public void BeforeZReport(ICashRegisterInfo device, decimal cashRest, IUser authUser, IViewManager viewManager) {
        }

        public bool IsPrimary => true;
    }
}
