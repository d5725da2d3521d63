// Replacement for outside code: the Modbus RTU master library (namespace ModbusEcho.Device) that
// LIB_414 calls. It is not served by any registry here, so this small master holds only the
// members that LIB_414 uses: functions 03, 04, 06 and 16 over a SerialPort, framed with CRC-16.
using System;
using System.IO;
using System.IO.Ports;
using ModbusEcho.Utility;

namespace ModbusEcho.Device
{
    /// <summary>Timeouts in milliseconds and the number of repeats after a failed attempt.</summary>
    public class ModbusTransport
    {
        public int ReadTimeout { get; set; } = 1000;
        public int WriteTimeout { get; set; } = 1000;
        public int Retries { get; set; } = 3;
    }

    /// <summary>The slave answered with a Modbus exception (function code with bit 7 set).</summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte function, byte code)
            : base($"Modbus slave exception {code} to function {function}")
        {
        }
    }

    public class ModbusSerialMaster
    {
        private readonly SerialPort port;

        public ModbusTransport Transport { get; } = new ModbusTransport();

        private ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
        }

        public static ModbusSerialMaster CreateRtu(SerialPort port)
        {
            return new ModbusSerialMaster(port);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(3, slaveAddress, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(4, slaveAddress, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Execute(new byte[] { slaveAddress, 6, Hi(registerAddress), Lo(registerAddress), Hi(value), Lo(value) }, 8);
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] pdu = new byte[7 + data.Length * 2];
            pdu[0] = slaveAddress;
            pdu[1] = 16;
            pdu[2] = Hi(startAddress);
            pdu[3] = Lo(startAddress);
            pdu[4] = Hi((ushort)data.Length);
            pdu[5] = Lo((ushort)data.Length);
            pdu[6] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                pdu[7 + i * 2] = Hi(data[i]);
                pdu[8 + i * 2] = Lo(data[i]);
            }
            Execute(pdu, 8);
        }

        private ushort[] ReadRegisters(byte function, byte slaveAddress, ushort startAddress, ushort count)
        {
            byte[] answer = Execute(new byte[] { slaveAddress, function, Hi(startAddress), Lo(startAddress), Hi(count), Lo(count) }, 5 + count * 2);
            if (answer[2] != count * 2)
                throw new IOException("Modbus answer holds " + answer[2] + " bytes, expected " + count * 2);
            ushort[] result = new ushort[count];
            for (int i = 0; i < count; i++)
                result[i] = (ushort)((answer[3 + i * 2] << 8) | answer[4 + i * 2]);
            return result;
        }

        /// <summary>Sends the request and returns the whole checked answer frame; repeats on
        /// time-outs and damaged frames, throws SlaveException at once.</summary>
        private byte[] Execute(byte[] request, int answerLength)
        {
            byte[] frame = ModbusUtility.AppendCrc(request);
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    port.ReadTimeout = Transport.ReadTimeout;
                    port.WriteTimeout = Transport.WriteTimeout;
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);

                    byte[] head = ReadExactly(2);
                    if (head[0] != request[0])
                        throw new IOException("Modbus answer from slave " + head[0] + ", expected " + request[0]);
                    if (head[1] == (request[1] | 0x80))
                    {
                        byte[] rest = ReadExactly(3);
                        CheckCrc(new[] { head[0], head[1], rest[0], rest[1], rest[2] });
                        throw new SlaveException(request[1], rest[0]);
                    }
                    if (head[1] != request[1])
                        throw new IOException("Modbus answer to function " + head[1] + ", expected " + request[1]);

                    byte[] answer = new byte[answerLength];
                    head.CopyTo(answer, 0);
                    ReadExactly(answerLength - 2).CopyTo(answer, 2);
                    CheckCrc(answer);
                    return answer;
                }
                catch (Exception ex) when (ex is TimeoutException || ex is IOException)
                {
                    if (attempt >= Transport.Retries)
                        throw;
                }
            }
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = port.Read(buffer, got, count - got);
                if (n <= 0)
                    throw new TimeoutException("Modbus answer incomplete");
                got += n;
            }
            return buffer;
        }

        private static void CheckCrc(byte[] frame)
        {
            ushort crc = ModbusUtility.Crc16(frame, frame.Length - 2);
            if (frame[frame.Length - 2] != (crc & 0xFF) || frame[frame.Length - 1] != (crc >> 8))
                throw new IOException("Modbus answer has a bad CRC");
        }

        private static byte Hi(ushort value) => (byte)(value >> 8);
        private static byte Lo(ushort value) => (byte)(value & 0xFF);
    }
}
