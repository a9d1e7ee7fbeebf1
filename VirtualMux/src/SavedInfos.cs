/*
 * Plain data classes that XmlSerializer maps to XML through XmlElement attributes, so each
 * property is stored under the listed element name rather than under its property name.
 * SavedBleInfos carries every base element and adds three more.
 */
using System.Xml.Serialization;

namespace VirtualMux
{
    public class SavedInfos
    {
        /// <summary>
        /// The string in the attribute, not the property name, is what appears in the XML, so
        /// changing it stops existing saved data from filling the property; renaming the property
        /// alone does not.
        /// </summary>
        [XmlElement("Virtual_port_number")]
        public int VirtualPortNumber
        {
            get;
            set;
        }

        [XmlElement("Instr_id")]
        public string InstrId
        {
            get;
            set;
        }
        [XmlElement("Multiplication_factor")]
        public int MultiplicationFactor
        {
            get;
            set;
        }

        [XmlElement("Nom_instr")]
        public string InstrName
        {
            get;
            set;
        }

        [XmlElement("UniqueId")]
        public string UniqueId
        {
            get;
            set;
        }
        [XmlElement("Num_voie")]
        public int ChannelNumber
        {
            get;
            set;
        }
        [XmlElement("Serial_port")]
        public string SerialPortName
        {
            get;
            set;
        }
        [XmlElement("IsBleMachine")]
        public bool IsBle
        {
            get;
            set;
        }
    }

    /// <summary>
    /// XmlSerializer writes these extra elements only when it knows the object's runtime type, for
    /// example when it is constructed for this type.
    /// </summary>
    public class SavedBleInfos : SavedInfos
    {
        [XmlElement("Dongle_mac_address")]
        public string DongleMacAddress
        {
            get;
            set;
        }

        [XmlElement("Bond")]
        public byte Bond
        {
            get;
            set;
        }

        [XmlElement("Write_handle")]
        public int WriteHandle
        {
            get;
            set;
        }
    }
}
