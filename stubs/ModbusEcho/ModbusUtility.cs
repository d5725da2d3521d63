// Replacement for outside code: the CRC helper of the Modbus library (namespace
// ModbusEcho.Utility) that LIB_414 calls to sign a sensor table.
using System;

namespace ModbusEcho.Utility
{
    public static class ModbusUtility
    {
        /// <summary>CRC-16/MODBUS over the words, each word high byte first.</summary>
        public static ushort CalculateCrc(ushort[] data)
        {
            byte[] bytes = new byte[data.Length * 2];
            for (int i = 0; i < data.Length; i++)
            {
                bytes[i * 2] = (byte)(data[i] >> 8);
                bytes[i * 2 + 1] = (byte)(data[i] & 0xFF);
            }
            return Crc16(bytes, bytes.Length);
        }

        /// <summary>CRC-16/MODBUS (polynomial 0xA001 reflected, start 0xFFFF) of the first count bytes.</summary>
        internal static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        /// <summary>The frame with its CRC appended, low byte first as RTU sends it.</summary>
        internal static byte[] AppendCrc(byte[] frame)
        {
            ushort crc = Crc16(frame, frame.Length);
            byte[] result = new byte[frame.Length + 2];
            frame.CopyTo(result, 0);
            result[frame.Length] = (byte)(crc & 0xFF);
            result[frame.Length + 1] = (byte)(crc >> 8);
            return result;
        }
    }
}
