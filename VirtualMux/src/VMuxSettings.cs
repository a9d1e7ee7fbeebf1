using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace VirtualMux
{
    /// <summary>
    /// The program's settings, one shared instance, and the instruments kept in the configuration;
    /// the configuration file is this class through XmlSerializer.
    /// </summary>
    [XmlInclude(typeof(SavedBleInfos))]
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
        [XmlIgnore]
        public ITriggerSource DataTrigger { get; set; }

        /// <summary>
        /// The data trigger as the configuration file keeps it, by name.
        /// </summary>
        public string DataTriggerName
        {
            get { return DataTrigger == null ? null : DataTrigger.Name; }
            set { DataTrigger = TriggerManager.Instance.Triggers.FirstOrDefault(trigger => trigger.Name == value) ?? DataTrigger; }
        }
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

        /// <summary>
        /// Only the configuration file makes another instance than the shared one.
        /// </summary>
        public VMuxSettings()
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

        /// <summary>
        /// Where the configuration file is kept: the path written in VirtualMux.configpath in the
        /// working directory, else VirtualMux.xml there.
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                string pointer = Path.Combine(Environment.CurrentDirectory, "VirtualMux.configpath");
                return File.Exists(pointer) ? File.ReadAllText(pointer).Trim() : Path.Combine(Environment.CurrentDirectory, "VirtualMux.xml");
            }
            set { File.WriteAllText(Path.Combine(Environment.CurrentDirectory, "VirtualMux.configpath"), value); }
        }

        /// <summary>
        /// Writes the settings and the saved instruments to the file.
        /// </summary>
        public void Save(string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(VMuxSettings)).Serialize(writer, this);
        }

        /// <summary>
        /// Makes the file's settings and instruments the shared ones. A file that cannot be read
        /// throws, and the settings stay as they were.
        /// </summary>
        public static void Load(string path)
        {
            using (StreamReader reader = new StreamReader(path))
                _instance = (VMuxSettings)new XmlSerializer(typeof(VMuxSettings)).Deserialize(reader);
        }
    }
}
