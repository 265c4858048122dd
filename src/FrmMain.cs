/*
 * Edits a goods table held in _dt_GoodTable and bound to the grid, and moves it between XML files
 * and the memory of a cash register reached through PortManager. Reading walks the record area 54
 * bytes at a time. Each 27-byte record is decoded into a row, and its 3-byte sales counter is
 * fetched from a second area that starts where the records end. Writing encodes the rows back and
 * sends them in 16- and 11-byte chunks with their counters, then ends both areas with FF FF FF.
 * Edits go through a Frm_GoogManager dialog that finds rows by RecordNumber minus one, so
 * RecordNumber must stay 1..n in row order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SKScaner;
using CrystalDecisions.Shared;



namespace Kasbi_03_Property
{
    public class FrmMain : Form
    {
        /// <summary>
        /// Holds the cash register connection state. ShowStatus, the read and write commands and
        /// the connection menu items all read or display it.
        /// </summary>
        private Frm_Settingth _frmSettings;
        /// <summary>
        /// The same instance is handed to _frmSettings, so the port that form configures is the one
        /// ReadBytesFromAdress and WriteMassiveData send through.
        /// </summary>
        private PortManager _portManager;
        /// <summary>
        /// Null when no scanner is open. ShowStatus reports that case, and the goods dialog
        /// receives the value as is.
        /// </summary>
        private Scaner _scaner;

        /// <summary>
        /// The single goods table. InitiliseGoodTable replaces it with a new empty instance, so a
        /// reference kept across a new, open or read points at a table the grid no longer shows.
        /// </summary>
        private DataTable _dt_GoodTable;

        /// <summary>
        /// A new instance is created for every add or edit. AddNewGood and UpdateGood read its
        /// fields when its Apply button is clicked.
        /// </summary>
        private Frm_GoogManager _frmGoodManager;

        private string _filter = "Файл настоек ККМ 'Касби-03' (*.xml)|*.xml";
        /// <summary>
        /// Record layout used in both directions: bytes 0–2 hold the price in hundredths, 3–9 the
        /// code and department as 7 BCD bytes, 10–25 the 16-byte name passed through the 866/1251
        /// helpers, and 26 a checksum.
        /// </summary>
        private int _recordLength = 27;                                 //длинна одной записи в базе товаров
        /// <summary>
        /// Reads step from here by 54 bytes (two records) per request, while writes step by 27
        /// bytes per record.
        /// </summary>
        private Int16 _startBaseRecordAdress = 0x0078;                  //Начало базы товаров 
        /// <summary>
        /// Also the first address of the sales counter area, where ReadGoodBase and WriteBase both
        /// start their 3-byte counters. The 0x1CB4 − 0x0078 = 7228 bytes hold 267 whole 27-byte
        /// records (7209 bytes).
        /// </summary>
        private Int16 _endBaseRecordAdress = 0x1CB4;                    //Конец базы товаров 
        /// <summary>
        /// Used only as the progress bar maximum during reads and writes.
        /// </summary>
        private int _recordCount = 267;


        #region Components
        private IContainer components;

        private StatusStrip ss_Main;
        private ToolStripStatusLabel toolStripStatusLabel_Port;
        private ToolStripStatusLabel toolStripStatusLabel_BaudRate;
        private MenuStrip ms_Main;
        private ToolStripMenuItem tsmi_Command;
        private ToolStripMenuItem tsmi_Write;
        private ToolStripMenuItem tsmi_Read;
        private ToolStripMenuItem tsmi_Options;
        private ToolStripButton tsb_Read;
        private ToolStripButton tsb_Write;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tSL_Work;
        private ToolStrip ts_Command;
        private ToolStripStatusLabel tssl_ComNumber;
        private ToolStripStatusLabel tssl_Speed;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel tssl_Connections;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private Panel panel7;
        private Panel panel9;
        private ToolStripMenuItem tsmi_Help;
        private ToolStripMenuItem tsmi_File;
        private ToolStripMenuItem tsmi_NewBase;
        private ToolStripMenuItem tsmi_OpenBase;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmi_SaveBase;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmi_Exit;
        private ToolStripButton tsb_NewBase;
        private ToolStripButton tsb_OpenBase;
        private ToolStripButton tsb_SaveBase;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsb_Help;
        private ToolStripSeparator toolStripSeparator7;
        private DataGridView dgv_Table;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripProgressBar tspb_Progress;
        private ToolStripButton tsb_AddGood;
        private ToolStripButton tsb_DelGood;
        private ToolStripMenuItem tsmi_AddGood;
        private ToolStripMenuItem tsmi_EditGood;
        private ToolStripMenuItem tsmi_DelGood;
        private ToolStripButton tsb_EditGood;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmi_Report;
        private ToolStripMenuItem tsmi_SaledReport;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tssl_ScanerConnect;
        private ToolStripMenuItem tsmi_ConnectionOptions;
        private ToolStripMenuItem tsmi_ConnectKKM;
        private ToolStripMenuItem tsmi_ConnectScaner;
        private DataGridViewTextBoxColumn RecordNumber;
        private DataGridViewTextBoxColumn GoodCode;
        private DataGridViewTextBoxColumn GoodName;
        private DataGridViewTextBoxColumn Dept;
        private DataGridViewTextBoxColumn GoodPrice;
        private DataGridViewTextBoxColumn GoodSaled;
        private ToolStripSplitButton tsb_Settingths;
        private ToolStripMenuItem настройкиСоединенияККМToolStripMenuItem;
        private ToolStripMenuItem настройкиСоединенияСканераШКToolStripMenuItem;
        #endregion

        public FrmMain()
        {
            InitializeComponent();
            // Keeps the grid to the designer's six columns, which bind to the table columns by
            // DataPropertyName.
            dgv_Table.AutoGenerateColumns = false;

            //Настройка соединения
            _portManager = new PortManager();
            // The settings form is built and told to connect before ShowStatus runs, because
            // ShowStatus reads its IsConnect, PortName and BaudRate.
            _frmSettings = new Frm_Settingth(_portManager);
            _frmSettings.SetConnections();

            //Подключение сканера
            InitiliseScaner();


            //создание пустой таблицы
            InitiliseGoodTable();
            // Runs last so that both the port state and the scanner opened above are reported.
            ShowStatus();

        }

        #region Инициализация
        //инициализация базы данных
        private void InitiliseGoodTable()
        {
            // Creates a fresh table on each call, and rebinding the grid drops every row shown
            // before. Column order matters: UpdateRecordNumber writes index 0 as RecordNumber, and
            // file loads copy values by position.
            _dt_GoodTable = new DataTable("GoodTable");
            _dt_GoodTable.Columns.Add("RecordNumber", typeof(int));
            _dt_GoodTable.Columns.Add("GoodCode", typeof(string));
            _dt_GoodTable.Columns.Add("GoodName", typeof(string));
            _dt_GoodTable.Columns.Add("Dept", typeof(int));
            _dt_GoodTable.Columns.Add("GoodPrice", typeof(double));
            _dt_GoodTable.Columns.Add("GoodSaled", typeof(double));

            dgv_Table.DataSource = _dt_GoodTable;
        }

        /// <summary>
        /// Fills the status bar from the settings form's connection state and from whether _scaner
        /// is null. Port name and speed are cleared when there is no connection.
        /// </summary>
        private void ShowStatus()
        {
            if (_frmSettings.IsConnect)
            {
                tssl_ComNumber.Text = _frmSettings.PortName;
                tssl_Speed.Text = _frmSettings.BaudRate + " бод";
                tssl_Connections.Text = "Установлено";
            }
            else
            {
                tssl_ComNumber.Text = "";
                tssl_Speed.Text = "";
                tssl_Connections.Text = "Не установлено";
            }

            if (_scaner != null) tssl_ScanerConnect.Text = "Установлено";
            else tssl_ScanerConnect.Text = "Не установлено";
        }

        private void AskExit(FormClosingEventArgs e)
        {
            DialogResult res = MessageBox.Show("Вы действительно хотите завершить работу с приложением?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // Answering No cancels the close. Any other answer closes the port before the form
            // goes away.
            if (res == DialogResult.No) e.Cancel = true;
            else _portManager.ClosePort();
        }

        #endregion

        #region Управления таблицей товаров

        #region Добавление товара

        //Работа с товаром---------------------------------------------------------------------------------------
        private void AddNewGood(Object sender, EventArgs e)
        {
            // Runs when the dialog's Apply button is clicked. Each of the three empty-field checks
            // shows a message and returns before anything is added.
            if (_frmGoodManager.tb_Code.Text.Length == 0)
            {
                MessageBox.Show("Введите код товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (_frmGoodManager.tb_Name.Text.Length == 0)
            {
                MessageBox.Show("Введите наименование товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (_frmGoodManager.tb_Price.Text.Length == 0)
            {
                MessageBox.Show("Введите цену товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Rejects duplicate codes. Quotes are doubled for the filter syntax, so the code O'K
            // becomes GoodCode='O''K'.
            DataRow[] findGood = _dt_GoodTable.Select("GoodCode='" + _frmGoodManager.tb_Code.Text.Replace("'", "''") + "'");

            if (findGood.Length != 0)
            {
                MessageBox.Show("Товар с кодом '" + _frmGoodManager.tb_Code.Text
                    + "' уже существует.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            DataRow dr = _dt_GoodTable.NewRow();
            // New rows go last, so numbering them Count + 1 keeps RecordNumber equal to row
            // position + 1, which editing and deleting depend on.
            dr["RecordNumber"] = (_dt_GoodTable.Rows.Count + 1).ToString();
            dr["GoodCode"] = _frmGoodManager.tb_Code.Text;
            dr["GoodName"] = _frmGoodManager.tb_Name.Text;
            dr["Dept"] = _frmGoodManager.nud_Dept.Value.ToString();
            dr["GoodPrice"] = _frmGoodManager.tb_Price.Text;
            // Every new good starts with zero sold.
            dr["GoodSaled"] = "0";
            _dt_GoodTable.Rows.Add(dr);

            dgv_Table.Refresh();
        }

        #endregion

        #region Редактирование товара

        private void UpdateGood(Object sender, EventArgs e)
        {

            // Runs the same checks as AddNewGood, then overwrites the row at the dialog's
            // _recNumber index. The code field is not written back, and the sold quantity is reset
            // to zero on every edit.
            if (_frmGoodManager.tb_Code.Text.Length == 0)
            {
                MessageBox.Show("Введите код товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (_frmGoodManager.tb_Name.Text.Length == 0)
            {
                MessageBox.Show("Введите наименование товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (_frmGoodManager.tb_Price.Text.Length == 0)
            {
                MessageBox.Show("Введите цену товара.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            _dt_GoodTable.Rows[_frmGoodManager._recNumber]["GoodName"] = _frmGoodManager.tb_Name.Text;
            _dt_GoodTable.Rows[_frmGoodManager._recNumber]["Dept"] = _frmGoodManager.nud_Dept.Value.ToString();
            _dt_GoodTable.Rows[_frmGoodManager._recNumber]["GoodPrice"] = _frmGoodManager.tb_Price.Text ;
            _dt_GoodTable.Rows[_frmGoodManager._recNumber]["GoodSaled"] = "0";
            dgv_Table.Refresh();
        }

        #endregion

        #region Удаление товара

        private void DelGood(int p_recNumber)
        {
            // The code never calls AcceptChanges, so Delete removes a row outright and every later
            // index shifts down by one. For that reason callers delete from the highest index
            // first.
            _dt_GoodTable.Rows[p_recNumber].Delete();
            dgv_Table.Refresh();
        }

        //обновляем поля RecordNumber
        private void UpdateRecordNumber()
        {
            // Renumbers the rows 1..n in their current order, which restores the rule RecordNumber
            // = position + 1.
            int i = 1;
            foreach (DataRow dr in _dt_GoodTable.Rows)
            {
                dr[0] = i;
                i++;
            }
        
        }
        #endregion

        #endregion

        #region Подключение скнера ШК

        private void InitiliseScaner()
        {
            Kasbi_03_Property.Properties.Settings def = new Kasbi_03_Property.Properties.Settings();

            // Opens the scanner only when the saved settings say it was connected. Any failure
            // while opening or starting it leaves _scaner null, so the status shows no scanner.
            if (def.ScanerIsConnect)
            {
                try
                {
                    _scaner = new Scaner(def.ScanerPort, def.ScanerBaudRate);
                    _scaner.StartScan();
                }
                catch
                {
                    _scaner = null;
                }
            }
        }

        private void SaveScanerConfiguration()
        {
            Kasbi_03_Property.Properties.Settings def = new Kasbi_03_Property.Properties.Settings();
            try
            {
                // With no scanner only the connected flag is cleared, and the last port and speed
                // stay stored. Otherwise the port, speed and current open state are saved. Any
                // error while saving is ignored.
                if (_scaner == null)
                {
                    def.ScanerIsConnect = false;
                }
                else
                {
                    def.ScanerPort = _scaner.ComName;
                    def.ScanerBaudRate = _scaner.Speed;
                    def.ScanerIsConnect = _scaner._port.IsOpen;

                }

                def.Save();
            }
            catch
            { }

        }
        #endregion

        #region Работа с ККМ

        #region Чтение данных с ККМ
        private void ReadGoodBase()
        {
            // Starts from an empty table, so a read always replaces the current goods rather than
            // merging with them.
            InitiliseGoodTable();

            tspb_Progress.Maximum = _recordCount;
            tspb_Progress.Value = 0;

            // recordAdress walks the record area while _repCountAdress walks the counter area in
            // step, one 3-byte counter per decoded record.
            Int16 recordAdress = _startBaseRecordAdress;

            Int16 _repCountAdress = _endBaseRecordAdress;

            bool isEndBase = false;

            // Any failed exchange throws to the catch below. The catch reports the failure and
            // leaves an empty table instead of a partial one.
            try
            {

                //проверка наличия записи в таблице
                while (recordAdress < _endBaseRecordAdress && !isEndBase)
                {
                    byte[] bm;
                    // One request returns two records. The first pass reads 0x0078–0x00AD, and the
                    // second starts at 0x0078 + 54 = 0x00AE.
                    int res = ReadBytesFromAdress(out bm, 54, recordAdress);
                    if (res == 0)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            byte[] m = new byte[_recordLength];
                            Array.Copy(bm, i * _recordLength, m, 0, _recordLength);
                            DataRow dr = GetRecordFromMas(m);

                            // A null record is either the end marker (first three bytes FF) or a
                            // record that failed to decode. Either one ends the read, including
                            // the rest of the current pair.
                            if (dr == null)
                            {
                                isEndBase = true;
                                break;
                            }

                            byte[] bc;
                            res = ReadBytesFromAdress(out bc, 3, _repCountAdress);
                            if (res == 0)
                            {
                                double count = 0;
                                // An erased counter, FF FF FF, counts as zero sold.
                                if (bc[0] == 255 && bc[1] == 255 && bc[2] == 255) count = 0;
                                else count = CommonOperationClass.GetLongFromByteMas(bc);

                                // Counters hold thousandths, so a stored 1500 becomes 1.5.
                                dr["GoodSaled"] = count / 1000;

                                _repCountAdress += 3;


                                // Each row is numbered as it is appended, which keeps RecordNumber
                                // equal to position + 1.
                                dr[0] = (_dt_GoodTable.Rows.Count + 1).ToString();
                                _dt_GoodTable.Rows.Add(dr);

                                tspb_Progress.Value += 1;
                            }
                            else throw new System.Exception();
                        }
                    }
                    else throw new System.Exception();




                    recordAdress += 54;

                }
            }
            catch
            {
                MessageBox.Show("Чтение базы товаров невозможно.\n Проверьте подключение ККМ и конфигурацию порта обмена.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //Загружаем пустую таблицу
                InitiliseGoodTable();
                return ;
            }

            
            tspb_Progress.Value = _recordCount;
            MessageBox.Show("Чтение базы товаров завершено.",
                "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            tspb_Progress.Value = 0;
        }

        private int ReadBytesFromAdress(out byte[] p_mas, int p_countReadingByte, Int16 p_adress)
        {
            // Builds an 11-byte read request: 0xA1 0x00 0x00, the byte count, two address bytes,
            // 0xF0, three zeros and a checksum. Returns 0 with the data in p_mas, or -1 with p_mas
            // null.
            byte[] command = new byte[11];                      //Команда для чтения отдельной записи товара ККМ

            command[0] = 0xA1;
            command[1] = 0x00;
            command[2] = 0x00;
            // The count is cast to a single byte. This file asks for 54 or 3 bytes.
            command[3] = (byte)p_countReadingByte;
            byte[] r = CommonOperationClass.GetByteMasFromShort(p_adress);
            // The address bytes are placed in the reverse of the order in which
            // GetByteMasFromShort returns them.
            command[4] = r[1];
            command[5] = r[0];
            command[6] = 0xF0;
            command[7] = 0x00;
            command[8] = 0x00;
            command[9] = 0x00;
            command[10] = 0x00;

            // Sums the header bytes with wraparound at 256 and stores 0xFF minus the sum. For 54
            // bytes at 0x0078: A1 + 36 + 78 + F0 = 0x23F, the low byte is 0x3F, and the checksum
            // is 0xC0.
            byte kontrol = 0x00;
            foreach (byte bt in command)
            {
                kontrol += bt;
            }
            command[10] = (byte)(0xFF - kontrol);

            _portManager.WriteByteToPort(command);
            byte[] mas = _portManager.ReadByteFromPort();
            p_mas = new byte[p_countReadingByte];

            // A valid reply is the 11-byte header, the data and one trailing byte, which makes 66
            // bytes for a 54-byte read. Any other length counts as failure.
            if (mas.Length == (12 + p_countReadingByte))
            {
                Array.Copy(mas, 11, p_mas, 0, p_countReadingByte);
                return 0;
            }
            else
            {
                p_mas = null;
                return -1;
            }


        }

        //возвращает товар
        private DataRow GetRecordFromMas(byte[] p_mas)
        {

            // Returns null for a slice of the wrong length, for the end marker, or when any field
            // fails to decode. ReadGoodBase treats every null as the end of the base.
            if (p_mas.Length != _recordLength)
                return null;

            if ((p_mas[0]==0xFF)&&(p_mas[1]==0xFF)&&(p_mas[2]==0xFF))
                return null;

            try
            {
                string price;                     //Цена
                string code;                    //Код товара
                string name;                      //наименование товара
                string dept = "";                         //отдел


                byte[] m = new byte[3];
                Array.Copy(p_mas, 0, m, 0, 3);
                // The price is stored in hundredths, so 12345 becomes 123.45. The string is
                // converted again when it is assigned to the double column.
                price = Convert.ToString((double)CommonOperationClass.GetLongFromByteMas(m) / 100);


                m = new byte[7];
                Array.Copy(p_mas, 3, m, 0, 7);
                // 7 BCD bytes give 14 digits: the code, padded to 13 with spaces, then the
                // department digit.
                string s1 = CommonOperationClass.GetStringFromBCD(m);
                code = s1.Substring(0, 13).TrimEnd(' ');
                // The stored department digit is zero-based, so 0 is shown as department 1.
                dept = Convert.ToString(int.Parse(s1.Substring(13, 1)) + 1);

                m = new byte[16];
                Array.Copy(p_mas, 10, m, 0, 16);
                // The name occupies bytes 10–25. Byte 26, the checksum, is not checked on read.
                name = CommonOperationClass.ConvertFrom_866_To_1251(m);


                // NewRow only creates a row with the table's columns. The caller sets RecordNumber
                // and GoodSaled and then adds the row.
                DataRow product = _dt_GoodTable.NewRow();

                product["GoodCode"] = code;
                product["GoodName"] = name;
                product["Dept"] = dept;
                product["GoodPrice"] = price;

                return product;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Запись данных

        private void WriteGoodBase()
        {
            // Wraps WriteBase with a success or failure message. The connection is checked
            // earlier, in tsmi_Write_Click.
            if (WriteBase())
                MessageBox.Show("База товаров успешно сохранена.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("Сохранение базы товаров невозможно.\n Проверьте подключение ККМ, конфигурацию порта обмена и текушее состояние ККМ.",
                "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private byte[] ConvertRecordToByte(DataRow _dr)
        {
            // Does the inverse of GetRecordFromMas. Any exception yields an empty array, which
            // WriteBase treats as failure.
            byte[] packet = new byte[_recordLength];

            try
            {

                //Записываем цену
                string s = _dr["GoodPrice"].ToString();
                // Converts the price to hundredths with rounding, so 12.5 becomes 1250. The first
                // three bytes of the helper's result are reversed before they are copied to bytes
                // 0–2.
                byte[] bm = CommonOperationClass.GetByteMasFromLong((long)Math.Round(double.Parse(s) * 100));
                Array.Reverse(bm, 0, 3);
                Array.Copy(bm, 0, packet, 0, 3);

                //записываем код + отдел
                s = _dr["GoodCode"].ToString();
                while (s.Length < 13) s += " ";
                // Pads the code to 13 characters and stores the department one lower, giving 14
                // digits for the 7 BCD bytes. Code "123" in department 2 becomes "123", ten
                // spaces, then "1".
                s += Convert.ToString(int.Parse(_dr["Dept"].ToString()) - 1);
                bm = CommonOperationClass.GetBCDFromString(s);
                Array.Copy(bm, 0, packet, 3, 7);

                //записываем наименование товара
                s = _dr["GoodName"].ToString();
                while (s.Length < 16) s += " ";
                // Names are padded to 16 characters, and only the first 16 converted bytes are
                // copied.
                bm = CommonOperationClass.ConvertFrom_1251_To_866(s);
                Array.Copy(bm, 0, packet, 10, 16);

                // The checksum is the low byte of the sum of bytes 0–25 (byte 26 is still zero
                // here). It is raised by one when even, so it is always odd: a sum of 0x40 is
                // stored as 0x41.
                byte kontrSumm = 0;
                foreach (byte bt in packet)
                {
                    kontrSumm += bt;
                }

                if (kontrSumm % 2 == 0) kontrSumm += 1;

                packet[26] = kontrSumm;

                return packet;
            }
            catch
            {
                return new byte[0];
            }
        }

        private bool WriteBase()
        {
            tspb_Progress.Maximum = _recordCount;
            tspb_Progress.Value = 0;

            // Both addresses advance together, 27 bytes per record and 3 per counter. Row n
            // (counting from 0) therefore lands at 0x0078 + 27n, with its counter at 0x1CB4 + 3n.
            Int16 recordAdress = _startBaseRecordAdress;
            Int16 _repCountAdress = _endBaseRecordAdress;

            foreach (DataRow dr in _dt_GoodTable.Rows)
            {
                byte[] mas = ConvertRecordToByte(dr);

                // Returns false at the first failure. Writes already sent stay on the device.
                if (mas.Length == 0) return false;

                // Each 27-byte record goes out as a 16-byte write followed by an 11-byte write.
                byte[] currentMas = new byte[16];
                Array.Copy(mas, 0, currentMas, 0, 16);
                if (!WriteMassiveData(currentMas, recordAdress)) return false;

                recordAdress += 16;

                currentMas = new byte[11];
                Array.Copy(mas, 16, currentMas, 0, 11);
                if (!WriteMassiveData(currentMas, recordAdress)) return false;


                recordAdress += 11;

                currentMas=new byte[3];
                string countStr = dr["GoodSaled"].ToString();
                // Stores the sold quantity in thousandths with rounding, so 2.5 becomes 2500. The
                // first three helper bytes are reversed, as with the price.
                byte[] bm = CommonOperationClass.GetByteMasFromLong((long)Math.Round(double.Parse(countStr) * 1000));
                Array.Reverse(bm, 0, 3);
                Array.Copy(bm, 0, currentMas, 0, 3);

                if (!WriteMassiveData(currentMas, _repCountAdress)) return false;

                _repCountAdress += 3;
                tspb_Progress.Value += 1;
            }

            // Writes FF FF FF after the last record and after the last counter to mark the end:
            // GetRecordFromMas stops on the first marker, and ReadGoodBase reads an FF FF FF
            // counter as zero. For an empty table both markers go to the very start of their
            // areas.
            if (!WriteMassiveData(new byte[] { 0xFF, 0xFF, 0xFF }, recordAdress))
                return false;

            if (!WriteMassiveData(new byte[] { 0xFF, 0xFF, 0xFF }, _repCountAdress))
                return false;


            tspb_Progress.Value = _recordCount;
            tspb_Progress.Value = 0;
            return true;
        }

        private bool WriteMassiveData(byte[] p_mas, Int16 p_adress)
        {
            // The request uses the same 11-byte header as a read, except that byte 1 is 0x01 and
            // byte 3 is the data length. The data follows, then one data checksum byte.
            byte[] command = new byte[12 + p_mas.Length];

            command[0] = 0xA1;
            command[1] = 0x01;
            command[2] = 0x00;
            command[3] = (byte)(p_mas.Length);

            byte[] add = CommonOperationClass.GetByteMasFromShort(p_adress);

            command[4] = add[1];
            command[5] = add[0];
            command[6] = 0xF0;
            command[7] = 0x00;
            command[8] = 0x00;
            command[9] = 0x00;
            command[10] = 0x00;

            byte kontrSumm = 0;
            // The header checksum covers bytes 0–9 only and is stored as 0xFF minus their sum.
            for (int i = 0; i < 10; i++)
            {
                kontrSumm += command[i];
            }
            command[10] = (byte)(0xFF - kontrSumm);

            Array.Copy(p_mas, 0, command, 11, p_mas.Length);

            // The trailing byte is the plain sum of the data bytes with wraparound at 256. For FF
            // FF FF the sum is 0x2FD, so 0xFD is stored.
            kontrSumm = 0;
            foreach (byte bt in p_mas)
            {
                kontrSumm += bt;
            }
            command[command.Length - 1] = kontrSumm;

            _portManager.WriteByteToPort(command);



            byte[] mas = _portManager.ReadByteFromPort();
            // Any non-empty reply counts as success, and its contents are not inspected.
            if (mas.Length == 0) return false;
            else return true;
        }

        #endregion

        #endregion

        #region Обработчики событий
        
        #region Форма
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including the one from tsmi_Exit_Click, goes through the confirmation.
            AskExit(e);
        }

        #endregion

        #region Заметки
        #endregion

        #region Команды


        private void tsmi_ComSettings_Click(object sender, EventArgs e)
        {
            _frmSettings.ShowDialog();
            // Refreshes the status bar after the settings dialog closes, since the dialog may have
            // changed the port.
            ShowStatus();
        }

        private void tsmi_Write_Click(object sender, EventArgs e)
        {
            // Writes only when the settings form reports a connection.
            if (_frmSettings.IsConnect)
            {
                WriteGoodBase();
            }
            else MessageBox.Show("Запись базы товаров невозможна, поскольку не установлено соединение с ККМ.",
                "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void tsmi_Read_Click(object sender, EventArgs e)
        {
            if (_frmSettings.IsConnect)
            {
                // Unbinds the grid during the read, then rebinds it to whichever table the read
                // left, full or empty.
                dgv_Table.DataSource = null;
                ReadGoodBase();
                dgv_Table.DataSource = _dt_GoodTable;
            }
            else
                MessageBox.Show("Чтение настроек невозможно, поскольку не установлено соединение с ККМ.",
                "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        private void tsmi_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tssl_Connections_Click(object sender, EventArgs e)
        {
            _frmSettings.ShowDialog();
            ShowStatus();
        }

        private void tsmi_Help_Click(object sender, EventArgs e)
        {

            // The help file is looked up by a relative path, so it is found only when the current
            // working directory contains it.
            if (File.Exists(@"Kasbi_03K Good Base Help.chm"))
                System.Diagnostics.Process.Start(@"Kasbi_03K Good Base Help.chm");
            else
                MessageBox.Show("Файл справки не найден.Повторная установка приложения исправит эту проблему.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
       
        }

        private void tsmi_AddGood_Click(object sender, EventArgs e)
        {
            // Passes no row to the dialog and wires Apply to AddNewGood.
            _frmGoodManager = new Frm_GoogManager(null, _scaner);
            _frmGoodManager.btn_Apply.Click += new EventHandler(AddNewGood);
            _frmGoodManager.ShowDialog();
        }

        private void tsmi_EditGood_Click(object sender, EventArgs e)
        {
            if (_dt_GoodTable.Rows.Count == 0)
            {
                MessageBox.Show("База товаров не содержит ни одной записи.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Uses the first selected row's RecordNumber minus one as the table index. This works
            // only while RecordNumber equals position + 1.
            int selectedRecordNumber = int.Parse(dgv_Table.SelectedRows[0].Cells[0].Value.ToString());
            _frmGoodManager = new Frm_GoogManager(_dt_GoodTable.Rows[selectedRecordNumber - 1],_scaner);
            _frmGoodManager.btn_Apply.Click += new EventHandler(UpdateGood);
            _frmGoodManager.ShowDialog();
        }

        private void tsmi_DelGood_Click(object sender, EventArgs e)
        {
            if (_dt_GoodTable.Rows.Count == 0)
            {
                MessageBox.Show("База товаров не содержит ни одной записи.",
                    "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //запрашиваем подтверждение на удаление записей
            if (MessageBox.Show("Вы уверены, что хотите удалить выбранные товары?", "Внимание",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //Проверяем все выделенные строки
                int[] deleted = new int[dgv_Table.SelectedRows.Count];
                int i = 0;

                foreach (DataGridViewRow dgvr in dgv_Table.SelectedRows)
                {
                    // Cells[0] is the RecordNumber column, and the cast relies on the int value
                    // that column holds.
                    deleted[i] = (int)dgvr.Cells[0].Value;
                    i++;
                }

                //удаляем записи начиная с последней
                Array.Sort(deleted);
                // Sorts in descending order: selections 2, 5 and 3 delete indices 4, 2 and 1 in
                // that order, so each removal leaves the smaller indices valid.
                Array.Reverse(deleted);
                foreach (int j in deleted)
                {
                    DelGood(j - 1);
                }

                // Closes the gaps in numbering that the deletions left.
                UpdateRecordNumber();
            }



        }
        #endregion

        #region Файл
        private void tsmi_NewBase_Click(object sender, EventArgs e)
        {
            // Replaces the table with an empty one and rebinds the grid, without asking first and
            // without saving.
            InitiliseGoodTable();
        }

        private void tsmi_OpenBase_Click(object sender, EventArgs e)
        {
            try
            {

                OpenFileDialog open = new OpenFileDialog();
                open.Filter = _filter;
                if (open.ShowDialog() == DialogResult.OK)
                {
                    DataSet ds = new DataSet();
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // Refuses DTD processing and sets no resolver, so the reader does not fetch
                    // external resources.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(open.FileName, readerSettings))
                    {
                        ds.ReadXml(reader);
                    }
                    InitiliseGoodTable();
                    // Copies the rows of the file's first table by position into a fresh table, so
                    // the file's column order must match InitiliseGoodTable's. Any error empties
                    // the table, and the finally block rebinds the grid in either case.
                    foreach (DataRow _dr in ds.Tables[0].Rows)
                    { _dt_GoodTable.Rows.Add(_dr.ItemArray); }
                }
            }
            catch
            {
                InitiliseGoodTable();
                MessageBox.Show("База товаров не может быть загружена из указанного файла.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                dgv_Table.DataSource = _dt_GoodTable;
            }
        }

        private void tsmi_SaveBase_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = _filter;

                //имя файла по умолчанию "SmenaReport (текущая дата)"
                string fileName = "SmenaReport(" + DateTime.Now.ToShortDateString() + ")";
                // Replaces the dots of the short date with underscores in the default file name.
                fileName = fileName.Replace('.', '_');
                save.FileName = fileName;

                if (save.ShowDialog() == DialogResult.OK)
                {
                    DataSet ds = new DataSet(DateTime.Now.ToShortDateString());
                    ds.Tables.Add(_dt_GoodTable.Copy());
                    // Writes a copy of the table together with its schema, and forces the
                    // extension to .xml whatever the user typed.
                    ds.WriteXml(Path.ChangeExtension(save.FileName, ".xml"), XmlWriteMode.WriteSchema);
                    ds = null;

                }

            }
            catch (System.Exception exs)
            {
                MessageBox.Show("Соханение базы товаров невохможно.\n" + exs.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmi_PrintBase_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Таблица товаров

        private void dgv_Table_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the grid runs the same path as the edit command.
            tsmi_EditGood_Click(sender, e);
        }

        #endregion

        #region Отчеты

        private void tsmi_SaledReport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog();
            f.Description = "Для формироавния отчета выберете папку с сохраненными ранее сменными отчетами.";

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Passes the folder dialog itself, with the chosen path, to Frm_Report.
                new Frm_Report(f);
            }

        }

        #endregion

       
        #region Параметры соединения

        private void tsmi_ConnectKKM_Click(object sender, EventArgs e)
        {
            _frmSettings.ShowDialog();
            ShowStatus();
        }

        private void tsmi_ConnectScaner_Click(object sender, EventArgs e)
        {
            Frm_Property f = null;
            // The flag tells Frm_Property whether a scanner is already open. The scanner it ends
            // with is read from its _scaner field, then saved to the settings and shown in the
            // status bar.
            if (_scaner == null)
                f = new Frm_Property(ref _scaner, false);
            else
                f = new Frm_Property(ref _scaner, true);

            _scaner = f._scaner;

            SaveScanerConfiguration();
            ShowStatus();
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        public static int[] NonParserDigit = { 0x08, 0x1b, 0x0d };

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, and only
            // when the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.ss_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Port = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_ComNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_BaudRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Speed = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Connections = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_ScanerConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspb_Progress = new System.Windows.Forms.ToolStripProgressBar();
            this.ms_Main = new System.Windows.Forms.MenuStrip();
            this.tsmi_File = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_NewBase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_OpenBase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_SaveBase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Command = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_AddGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_SaledReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConnectionOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConnectKKM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConnectScaner = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSL_Work = new System.Windows.Forms.ToolStripLabel();
            this.ts_Command = new System.Windows.Forms.ToolStrip();
            this.tsb_NewBase = new System.Windows.Forms.ToolStripButton();
            this.tsb_OpenBase = new System.Windows.Forms.ToolStripButton();
            this.tsb_SaveBase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_AddGood = new System.Windows.Forms.ToolStripButton();
            this.tsb_EditGood = new System.Windows.Forms.ToolStripButton();
            this.tsb_DelGood = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Read = new System.Windows.Forms.ToolStripButton();
            this.tsb_Write = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Settingths = new System.Windows.Forms.ToolStripSplitButton();
            this.настройкиСоединенияККМToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиСоединенияСканераШКToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Help = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgv_Table = new System.Windows.Forms.DataGridView();
            this.panel9 = new System.Windows.Forms.Panel();
            this.RecordNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodSaled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ss_Main.SuspendLayout();
            this.ms_Main.SuspendLayout();
            this.ts_Command.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Table)).BeginInit();
            this.SuspendLayout();
            // 
            // ss_Main
            // 
            this.ss_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel7,
            this.toolStripStatusLabel_Port,
            this.tssl_ComNumber,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel_BaudRate,
            this.tssl_Speed,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.tssl_Connections,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tssl_ScanerConnect,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel8,
            this.tspb_Progress});
            this.ss_Main.Location = new System.Drawing.Point(0, 459);
            this.ss_Main.Name = "ss_Main";
            this.ss_Main.Size = new System.Drawing.Size(838, 22);
            this.ss_Main.TabIndex = 1;
            this.ss_Main.Text = "statusStrip1";
            // 
            // toolStripStatusLabel7
            // 
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            this.toolStripStatusLabel7.Size = new System.Drawing.Size(22, 17);
            this.toolStripStatusLabel7.Text = "     ";
            // 
            // toolStripStatusLabel_Port
            // 
            this.toolStripStatusLabel_Port.Name = "toolStripStatusLabel_Port";
            this.toolStripStatusLabel_Port.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabel_Port.Text = "Порт:";
            // 
            // tssl_ComNumber
            // 
            this.tssl_ComNumber.IsLink = true;
            this.tssl_ComNumber.Name = "tssl_ComNumber";
            this.tssl_ComNumber.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel6.Text = "   ";
            // 
            // toolStripStatusLabel_BaudRate
            // 
            this.toolStripStatusLabel_BaudRate.Name = "toolStripStatusLabel_BaudRate";
            this.toolStripStatusLabel_BaudRate.Size = new System.Drawing.Size(59, 17);
            this.toolStripStatusLabel_BaudRate.Text = "Скорость:";
            // 
            // tssl_Speed
            // 
            this.tssl_Speed.IsLink = true;
            this.tssl_Speed.Name = "tssl_Speed";
            this.tssl_Speed.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel4.Text = "   ";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(107, 17);
            this.toolStripStatusLabel5.Text = "Подключение ККМ:";
            // 
            // tssl_Connections
            // 
            this.tssl_Connections.IsLink = true;
            this.tssl_Connections.Name = "tssl_Connections";
            this.tssl_Connections.Size = new System.Drawing.Size(0, 17);
            this.tssl_Connections.Click += new System.EventHandler(this.tssl_Connections_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "   ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(150, 17);
            this.toolStripStatusLabel2.Text = "Подключение сканера Ш-К:";
            // 
            // tssl_ScanerConnect
            // 
            this.tssl_ScanerConnect.IsLink = true;
            this.tssl_ScanerConnect.Name = "tssl_ScanerConnect";
            this.tssl_ScanerConnect.Size = new System.Drawing.Size(0, 17);
            this.tssl_ScanerConnect.VisitedLinkColor = System.Drawing.Color.Blue;
            this.tssl_ScanerConnect.Click += new System.EventHandler(this.tsmi_ConnectScaner_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(22, 17);
            this.toolStripStatusLabel3.Text = "     ";
            // 
            // toolStripStatusLabel8
            // 
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            this.toolStripStatusLabel8.Size = new System.Drawing.Size(73, 17);
            this.toolStripStatusLabel8.Text = "Выполнение:";
            // 
            // tspb_Progress
            // 
            this.tspb_Progress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tspb_Progress.Name = "tspb_Progress";
            this.tspb_Progress.Size = new System.Drawing.Size(200, 16);
            // 
            // ms_Main
            // 
            this.ms_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_File,
            this.tsmi_Command,
            this.tsmi_Report,
            this.tsmi_Options});
            this.ms_Main.Location = new System.Drawing.Point(0, 0);
            this.ms_Main.Name = "ms_Main";
            this.ms_Main.Size = new System.Drawing.Size(838, 24);
            this.ms_Main.TabIndex = 5;
            // 
            // tsmi_File
            // 
            this.tsmi_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewBase,
            this.tsmi_OpenBase,
            this.toolStripSeparator4,
            this.tsmi_SaveBase,
            this.toolStripSeparator5,
            this.toolStripSeparator6,
            this.tsmi_Exit});
            this.tsmi_File.Name = "tsmi_File";
            this.tsmi_File.Size = new System.Drawing.Size(45, 20);
            this.tsmi_File.Text = "&Файл";
            // 
            // tsmi_NewBase
            // 
            this.tsmi_NewBase.Image = global::Kasbi_03_Property.Properties.Resources.box_white;
            this.tsmi_NewBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmi_NewBase.Name = "tsmi_NewBase";
            this.tsmi_NewBase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmi_NewBase.Size = new System.Drawing.Size(178, 22);
            this.tsmi_NewBase.Text = "&Новый";
            this.tsmi_NewBase.Click += new System.EventHandler(this.tsmi_NewBase_Click);
            // 
            // tsmi_OpenBase
            // 
            this.tsmi_OpenBase.Image = global::Kasbi_03_Property.Properties.Resources.open_document_48_h;
            this.tsmi_OpenBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmi_OpenBase.Name = "tsmi_OpenBase";
            this.tsmi_OpenBase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmi_OpenBase.Size = new System.Drawing.Size(178, 22);
            this.tsmi_OpenBase.Text = "&Открыть";
            this.tsmi_OpenBase.Click += new System.EventHandler(this.tsmi_OpenBase_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmi_SaveBase
            // 
            this.tsmi_SaveBase.Image = global::Kasbi_03_Property.Properties.Resources.save_48_h;
            this.tsmi_SaveBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmi_SaveBase.Name = "tsmi_SaveBase";
            this.tsmi_SaveBase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmi_SaveBase.Size = new System.Drawing.Size(178, 22);
            this.tsmi_SaveBase.Text = "&Сохранить";
            this.tsmi_SaveBase.Click += new System.EventHandler(this.tsmi_SaveBase_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmi_Exit
            // 
            this.tsmi_Exit.Name = "tsmi_Exit";
            this.tsmi_Exit.Size = new System.Drawing.Size(178, 22);
            this.tsmi_Exit.Text = "&Выход";
            this.tsmi_Exit.Click += new System.EventHandler(this.tsmi_Exit_Click);
            // 
            // tsmi_Command
            // 
            this.tsmi_Command.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Read,
            this.tsmi_Write,
            this.tsmi_AddGood,
            this.tsmi_EditGood,
            this.tsmi_DelGood});
            this.tsmi_Command.Name = "tsmi_Command";
            this.tsmi_Command.Size = new System.Drawing.Size(65, 20);
            this.tsmi_Command.Text = "&Команды";
            // 
            // tsmi_Read
            // 
            this.tsmi_Read.Image = global::Kasbi_03_Property.Properties.Resources.box_previous;
            this.tsmi_Read.Name = "tsmi_Read";
            this.tsmi_Read.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmi_Read.Size = new System.Drawing.Size(242, 22);
            this.tsmi_Read.Text = "&Чтение данных из ККМ";
            this.tsmi_Read.Click += new System.EventHandler(this.tsmi_Read_Click);
            // 
            // tsmi_Write
            // 
            this.tsmi_Write.Image = global::Kasbi_03_Property.Properties.Resources.BOX_INTO;
            this.tsmi_Write.Name = "tsmi_Write";
            this.tsmi_Write.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.tsmi_Write.Size = new System.Drawing.Size(242, 22);
            this.tsmi_Write.Text = "&Запись данных в ККМ";
            this.tsmi_Write.Click += new System.EventHandler(this.tsmi_Write_Click);
            // 
            // tsmi_AddGood
            // 
            this.tsmi_AddGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_add;
            this.tsmi_AddGood.Name = "tsmi_AddGood";
            this.tsmi_AddGood.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmi_AddGood.Size = new System.Drawing.Size(242, 22);
            this.tsmi_AddGood.Text = "Добавить тор";
            this.tsmi_AddGood.Click += new System.EventHandler(this.tsmi_AddGood_Click);
            // 
            // tsmi_EditGood
            // 
            this.tsmi_EditGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_new;
            this.tsmi_EditGood.Name = "tsmi_EditGood";
            this.tsmi_EditGood.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsmi_EditGood.Size = new System.Drawing.Size(242, 22);
            this.tsmi_EditGood.Text = "Редактировать товар";
            this.tsmi_EditGood.Click += new System.EventHandler(this.tsmi_EditGood_Click);
            // 
            // tsmi_DelGood
            // 
            this.tsmi_DelGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_delete;
            this.tsmi_DelGood.Name = "tsmi_DelGood";
            this.tsmi_DelGood.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsmi_DelGood.Size = new System.Drawing.Size(242, 22);
            this.tsmi_DelGood.Text = "Удалить товар";
            this.tsmi_DelGood.Click += new System.EventHandler(this.tsmi_DelGood_Click);
            // 
            // tsmi_Report
            // 
            this.tsmi_Report.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SaledReport});
            this.tsmi_Report.Name = "tsmi_Report";
            this.tsmi_Report.Size = new System.Drawing.Size(59, 20);
            this.tsmi_Report.Text = "Отчеты";
            // 
            // tsmi_SaledReport
            // 
            this.tsmi_SaledReport.Image = global::Kasbi_03_Property.Properties.Resources.Report;
            this.tsmi_SaledReport.Name = "tsmi_SaledReport";
            this.tsmi_SaledReport.Size = new System.Drawing.Size(186, 22);
            this.tsmi_SaledReport.Text = "Отчет по продажам";
            this.tsmi_SaledReport.Click += new System.EventHandler(this.tsmi_SaledReport_Click);
            // 
            // tsmi_Options
            // 
            this.tsmi_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Help,
            this.tsmi_ConnectionOptions});
            this.tsmi_Options.Name = "tsmi_Options";
            this.tsmi_Options.Size = new System.Drawing.Size(51, 20);
            this.tsmi_Options.Text = "&Опции";
            // 
            // tsmi_Help
            // 
            this.tsmi_Help.Image = global::Kasbi_03_Property.Properties.Resources.DOCTOR;
            this.tsmi_Help.Name = "tsmi_Help";
            this.tsmi_Help.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.tsmi_Help.Size = new System.Drawing.Size(202, 22);
            this.tsmi_Help.Text = "&Справка";
            this.tsmi_Help.Click += new System.EventHandler(this.tsmi_Help_Click);
            // 
            // tsmi_ConnectionOptions
            // 
            this.tsmi_ConnectionOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_ConnectKKM,
            this.tsmi_ConnectScaner});
            this.tsmi_ConnectionOptions.Image = global::Kasbi_03_Property.Properties.Resources.WRENCH;
            this.tsmi_ConnectionOptions.Name = "tsmi_ConnectionOptions";
            this.tsmi_ConnectionOptions.Size = new System.Drawing.Size(202, 22);
            this.tsmi_ConnectionOptions.Text = "Настройки соединения";
            // 
            // tsmi_ConnectKKM
            // 
            this.tsmi_ConnectKKM.Name = "tsmi_ConnectKKM";
            this.tsmi_ConnectKKM.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.K)));
            this.tsmi_ConnectKKM.Size = new System.Drawing.Size(214, 22);
            this.tsmi_ConnectKKM.Text = "ККМ";
            this.tsmi_ConnectKKM.Click += new System.EventHandler(this.tsmi_ConnectKKM_Click);
            // 
            // tsmi_ConnectScaner
            // 
            this.tsmi_ConnectScaner.Name = "tsmi_ConnectScaner";
            this.tsmi_ConnectScaner.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.tsmi_ConnectScaner.Size = new System.Drawing.Size(214, 22);
            this.tsmi_ConnectScaner.Text = "Сканер Ш-К";
            this.tsmi_ConnectScaner.Click += new System.EventHandler(this.tsmi_ConnectScaner_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tSL_Work
            // 
            this.tSL_Work.Name = "tSL_Work";
            this.tSL_Work.Size = new System.Drawing.Size(0, 36);
            this.tSL_Work.Visible = false;
            // 
            // ts_Command
            // 
            this.ts_Command.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_Command.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ts_Command.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_NewBase,
            this.tsb_OpenBase,
            this.tsb_SaveBase,
            this.toolStripSeparator8,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.tsb_AddGood,
            this.tsb_EditGood,
            this.tsb_DelGood,
            this.toolStripSeparator3,
            this.tsb_Read,
            this.tsb_Write,
            this.toolStripSeparator7,
            this.tsb_Settingths,
            this.tsb_Help});
            this.ts_Command.Location = new System.Drawing.Point(0, 24);
            this.ts_Command.Name = "ts_Command";
            this.ts_Command.Size = new System.Drawing.Size(838, 39);
            this.ts_Command.TabIndex = 7;
            this.ts_Command.Text = "toolStrip1";
            // 
            // tsb_NewBase
            // 
            this.tsb_NewBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_NewBase.Image = global::Kasbi_03_Property.Properties.Resources.box_white;
            this.tsb_NewBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_NewBase.Name = "tsb_NewBase";
            this.tsb_NewBase.Size = new System.Drawing.Size(36, 36);
            this.tsb_NewBase.Text = "Новая база товаров";
            this.tsb_NewBase.Click += new System.EventHandler(this.tsmi_NewBase_Click);
            // 
            // tsb_OpenBase
            // 
            this.tsb_OpenBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_OpenBase.Image = global::Kasbi_03_Property.Properties.Resources.open_document_48_h;
            this.tsb_OpenBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_OpenBase.Name = "tsb_OpenBase";
            this.tsb_OpenBase.Size = new System.Drawing.Size(36, 36);
            this.tsb_OpenBase.Text = "&Открыть";
            this.tsb_OpenBase.Click += new System.EventHandler(this.tsmi_OpenBase_Click);
            // 
            // tsb_SaveBase
            // 
            this.tsb_SaveBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_SaveBase.Image = global::Kasbi_03_Property.Properties.Resources.save_48_h;
            this.tsb_SaveBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SaveBase.Name = "tsb_SaveBase";
            this.tsb_SaveBase.Size = new System.Drawing.Size(36, 36);
            this.tsb_SaveBase.Text = "&Сохранить";
            this.tsb_SaveBase.Click += new System.EventHandler(this.tsmi_SaveBase_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Kasbi_03_Property.Properties.Resources.Report;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton1.Text = "Сформировать итоговый отчет из сменных ";
            this.toolStripButton1.Click += new System.EventHandler(this.tsmi_SaledReport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsb_AddGood
            // 
            this.tsb_AddGood.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_AddGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_add;
            this.tsb_AddGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_AddGood.Name = "tsb_AddGood";
            this.tsb_AddGood.Size = new System.Drawing.Size(36, 36);
            this.tsb_AddGood.Text = "Добавить товар";
            this.tsb_AddGood.Click += new System.EventHandler(this.tsmi_AddGood_Click);
            // 
            // tsb_EditGood
            // 
            this.tsb_EditGood.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_EditGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_new;
            this.tsb_EditGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_EditGood.Name = "tsb_EditGood";
            this.tsb_EditGood.Size = new System.Drawing.Size(36, 36);
            this.tsb_EditGood.Text = "Редактировать товар";
            this.tsb_EditGood.Click += new System.EventHandler(this.tsmi_EditGood_Click);
            // 
            // tsb_DelGood
            // 
            this.tsb_DelGood.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_DelGood.Image = global::Kasbi_03_Property.Properties.Resources.book_blue_delete;
            this.tsb_DelGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_DelGood.Name = "tsb_DelGood";
            this.tsb_DelGood.Size = new System.Drawing.Size(36, 36);
            this.tsb_DelGood.Text = "Удалить товар";
            this.tsb_DelGood.Click += new System.EventHandler(this.tsmi_DelGood_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // tsb_Read
            // 
            this.tsb_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Read.Image = global::Kasbi_03_Property.Properties.Resources.box_previous;
            this.tsb_Read.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Read.Name = "tsb_Read";
            this.tsb_Read.Size = new System.Drawing.Size(36, 36);
            this.tsb_Read.Text = "Чтение данных из ККМ";
            this.tsb_Read.Click += new System.EventHandler(this.tsmi_Read_Click);
            // 
            // tsb_Write
            // 
            this.tsb_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Write.Image = global::Kasbi_03_Property.Properties.Resources.BOX_INTO;
            this.tsb_Write.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Write.Name = "tsb_Write";
            this.tsb_Write.Size = new System.Drawing.Size(36, 36);
            this.tsb_Write.Text = "Запись данных в ККМ";
            this.tsb_Write.Click += new System.EventHandler(this.tsmi_Write_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // tsb_Settingths
            // 
            this.tsb_Settingths.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Settingths.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.настройкиСоединенияККМToolStripMenuItem,
            this.настройкиСоединенияСканераШКToolStripMenuItem});
            this.tsb_Settingths.Image = global::Kasbi_03_Property.Properties.Resources.WRENCH;
            this.tsb_Settingths.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Settingths.Name = "tsb_Settingths";
            this.tsb_Settingths.Size = new System.Drawing.Size(48, 36);
            this.tsb_Settingths.Text = "Настройки соединения";
            // 
            // настройкиСоединенияККМToolStripMenuItem
            // 
            this.настройкиСоединенияККМToolStripMenuItem.Name = "настройкиСоединенияККМToolStripMenuItem";
            this.настройкиСоединенияККМToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.настройкиСоединенияККМToolStripMenuItem.Text = "Настройки соединения ККМ";
            this.настройкиСоединенияККМToolStripMenuItem.Click += new System.EventHandler(this.tsmi_ConnectKKM_Click);
            // 
            // настройкиСоединенияСканераШКToolStripMenuItem
            // 
            this.настройкиСоединенияСканераШКToolStripMenuItem.Name = "настройкиСоединенияСканераШКToolStripMenuItem";
            this.настройкиСоединенияСканераШКToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.настройкиСоединенияСканераШКToolStripMenuItem.Text = "Настройки соединения сканера Ш-К ";
            this.настройкиСоединенияСканераШКToolStripMenuItem.Click += new System.EventHandler(this.tsmi_ConnectScaner_Click);
            // 
            // tsb_Help
            // 
            this.tsb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Help.Image = global::Kasbi_03_Property.Properties.Resources.DOCTOR;
            this.tsb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Help.Name = "tsb_Help";
            this.tsb_Help.Size = new System.Drawing.Size(36, 36);
            this.tsb_Help.Text = "Справка";
            this.tsb_Help.Click += new System.EventHandler(this.tsmi_Help_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 391);
            this.panel1.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(833, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(5, 396);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 454);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(833, 5);
            this.panel3.TabIndex = 10;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgv_Table);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(5, 68);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(828, 386);
            this.panel7.TabIndex = 15;
            // 
            // dgv_Table
            // 
            this.dgv_Table.AllowUserToAddRows = false;
            this.dgv_Table.AllowUserToDeleteRows = false;
            this.dgv_Table.AllowUserToResizeRows = false;
            this.dgv_Table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Table.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RecordNumber,
            this.GoodCode,
            this.GoodName,
            this.Dept,
            this.GoodPrice,
            this.GoodSaled});
            this.dgv_Table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Table.Location = new System.Drawing.Point(0, 0);
            this.dgv_Table.Name = "dgv_Table";
            this.dgv_Table.ReadOnly = true;
            this.dgv_Table.RowHeadersWidth = 21;
            this.dgv_Table.RowTemplate.Height = 18;
            this.dgv_Table.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Table.Size = new System.Drawing.Size(828, 386);
            this.dgv_Table.TabIndex = 0;
            this.dgv_Table.DoubleClick += new System.EventHandler(this.dgv_Table_DoubleClick);
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(5, 63);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(828, 5);
            this.panel9.TabIndex = 16;
            // 
            // RecordNumber
            // 
            this.RecordNumber.DataPropertyName = "RecordNumber";
            this.RecordNumber.HeaderText = "№";
            this.RecordNumber.Name = "RecordNumber";
            this.RecordNumber.ReadOnly = true;
            this.RecordNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecordNumber.Width = 25;
            // 
            // GoodCode
            // 
            this.GoodCode.DataPropertyName = "GoodCode";
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.GoodCode.DefaultCellStyle = dataGridViewCellStyle1;
            this.GoodCode.FillWeight = 120F;
            this.GoodCode.HeaderText = "Код товара";
            this.GoodCode.MaxInputLength = 13;
            this.GoodCode.Name = "GoodCode";
            this.GoodCode.ReadOnly = true;
            this.GoodCode.Width = 200;
            // 
            // GoodName
            // 
            this.GoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GoodName.DataPropertyName = "GoodName";
            this.GoodName.HeaderText = "Название товара";
            this.GoodName.MaxInputLength = 16;
            this.GoodName.Name = "GoodName";
            this.GoodName.ReadOnly = true;
            // 
            // Dept
            // 
            this.Dept.DataPropertyName = "Dept";
            this.Dept.HeaderText = "Отдел";
            this.Dept.Name = "Dept";
            this.Dept.ReadOnly = true;
            this.Dept.Width = 75;
            // 
            // GoodPrice
            // 
            this.GoodPrice.DataPropertyName = "GoodPrice";
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = "0";
            this.GoodPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.GoodPrice.HeaderText = "Цена";
            this.GoodPrice.MaxInputLength = 10;
            this.GoodPrice.Name = "GoodPrice";
            this.GoodPrice.ReadOnly = true;
            this.GoodPrice.Width = 150;
            // 
            // GoodSaled
            // 
            this.GoodSaled.DataPropertyName = "GoodSaled";
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = "0";
            this.GoodSaled.DefaultCellStyle = dataGridViewCellStyle3;
            this.GoodSaled.HeaderText = "Количество проданного товара";
            this.GoodSaled.MaxInputLength = 15;
            this.GoodSaled.Name = "GoodSaled";
            this.GoodSaled.ReadOnly = true;
            this.GoodSaled.Width = 200;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 481);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ts_Command);
            this.Controls.Add(this.ms_Main);
            this.Controls.Add(this.ss_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Main;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Управление базой товаров \"КАСБИ-03К\"";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.ss_Main.ResumeLayout(false);
            this.ss_Main.PerformLayout();
            this.ms_Main.ResumeLayout(false);
            this.ms_Main.PerformLayout();
            this.ts_Command.ResumeLayout(false);
            this.ts_Command.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Table)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
