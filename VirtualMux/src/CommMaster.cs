using System;

namespace VirtualMux
{
    /// <summary>
    /// Owns the devices of one kind of link (USB cable, or one Bluetooth dongle), sends their
    /// commands and passes them the library's messages.
    /// </summary>
    public abstract class CommMaster
    {
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceDetected;
        public event EventHandler<CustomEventArgs<CommDevice>> DeviceRemoved;

        public abstract void SendCommand(CommDevice device, Command cmd);

        public abstract void Quit();

        public abstract void ManageMessage(string message, string id);

        public void RaiseDeviceDetected(CommDevice device)
        {
            EventHandler<CustomEventArgs<CommDevice>> handler = DeviceDetected;
            if (handler != null)
                handler(this, new CustomEventArgs<CommDevice>(device));
        }

        public void RaiseDeviceRemoved(CommDevice device)
        {
            EventHandler<CustomEventArgs<CommDevice>> handler = DeviceRemoved;
            if (handler != null)
                handler(this, new CustomEventArgs<CommDevice>(device));
        }
    }
}
