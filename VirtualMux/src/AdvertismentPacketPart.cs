/*
 * Splits a raw advertisement byte packet into length-type-value records and turns selected records
 * into numbers. parseAdvertisementPacket walks the records from byte 3 onward. It stores each
 * value as a string of one char per byte and, for type 0x16, the two-byte service UUID.
 * GetInstrValue later rebuilds the bytes from that string and decodes them only when the UUID
 * matches BRIDAZO_SHORT_UUID.
 */
using System;
using System.Collections.Generic;


namespace VirtualMux
{
    public class AdvertismentPacketPart
    {
        public string FieldValue { get; set; }
        public int TypeField { get; set; }
        public int FieldUUID { get; set; }

        public AdvertismentPacketPart()
        {
        }

        /// <summary>
        /// Code page 28591 (Latin-1) maps each char back to the byte it was built from in
        /// parseAdvertisementPacket. The bytes are then read little-endian, so 40 42 0F 00 gives
        /// 1000000 and a result of 1.0.
        /// </summary>
        public double GetInstrValue()
        {
            if (FieldUUID == BRIDAZO_SHORT_UUID)
            {
                int len = FieldValue.Length;
                
                byte[] array = System.Text.Encoding.GetEncoding(28591).GetBytes(FieldValue);
                int lValue = 0;

                for (int j = 0; j < len; j++)
                {
                    lValue = ((array[j] & 0xFF) << (8 * j)) | lValue;
                }

                return lValue / 1000000.0;
            }
            else
                return 0;
        }

        public static List<AdvertismentPacketPart> parseAdvertisementPacket(byte[] packet)
        {
            List<AdvertismentPacketPart> _packetParts = new List<AdvertismentPacketPart>();
            int packetLength = packet.Length;
            if (packetLength < 3)
                return _packetParts;

            int i = 3;
            while (i < packetLength)
            {
                // The length byte counts the type byte and any UUID bytes as well as the value,
                // which is why offset starts at 1 and grows by 2 for a UUID.
                byte len = packet[i++];
                if (i >= packetLength)
                    return _packetParts;
                byte type = packet[i++];

                int offset = 1;
                int UuidService = 0;
                if (type == 0x16)
                {   
                    if (i + 1 >= packetLength)
                        return _packetParts;
                    // The UUID is little-endian: bytes 00 50 give 0x5000.
                    UuidService = (packet[i + 1] << 8) & 0xFF00;
                    UuidService = (packet[i] & 0xff) | UuidService;    
                    i += 2;
                    offset += 2;
                }

                int j = 0;
                String value = "";
                if (len - offset > 0)
                {
                    while (j < len - offset)
                    {
                        if (i + j < packetLength)
                        {
                            value += ((char)packet[i + j]).ToString();
                        }
                        else
                        {
                            // A record cut short by the packet end keeps its partial value,
                            // without a UUID, and parsing stops there.
                            if(value.Length > 0)
                            {
                                _packetParts.Add(new AdvertismentPacketPart() { TypeField = type, FieldValue = value });
                            }

                            return _packetParts;
                        }

                        j++;
                    }
                }

                // A zero UUID is treated as absent.
                if (UuidService != 0)
                    _packetParts.Add(new AdvertismentPacketPart() { TypeField = type, FieldValue = value, FieldUUID = UuidService });
                else
                    _packetParts.Add(new AdvertismentPacketPart() { TypeField = type, FieldValue = value });

                // Skips the value bytes just read. j stays 0 when len is at most offset, so the
                // next record starts right after the header.
                i += j;
            }

            return _packetParts;
        }

        private static readonly UInt16 BRIDAZO_SHORT_UUID = 0x5000;

    }
}
