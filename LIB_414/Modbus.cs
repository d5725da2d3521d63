/*
 * Reads and writes Modbus RTU registers over a serial port using the ModbusEcho.Device master.
 * Each call creates a new RTU master on the given port, copies the shared static timeout and retry
 * settings onto it, and performs one read or write. Any exception is passed on to the caller. The
 * port must be opened first with OpenPort. On a closed port, reads return a zero-filled array of
 * the requested length and writes do nothing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ModbusEcho.Device;

namespace ModbusEcho
{
    class Modbus
    {
        /// <summary>
        /// Shared by every call and copied onto each new master, so a change applies only to later
        /// calls.
        /// </summary>
        public static int ReadTimeout = 400;
        public static int WriteTimeout = 400;
        /// <summary>
        /// Copied into Transport.Retries on each call.
        /// </summary>
        public static int AttemptsModbus = 1;

        public static int ReadErrors { get; private set; }
        public static int WriteErrors { get; private set; }

        public static void OpenPort(SerialPort port)
        {
            port.Open();
        }

        public static void ClosePort(SerialPort port)
        {
            port.Close();
        }

        public static ushort[] ReadRegistersINPUT(SerialPort port, byte slaveAddress, ushort startAddress, ushort numRegisters)
        {
            // Preallocated so that a closed port yields numRegisters zeros, for example 3 gives
            // {0,0,0}. A successful read replaces it with the master's result.
            ushort[] ret = new ushort[numRegisters];
            if (port.IsOpen)
            {
                try
                {
                    ModbusSerialMaster mb = ModbusSerialMaster.CreateRtu(port);
                    mb.Transport.ReadTimeout = ReadTimeout;
                    mb.Transport.Retries = AttemptsModbus;
                    ret = mb.ReadInputRegisters(slaveAddress, startAddress, numRegisters);
                }
                catch (Exception)
                {
                    // A bare rethrow keeps the original stack trace for timeouts and slave errors.
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same flow as ReadRegistersINPUT, but reads holding registers instead of input registers.
        /// </summary>
        public static ushort[] ReadRegistersHOLD(SerialPort port, byte slaveAddress, ushort startAddress, ushort numRegisters)
        {
            ushort[] ret = new ushort[numRegisters];
            if (port.IsOpen)
            {
                try
                {
                    ModbusSerialMaster mb = ModbusSerialMaster.CreateRtu(port);
                    mb.Transport.ReadTimeout = ReadTimeout;
                    mb.Transport.Retries = AttemptsModbus;
                    ret = mb.ReadHoldingRegisters(slaveAddress, startAddress, numRegisters);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// With params, values can be passed inline. They go to consecutive addresses starting at
        /// startAddress.
        /// </summary>
        public static void WriteRegisters(SerialPort port, byte slaveAddress, ushort startAddress, params ushort[] registers)
        {
            if (port.IsOpen)
            {
                try
                {
                    ModbusSerialMaster mb = ModbusSerialMaster.CreateRtu(port);
                    // Write paths set only WriteTimeout, while reads set only ReadTimeout.
                    mb.Transport.WriteTimeout = WriteTimeout;
                    mb.Transport.Retries = AttemptsModbus;
                    mb.WriteMultipleRegisters(slaveAddress, startAddress, registers);
                }
                catch
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Writes one value with a single-register request instead of a multiple-register one.
        /// </summary>
        public static void WriteRegister(SerialPort port, byte slaveAddress, ushort startAddress, ushort register)
        {
            if (port.IsOpen)
            {
                try
                {
                    ModbusSerialMaster mb = ModbusSerialMaster.CreateRtu(port);
                    mb.Transport.WriteTimeout = WriteTimeout;
                    mb.Transport.Retries = AttemptsModbus;
                    mb.WriteSingleRegister(slaveAddress, startAddress, register);
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
