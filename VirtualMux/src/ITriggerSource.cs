namespace VirtualMux
{
    /// <summary>
    /// Something that starts a data request or a sequence step: a key, or nothing at all.
    /// </summary>
    public interface ITriggerSource
    {
        string Name { get; set; }
        string Description { get; set; }
        bool IsReady { get; }
        void EnableTrigger();
        void DisableTrigger();
    }
}
