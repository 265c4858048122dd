// Stand-in for the barcode scanner library SKScaner, which can't be had: a small working
// replacement with only the members the program calls. It reads codes from a serial port on a
// thread of its own (Mono's SerialPort does not raise DataReceived).
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace SKScaner
{
    public delegate void ScanEventHandler(string code);

    public class Scaner
    {
        public SerialPort _port;
        private Thread _reader;

        /// <summary>Raised on the reader thread with each code (the characters up to CR or LF).</summary>
        public event ScanEventHandler Scaned;

        public Scaner(string port, int speed)
        {
            _port = new SerialPort(port, speed, Parity.None, 8, StopBits.One);
        }

        public string ComName
        {
            get { return _port.PortName; }
        }

        public int Speed
        {
            get { return _port.BaudRate; }
        }

        public void StartScan()
        {
            _port.Open();
            _port.ReadTimeout = 200;
            _reader = new Thread(Read);
            _reader.IsBackground = true;
            _reader.Start();
        }

        public void StopScan()
        {
            if (_port.IsOpen) _port.Close();
            if (_reader != null) _reader.Join(1000);
        }

        private void Read()
        {
            StringBuilder code = new StringBuilder();
            while (_port.IsOpen)
            {
                int ch;
                try { ch = _port.ReadByte(); }
                catch (TimeoutException) { continue; }
                catch (Exception) { break; }
                if (ch == '\r' || ch == '\n')
                {
                    ScanEventHandler handler = Scaned;
                    if (code.Length > 0 && handler != null) handler(code.ToString());
                    code.Length = 0;
                }
                else if (ch >= 0) code.Append((char)ch);
            }
        }
    }
}
