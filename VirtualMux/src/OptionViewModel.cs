/*
 * Holds an editable copy of the application settings for an options view.
 * UpdateFieldWithCurrentConfig copies every setting from the VMuxSettings.Instance singleton into
 * these properties, and SaveAllParameter writes the same set back. Changing a property between
 * those two calls does not touch the singleton, so edits take effect only when saved. Loading
 * should therefore happen before the view is shown, or SaveAllParameter would write default values
 * over the stored settings. SequenceViewModel is not part of either copy.
 */
namespace VirtualMux
{
    /// <summary>
    /// Because the property list, the load method and the save method must stay in step, a new
    /// setting has to be added in all three places.
    /// </summary>
    public class OptionViewModel
    {
        //================================================
        // PUBLIC PROPERTIES
        //================================================

        // BASIC
        public bool MustExportChannelId { get; set; }
        public bool MustExportInstumentId { get; set; }
        public bool MustExportDateTime { get; set; }
        public bool MustExportToleranceSigne { get; set; }

        // AUTOSTART
        public bool MustKeepInTaskbar { get; set; }
        public bool MustRunVmuxAtStartUp { get; set; }

        // SECURITY
        public bool HasPasswordProtection { get; set; }
        public bool HasToQuitVMUXWhenLogOff { get; set; }
        public bool HasToQuitVMUXOnRedCrossClick { get; set; }

        // EXPORT -> FILE
        public string ExportFilePath { get; set; }
        public string ExportFilename { get; set; }
        public string DefinedPassword { get; set; }

        // EXPORT
        public AskingType AskingType { get; set; }
        public ExportType ExportType { get; set; }
        public TypeDecimalSeparator DecimalSeparator { get; set; }
        public ExportMode ExportMode { get; set; }
        public Separator EndSeparator { get; set; }
        public Separator BetweenSeparator { get; set; }
        public F9Perform F9Perform { get; set; }
        public ITriggerSource DataTrigger { get; set; }
        public DisplayName ChoosenDisplayName { get; set; }

        // VIEW/SEQUENCE
        public SequenceViewModel SequenceViewModel { get; set; }

        /// <summary>
        /// SequenceViewModel is created here so it is never null, while all other properties keep
        /// their type defaults until UpdateFieldWithCurrentConfig runs.
        /// </summary>
        public OptionViewModel()
        {
            SequenceViewModel = new SequenceViewModel();
        }
        
        /// <summary>
        /// Reads each setting from the singleton on every call, so calling this again discards
        /// unsaved edits made to these properties.
        /// </summary>
        public void UpdateFieldWithCurrentConfig()
        {
            ExportType = VMuxSettings.Instance.ExportType;
            AskingType = VMuxSettings.Instance.AskingType;
            DecimalSeparator = VMuxSettings.Instance.DecimalSeparator;
            ExportMode = VMuxSettings.Instance.ExportMode;
            EndSeparator = VMuxSettings.Instance.EndSeparator;
            BetweenSeparator = VMuxSettings.Instance.BetweenSeparator;
            F9Perform = VMuxSettings.Instance.F9Perform;
            DataTrigger = VMuxSettings.Instance.DataTrigger;
            ChoosenDisplayName = VMuxSettings.Instance.ChoosenDisplayName;

            MustExportChannelId = VMuxSettings.Instance.MustExportChannelId;
            MustExportInstumentId = VMuxSettings.Instance.MustExportInstumentId;
            MustExportDateTime = VMuxSettings.Instance.MustExportDateTime;
            MustExportToleranceSigne = VMuxSettings.Instance.MustExportToleranceSigne;

            MustRunVmuxAtStartUp = VMuxSettings.Instance.MustRunVmuxAtStartUp;
            MustKeepInTaskbar = VMuxSettings.Instance.MustKeepInTaskbar;

            HasToQuitVMUXWhenLogOff = VMuxSettings.Instance.HasToQuitVMUXWhenLogOff;
            HasToQuitVMUXOnRedCrossClick = VMuxSettings.Instance.HasToQuitVMUXOnRedCrossClick;
            HasPasswordProtection = VMuxSettings.Instance.HasPasswordProtection;
            DefinedPassword = VMuxSettings.Instance.DefinedPassword;

            ExportFilename = VMuxSettings.Instance.ExportFilename;
            ExportFilePath = VMuxSettings.Instance.ExportFilePath;

        }
        /// <summary>
        /// Writes back every property that UpdateFieldWithCurrentConfig reads, including
        /// DefinedPassword, without checking any value. Whatever is currently held replaces the
        /// stored setting.
        /// </summary>
        public void SaveAllParameter()
        {
            VMuxSettings.Instance.ExportType = ExportType;
            VMuxSettings.Instance.DecimalSeparator = DecimalSeparator;
            VMuxSettings.Instance.AskingType = AskingType;
            VMuxSettings.Instance.ExportMode = ExportMode;
            VMuxSettings.Instance.BetweenSeparator = BetweenSeparator;
            VMuxSettings.Instance.EndSeparator = EndSeparator;
            VMuxSettings.Instance.F9Perform = F9Perform;
            VMuxSettings.Instance.ChoosenDisplayName = ChoosenDisplayName;
            VMuxSettings.Instance.DataTrigger = DataTrigger;

            VMuxSettings.Instance.MustExportChannelId = MustExportChannelId;
            VMuxSettings.Instance.MustExportInstumentId = MustExportInstumentId;
            VMuxSettings.Instance.MustExportDateTime = MustExportDateTime;
            VMuxSettings.Instance.MustExportToleranceSigne = MustExportToleranceSigne;

            VMuxSettings.Instance.MustRunVmuxAtStartUp = MustRunVmuxAtStartUp;
            VMuxSettings.Instance.MustKeepInTaskbar = MustKeepInTaskbar;

            VMuxSettings.Instance.HasToQuitVMUXWhenLogOff = HasToQuitVMUXWhenLogOff;
            VMuxSettings.Instance.HasToQuitVMUXOnRedCrossClick = HasToQuitVMUXOnRedCrossClick;
            VMuxSettings.Instance.HasPasswordProtection = HasPasswordProtection;
            VMuxSettings.Instance.DefinedPassword = DefinedPassword;

            VMuxSettings.Instance.ExportFilename = ExportFilename;
            VMuxSettings.Instance.ExportFilePath = ExportFilePath;
        }
    }

}
