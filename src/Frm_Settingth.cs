/*
 * Dialog and holder for the cash register's serial port settings, which opens and closes the port
 * through the given PortManager. The port name, speed and connected flag live in fields that
 * survive across showings and are exposed read-only. SetConnections loads them from saved settings
 * and reconnects if the saved flag says so; its values appear in the lists only if it runs before
 * the form loads. Each connect or disconnect writes all three fields back to the settings, so the
 * saved flag follows the last result.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Kasbi_03_Property
{
    /// <summary>
    /// Настройки соединения с ККМ.
    /// </summary>
    public class Frm_Settingth : Form
    {
        private PortManager _portManager;
        /// <summary>
        /// Set only by Connect and the disconnect handler, and ShowState derives the controls from
        /// it.
        /// </summary>
        private bool _isConnect = false;
        private string _portName = "";
        /// <summary>
        /// Used until SetConnections or a connect click replaces it.
        /// </summary>
        private int _baudRate = 9600;

        private Label lbl_Port;
        private ComboBox cb_Port;
        private Label lbl_BaudRate;
        private ComboBox cb_BaudRate;
        private Button btn_Connect;
        private Button btn_Disconnect;
        private Button btn_Close;

        public Frm_Settingth(PortManager p_portManager)
        {
            InitializeComponent();
            _portManager = p_portManager;
        }

        public bool IsConnect
        {
            get { return _isConnect; }
        }

        public string PortName
        {
            get { return _portName; }
        }

        public int BaudRate
        {
            get { return _baudRate; }
        }

        //восстановление сохраненного соединения
        public void SetConnections()
        {
            Kasbi_03_Property.Properties.Settings def = new Kasbi_03_Property.Properties.Settings();
            _portName = def.KKMPort;
            _baudRate = def.KKMBaudRate;
            // A failure here is only recorded in _isConnect, and no message is shown.
            if (def.KKMIsConnect) Connect();
        }

        private bool Connect()
        {
            try
            {
                // Any exception from OpenPort counts as a failed connection.
                _portManager.OpenPort(_portName, _baudRate);
                _isConnect = true;
            }
            catch
            {
                _isConnect = false;
            }
            return _isConnect;
        }

        private void SaveConfiguration()
        {
            Kasbi_03_Property.Properties.Settings def = new Kasbi_03_Property.Properties.Settings();
            def.KKMPort = _portName;
            def.KKMBaudRate = _baudRate;
            def.KKMIsConnect = _isConnect;
            def.Save();
        }

        private void ShowState()
        {
            btn_Connect.Enabled = !_isConnect;
            btn_Disconnect.Enabled = _isConnect;
            cb_Port.Enabled = !_isConnect;
            cb_BaudRate.Enabled = !_isConnect;
        }

        private void Frm_Settingth_Load(object sender, EventArgs e)
        {
            // Clearing first keeps the port list from growing each time the form is loaded again.
            cb_Port.Items.Clear();
            cb_Port.Items.AddRange(SerialPort.GetPortNames());
            // The port list is editable, so a saved name that is not in GetPortNames still appears
            // as text.
            cb_Port.Text = _portName;
            // The speed list is a DropDownList, so an unlisted speed leaves nothing selected.
            cb_BaudRate.SelectedItem = _baudRate.ToString();
            ShowState();
        }

        private void btn_Connect_Click(object sender, EventArgs e)
        {
            _portName = cb_Port.Text;
            _baudRate = int.Parse(cb_BaudRate.Text);
            if (!Connect())
                MessageBox.Show("Не удалось открыть порт '" + _portName + "'.\n Проверьте подключение ККМ и конфигурацию порта обмена.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Saved even after a failed attempt, so the chosen port is kept with the flag set to
            // false.
            SaveConfiguration();
            ShowState();
        }

        private void btn_Disconnect_Click(object sender, EventArgs e)
        {
            _portManager.ClosePort();
            // The flag is cleared without checking the outcome of ClosePort and then saved.
            _isConnect = false;
            SaveConfiguration();
            ShowState();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Port = new System.Windows.Forms.Label();
            this.cb_Port = new System.Windows.Forms.ComboBox();
            this.lbl_BaudRate = new System.Windows.Forms.Label();
            this.cb_BaudRate = new System.Windows.Forms.ComboBox();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.btn_Disconnect = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Port
            // 
            this.lbl_Port.AutoSize = true;
            this.lbl_Port.Location = new System.Drawing.Point(12, 15);
            this.lbl_Port.Name = "lbl_Port";
            this.lbl_Port.Text = "Порт:";
            // 
            // cb_Port
            // 
            this.cb_Port.Location = new System.Drawing.Point(90, 12);
            this.cb_Port.Name = "cb_Port";
            this.cb_Port.Size = new System.Drawing.Size(180, 21);
            this.cb_Port.TabIndex = 0;
            // 
            // lbl_BaudRate
            // 
            this.lbl_BaudRate.AutoSize = true;
            this.lbl_BaudRate.Location = new System.Drawing.Point(12, 42);
            this.lbl_BaudRate.Name = "lbl_BaudRate";
            this.lbl_BaudRate.Text = "Скорость:";
            // 
            // cb_BaudRate
            // 
            this.cb_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_BaudRate.Items.AddRange(new object[] {
            "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
            this.cb_BaudRate.Location = new System.Drawing.Point(90, 39);
            this.cb_BaudRate.Name = "cb_BaudRate";
            this.cb_BaudRate.Size = new System.Drawing.Size(180, 21);
            this.cb_BaudRate.TabIndex = 1;
            // 
            // btn_Connect
            // 
            this.btn_Connect.Location = new System.Drawing.Point(12, 75);
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.Size = new System.Drawing.Size(82, 23);
            this.btn_Connect.TabIndex = 2;
            this.btn_Connect.Text = "Подключить";
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // btn_Disconnect
            // 
            this.btn_Disconnect.Location = new System.Drawing.Point(100, 75);
            this.btn_Disconnect.Name = "btn_Disconnect";
            this.btn_Disconnect.Size = new System.Drawing.Size(82, 23);
            this.btn_Disconnect.TabIndex = 3;
            this.btn_Disconnect.Text = "Отключить";
            this.btn_Disconnect.Click += new System.EventHandler(this.btn_Disconnect_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(188, 75);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(82, 23);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Закрыть";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm_Settingth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 110);
            this.Controls.Add(this.lbl_Port);
            this.Controls.Add(this.cb_Port);
            this.Controls.Add(this.lbl_BaudRate);
            this.Controls.Add(this.cb_BaudRate);
            this.Controls.Add(this.btn_Connect);
            this.Controls.Add(this.btn_Disconnect);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Settingth";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки соединения ККМ";
            this.Load += new System.EventHandler(this.Frm_Settingth_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
