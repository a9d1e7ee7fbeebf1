/*
 * Maps UI string labels to numeric ids and returns the text stored under an id in the embedded
 * English resource string. The constructor fills two tables: one from language to file name, and
 * one from label to id. readStringFromFile checks the selected language against the file table and
 * falls back to ENGLISH if it is not there. It then turns the label into an id, finds the "[id]"
 * marker in the resource and returns the rest of the line after the marker's own line. setLanguage
 * only stores the choice, which the next lookup reads.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VirtualMux
{
    internal class Translation
    {
        /// <summary>
        /// Public and mutable: setLanguage writes it, and readStringFromFile can also overwrite it
        /// with ENGLISH.
        /// </summary>
        public Language selectedLanguage = Language.ENGLISH;

        /// <summary>
        /// Maps label to id; the id is the number written between brackets in the resource text.
        /// Keys use the default comparer, so lookups are exact and case-sensitive.
        /// </summary>
        private Dictionary<string, int> translationDictionary = new Dictionary<string, int>();
        /// <summary>
        /// Whether a language is a key here decides whether readStringFromFile keeps
        /// selectedLanguage or resets it to ENGLISH.
        /// </summary>
        private Dictionary<Language, string> translationFileDictionary = new Dictionary<Language, string>();

        public Translation()
        {
            // Both tables must be filled before any lookup. Dictionary.Add throws
            // ArgumentException on a repeated key, so a duplicated label or language makes
            // construction fail.
            initTranslationFile();
            initLabel();
        }

        /// <summary>
        /// Accepts any value without checking it; a language missing from translationFileDictionary
        /// is replaced by ENGLISH on the next readStringFromFile call.
        /// </summary>
        public void setLanguage(Language language)
        {
            selectedLanguage = language;
        }

        private void initTranslationFile()
        {
            // A Language value not added here is switched to ENGLISH on the first lookup after it
            // is selected.
            translationFileDictionary.Add(Language.CHINESE, "chi.txt");
            translationFileDictionary.Add(Language.ENGLISH, "eng.txt");
            translationFileDictionary.Add(Language.FRENCH, "fre.txt");
            translationFileDictionary.Add(Language.GERMAN, "ger.txt");
            translationFileDictionary.Add(Language.ITALIAN, "ita.txt");
            translationFileDictionary.Add(Language.JAPANESE, "jap.txt");
            translationFileDictionary.Add(Language.SPANISH, "spa.txt");
        }

        /// <summary>
        /// Each screen or area gets its own block of ids, from 1001 for buttons up to 13001 for the
        /// title bar. Callers pass the label, and the resource text is keyed by the id.
        /// </summary>
        private void initLabel()
        {
            // Buttons
            translationDictionary.Add("strButtonSettingOpen", 1001);
            translationDictionary.Add("strButtonSettingClose", 1002);
            translationDictionary.Add("strButtonExport", 1003);
            translationDictionary.Add("strButtonHelp", 1004);
            translationDictionary.Add("strButtonLoad", 1005);
            translationDictionary.Add("strButtonQuit", 1006);
            translationDictionary.Add("strButtonReset", 1007);
            translationDictionary.Add("strButtonSave", 1008);
            translationDictionary.Add("strButtonScan", 1009);
            translationDictionary.Add("strButtonTerminal", 1010);

            // Main
            translationDictionary.Add("strMainChannel", 2001);
            translationDictionary.Add("strMainChannelUsed", 2002);
            translationDictionary.Add("strMainChannelConnected", 2003);
            translationDictionary.Add("strMainChannelDisconnected", 2004);
            translationDictionary.Add("strMainChannelFree", 2005);
            translationDictionary.Add("strMainDongle", 2006);
            translationDictionary.Add("strMainWarning", 2007);
            translationDictionary.Add("strMainLiteWarning", 2008);
            translationDictionary.Add("strMainAlreadyUsedchannel", 2009);

            // Setting
            translationDictionary.Add("strSettingTitel", 3001);
            translationDictionary.Add("strSettingChannel", 3002);
            translationDictionary.Add("strSettingOutputCOM", 3003);
            translationDictionary.Add("strSettingInput", 3004);
            translationDictionary.Add("strSettingInstrument", 3005);
            translationDictionary.Add("strSettingName", 3006);
            translationDictionary.Add("strSettingStatus", 3007);
            translationDictionary.Add("strSettingValue", 3008);
            translationDictionary.Add("strSettingConnected", 3009);
            translationDictionary.Add("strSettingDisconnected", 3010);
            translationDictionary.Add("strSettingConnecting", 3011);
            translationDictionary.Add("strSettingFree", 3012);
            translationDictionary.Add("strSettingUnknown", 3013);
            translationDictionary.Add("strSettingCfgChanged", 3014);
            translationDictionary.Add("strSettingCfgWarning", 3015);
            translationDictionary.Add("strSettingConfiguration", 3016);

            // ChannelInformation Menu
            translationDictionary.Add("strChannelInformationTitel", 4001);
            translationDictionary.Add("strChannelInformationChannel", 4002);
            translationDictionary.Add("strChannelInformationInput", 4003);
            translationDictionary.Add("strChannelInformationOutput", 4004);
            translationDictionary.Add("strChannelInformationInstrumentType", 4005);
            translationDictionary.Add("strChannelInformationInstrumentID", 4006);
            translationDictionary.Add("strChannelInformationMasterMAC", 4007);
            translationDictionary.Add("strChannelInformationInstrumentMAC", 4008);
            translationDictionary.Add("strChannelInformationStatus", 4009);
            translationDictionary.Add("strChannelInformationEditInstrumentID", 4010);
            translationDictionary.Add("strChannelInformationClose", 4011);
            translationDictionary.Add("strChannelInformationMultFactor", 4012);

            // Bluetooth messages
            translationDictionary.Add("strBluetoothMessageNoDongle", 5001);
            translationDictionary.Add("strBluetoothMessageInstrumentConnected", 5002);
            translationDictionary.Add("strBluetoothMessageChannel", 5003);
            translationDictionary.Add("strBluetoothMessageInstrumentDetected", 5004);
            translationDictionary.Add("strBluetoothMessageActiveChannel", 5005);
            translationDictionary.Add("strBluetoothMessageInstrumentDisconnected", 5006);
            translationDictionary.Add("strBluetoothMessageActivateServices", 5007);
            translationDictionary.Add("strBluetoothMessageNewConnection", 5008);
            translationDictionary.Add("strBluetoothMessageBusy", 5009);
            translationDictionary.Add("strBluetoothMessageConnectionFail", 5010);
            translationDictionary.Add("strBluetoothMessageLoadingNewCfg", 5011);
            translationDictionary.Add("strBluetoothMessageRedirectAll", 5012);
            translationDictionary.Add("strBluetoothMessageAreYouSure", 5013);
            translationDictionary.Add("strBluetoothMessageAllDongleFull", 5014);
            translationDictionary.Add("strBluetoothMessageConnectionPerDongle", 5015);
            translationDictionary.Add("strBluetoothMessageScanActive", 5016);

            // These continue the Bluetooth block at 5017 and 5018, so the id must stay unique even
            // across the blank line.
            translationDictionary.Add("strBluetoothMessageWarningBtReset", 5017);
            translationDictionary.Add("strBluetoothMessageActionKo", 5018);

            // Option
            translationDictionary.Add("strOptionRedirectAll", 6001);
            translationDictionary.Add("strOptionSendChannelID", 6002);
            translationDictionary.Add("strOptionSendInstrumentID", 6003);
            translationDictionary.Add("strOptionKeepInTaskbar", 6004);
            translationDictionary.Add("strOptionRunAtStartup", 6005);
            translationDictionary.Add("strOptionProtectPassword", 6006);
            translationDictionary.Add("strOptionConfiguration", 6007);
            translationDictionary.Add("strOptionSendDatetime", 6008);

            // Scanning.cs
            translationDictionary.Add("strScanningScanning", 7001);
            translationDictionary.Add("strScanningStartBT", 7002);
            translationDictionary.Add("strScanningInfo", 7003);

            // ResetConfig
            translationDictionary.Add("strResetConfigAreYouSure", 8001);

            // ExportSetting.cs
            translationDictionary.Add("strExportTitel", 9001);
            translationDictionary.Add("strExportSelectedFile", 9002);
            translationDictionary.Add("strExportFocusedWindow", 9003);
            translationDictionary.Add("strExportOff", 9004);
            translationDictionary.Add("strExportFile", 9005);
            translationDictionary.Add("strExportSelectFile", 9006);
            translationDictionary.Add("strExportBrowse", 9007);
            translationDictionary.Add("strExportClear", 9008);
            translationDictionary.Add("strExportOK", 9009);
            translationDictionary.Add("strExportCancel", 9010);
            translationDictionary.Add("strExportExportType", 9011);
            translationDictionary.Add("strExportActiveChannel", 9012);
            translationDictionary.Add("strExportAllChannels", 9013);
            translationDictionary.Add("strExportSequence", 9014);
            translationDictionary.Add("strExportDecimal", 9015);
            translationDictionary.Add("strExportPoint", 9016);
            translationDictionary.Add("strExportComma", 9017);
            translationDictionary.Add("strExportOS", 9018);
            translationDictionary.Add("strExportAskingType", 9019);
            translationDictionary.Add("strExportActiveChannel2", 9020);
            translationDictionary.Add("strExportActiveCOM", 9021);
            translationDictionary.Add("strExportSeparator", 9022);
            translationDictionary.Add("strExportEndchar", 9023);
            translationDictionary.Add("strExportMode", 9024);
            translationDictionary.Add("strExportWarningRefresh", 9025);

            // Tooltip
            translationDictionary.Add("strTooltipSetting", 10001);
            translationDictionary.Add("strTooltipScan", 10002);
            translationDictionary.Add("strTooltipCommunicate", 10003);
            translationDictionary.Add("strTooltipExport", 10004);
            translationDictionary.Add("strTooltipDisconnectAll", 10005);
            translationDictionary.Add("strTooltipQuit", 10006);
            translationDictionary.Add("strTooltipHelp", 10007);
            translationDictionary.Add("strTooltipRedirectCom", 10008);
            translationDictionary.Add("strTooltipSettingClose", 10009);

            // Tray
            translationDictionary.Add("strTrayOpen", 11001);
            translationDictionary.Add("strTrayScan", 11002);
            translationDictionary.Add("strTrayExit", 11003);

            // TitleBar
            translationDictionary.Add("strWindowTitleWarning", 13001);
        }

        /// <summary>
        /// Returns the text for a label, or "" when the label's id marker is not found. It may also
        /// reset selectedLanguage as a side effect.
        /// </summary>
        public string readStringFromFile(string label)
        {
            // Stays 0 when the label is unknown.
            int id = 0;
            string text;

            // Only checks membership here; whichever language is chosen, the text below is read
            // from the English resource.
            if (translationFileDictionary.ContainsKey(selectedLanguage) == true)
            {
                text = translationFileDictionary[selectedLanguage];
            }
            else
            {
                // This change persists, so later calls and any reader of selectedLanguage see
                // ENGLISH.
                selectedLanguage = Language.ENGLISH;
                text = translationFileDictionary[selectedLanguage];
            }
            // The names added in initTranslationFile are non-null literals, so this branch runs
            // for every stored language.
            if (text != null)
            {
                // An unknown label leaves id at 0, so the search is for "[0]" and normally ends in
                // the empty string.
                if (translationDictionary.ContainsKey(label))
                    id = translationDictionary[label];

                // Contains and IndexOf both find the first occurrence of the marker, so if the
                // same id were written twice, the earlier entry would win.
                if (VirtualMux.Properties.Resources.eng.Contains("[" + id.ToString() + "]"))
                {
                    // The marker line is assumed to end in exactly two characters (CR LF), which
                    // is what the +2 in textOffset skips.
                    int entryStart = VirtualMux.Properties.Resources.eng.IndexOf("[" + id.ToString() + "]");
                    // For "[9009]" textOffset is 8, so the text starts at entryStart + 8, just after
                    // the CR LF that ends the id line.
                    int textOffset = ("[" + id.ToString() + "]").Length + 2;
                    // textLength starts at -1 so the first increment checks the character at
                    // offset 0. For the text "OK" followed by CR, the loop reads O, K and CR and
                    // stops with textLength 2.
                    byte currentByte = 0; int textLength = -1;
                    // Only a carriage return (byte 13) ends the scan. If the resource ends before
                    // one appears, the next Substring call throws ArgumentOutOfRangeException.
                    while (currentByte != 13) // lecture jusqu'à \r
                    {
                        textLength++;
                        // ASCII encoding turns any non-ASCII character into '?' (63), so accented
                        // text never stops the loop early; only its byte value is tested, not
                        // kept.
                        Byte[] characterBytes = ASCIIEncoding.ASCII.GetBytes(VirtualMux.Properties.Resources.eng.Substring(entryStart + textOffset + textLength, 1));
                        currentByte = characterBytes[0];
                    }
                    // textLength counts the characters before the CR, so the returned text excludes
                    // the CR and any LF after it.
                    return VirtualMux.Properties.Resources.eng.Substring(entryStart + textOffset, textLength);
                }
            }
            // Reached when the id marker is absent from the resource, including the unknown-label
            // case where id is 0.
            return "";
        }
    }
}
