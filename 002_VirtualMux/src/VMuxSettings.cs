using System.Collections.Generic;

namespace VirtualMux
{
    /// <summary>
    /// The program's settings, one shared instance, and the instruments kept in the configuration.
    /// </summary>
    public class VMuxSettings
    {
        private static VMuxSettings _instance;

        public static VMuxSettings Instance
        {
            get
            {
                if (_instance == null) _instance = new VMuxSettings();
                return _instance;
            }
        }

        public ExportType ExportType { get; set; }
        public TypeDecimalSeparator DecimalSeparator { get; set; }
        public AskingType AskingType { get; set; }
        public ExportMode ExportMode { get; set; }
        public Separator BetweenSeparator { get; set; }
        public Separator EndSeparator { get; set; }
        public F9Perform F9Perform { get; set; }
        public ITriggerSource DataTrigger { get; set; }
        public DisplayName ChoosenDisplayName { get; set; }
        public string ExportFilename { get; set; }
        public string ExportFilePath { get; set; }

        public bool MustExportChannelId { get; set; }
        public bool MustExportInstumentId { get; set; }
        public bool MustExportDateTime { get; set; }
        public bool MustExportToleranceSigne { get; set; }
        public bool MustKeepInTaskbar { get; set; }
        public bool MustRunVmuxAtStartUp { get; set; }
        public bool HasPasswordProtection { get; set; }
        public string DefinedPassword { get; set; }
        public bool HasToQuitVMUXWhenLogOff { get; set; }
        public bool HasToQuitVMUXOnRedCrossClick { get; set; }

        public bool HasChannelAutoSelection { get; set; }
        /// <summary>
        /// Virtual port that every instrument writes to; 0 when each has its own.
        /// </summary>
        public int PortNumberRedirectAll { get; set; }

        public List<SavedInfos> SavedInfo { get; set; }

        private VMuxSettings()
        {
            SavedInfo = new List<SavedInfos>();
            ResetParameters();
        }

        /// <summary>
        /// Puts back the default settings.
        /// </summary>
        public void ResetParameters()
        {
            ExportType = ExportType.SEQUENCE;
            DecimalSeparator = TypeDecimalSeparator.DEFINED_BY_OS;
            AskingType = AskingType.ACTIF_ASKING;
            ExportMode = ExportMode.OFF;
            BetweenSeparator = Separator.TAB;
            EndSeparator = Separator.CR;
            F9Perform = F9Perform.F9_DATAREQ;
            DataTrigger = TriggerManager.Instance.GetTrigger(9);
            ExportFilename = "NO_TITLE";
            ExportFilePath = "";
            ChoosenDisplayName = DisplayName.ID;
            MustExportChannelId = false;
            MustExportInstumentId = false;
            MustExportDateTime = false;
            MustExportToleranceSigne = false;
            MustKeepInTaskbar = false;
            MustRunVmuxAtStartUp = false;
            HasPasswordProtection = false;
            DefinedPassword = "";
            HasToQuitVMUXWhenLogOff = false;
            HasToQuitVMUXOnRedCrossClick = false;
            HasChannelAutoSelection = false;
            PortNumberRedirectAll = 0;
        }
    }
}
