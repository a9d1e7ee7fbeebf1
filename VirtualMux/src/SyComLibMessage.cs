/*
 * Holds a message text, a device id, a TypeData kind and an integer token in readonly fields, and
 * stores null strings as empty.
 */
namespace VirtualMux
{
    public class SyComLibMessage
    {
        public readonly string Message;
        public readonly string DeviceId;
        public readonly TypeData MessageType;
        public readonly int Token;

        public SyComLibMessage(string message, string deviceId, TypeData messageType, int token)
        {
            Message = message ?? string.Empty;
            DeviceId = deviceId ?? string.Empty;
            MessageType = messageType;
            Token = token;
        }

        /// <summary>
        /// Sets Token to -1 for messages created without a token.
        /// </summary>
        public SyComLibMessage(string message, string deviceId, TypeData messageType)
            : this(message, deviceId, messageType, -1)
        {
        }
    }
}
