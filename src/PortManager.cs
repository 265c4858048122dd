/*
 * Wraps one serial port (8 data bits, no parity, one stop bit) for request and reply exchanges:
 * WriteByteToPort sends a request, then ReadByteFromPort gathers the answer until the line goes
 * quiet.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Kasbi_03_Property
{
    /// <summary>
    /// Порт обмена с ККМ.
    /// </summary>
    public class PortManager
    {
        /// <summary>
        /// Created unopened, so ClosePort and IsOpen work before any OpenPort call.
        /// </summary>
        private SerialPort _port = new SerialPort();

        private int _firstByteTimeout = 1000;           //ожидание первого байта ответа, мс
        private int _quietTimeout = 100;                //пауза, завершающая ответ, мс

        public void OpenPort(string p_portName, int p_baudRate)
        {
            ClosePort();
            _port = new SerialPort(p_portName, p_baudRate, Parity.None, 8, StopBits.One);
            _port.Open();
        }

        public void ClosePort()
        {
            if (_port.IsOpen) _port.Close();
        }

        public void WriteByteToPort(byte[] p_mas)
        {
            _port.Write(p_mas, 0, p_mas.Length);
        }

        //собирает один ответ ККМ; пустой массив, если ответа нет
        public byte[] ReadByteFromPort()
        {
            List<byte> answer = new List<byte>();
            try
            {
                _port.ReadTimeout = _firstByteTimeout;
                answer.Add((byte)_port.ReadByte());
                // Each later byte must come within 100 ms, and the timeout that ends the loop is
                // the normal end of a reply: a 5-byte reply returns about 100 ms after its last
                // byte.
                _port.ReadTimeout = _quietTimeout;
                while (true) answer.Add((byte)_port.ReadByte());
            }
            catch (TimeoutException)
            { }
            return answer.ToArray();
        }
    }
}
