/*
 * Holds a serial port and opens or closes it through the Modbus helpers.
 */
using System.IO.Ports;
using ModbusEcho;

namespace LIB_414
{
    public class Connection
    {
        public SerialPort Port { get; set; }
        
        private bool PortIsOpen => Port != null && Port.IsOpen;

        public void OpenPort()
        {
            // A port that is already open is closed before it is opened again.
            ClosePort();
            Modbus.OpenPort(Port);
        }

        public void ClosePort()
        {
            if (PortIsOpen)
                Modbus.ClosePort(Port);
        }
    }
}
