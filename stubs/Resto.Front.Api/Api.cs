// Stand-in for iikoFront's plugin API, Resto.Front.Api, which can't be had here: only what the plugin uses.

#region

using System;
using Resto.Front.Api.Data.Device;
using Resto.Front.Api.Data.Device.Results;
using Resto.Front.Api.Data.Device.Tasks;
using Resto.Front.Api.Data.View;
using Resto.Front.Api.Devices;
using Resto.Front.Api.UI;

#endregion

namespace Resto.Front.Api
{
    public interface IFrontPlugin : IDisposable { }

    public static class PluginContext
    {
        public static IOperationService Operations { get; set; }
        public static ILog Log { get; set; }
    }

    public interface IOperationService
    {
        IDisposable AddButtonToOrderEditScreen(string caption, Action<(IOrder order, IOperationService os, IViewManager vm)> callback);
        IDisposable RegisterChequeTaskProcessor(IChequeTaskProcessor processor);
    }

    public interface ILog
    {
        void Info(string message);
    }
}

namespace Resto.Front.Api.Attributes
{
    public class PluginLicenseModuleIdAttribute : Attribute
    {
        public PluginLicenseModuleIdAttribute(int moduleId) => ModuleId = moduleId;
        public int ModuleId { get; }
    }
}

namespace Resto.Front.Api.Data.View
{
    public interface IOrder
    {
        Guid Id { get; }
    }
}

namespace Resto.Front.Api.UI
{
    public interface IViewManager
    {
        string ShowKeyboard(string title);
    }
}

namespace Resto.Front.Api.Devices
{
    public interface IChequeTaskProcessor
    {
        BeforeDoCheckActionResult BeforeDoCheckAction(
            ChequeTask chequeTask,
            ICashRegisterInfo device,
            CashRegisterChequeExtensions chequeExtensions,
            IViewManager viewManager);
    }
}

namespace Resto.Front.Api.Data.Device
{
    public interface ICashRegisterInfo { }
    public class CashRegisterChequeExtensions { }
}

namespace Resto.Front.Api.Data.Device.Tasks
{
    public class ChequeTask
    {
        public Guid OrderId { get; set; }
    }
}

namespace Resto.Front.Api.Data.Device.Results
{
    public class BeforeDoCheckActionResult
    {
        public string CustomerTin { get; set; }
    }
}

namespace Resto.Front.Api.Data.Common
{
    public class PostResult { }
}

namespace Resto.Front.Api.Data.Security
{
    public interface IUser { }
}
