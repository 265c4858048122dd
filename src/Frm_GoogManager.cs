/*
 * Dialog for entering a new good or editing an existing table row, with the code optionally filled
 * in from a barcode scanner. The constructor picks the mode: a given row fills the fields and
 * locks the code, and otherwise a given scanner is subscribed until the form closes. Key filters
 * restrict what can be typed into the code and price fields. The entered values stay in the public
 * controls, and btn_Apply is the form's Enter button but has no handler here.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SKScaner;

namespace Kasbi_03_Property
{
    /// <summary>
    /// Добавление и редактирование товара.
    /// </summary>
    public class Frm_GoogManager : Form
    {
        /// <summary>
        /// Stays -1 when adding a good and is set only in edit mode.
        /// </summary>
        public int _recNumber = -1;                     //индекс редактируемой записи в таблице
        private Scaner _scaner;

        private Label lbl_Code;
        public TextBox tb_Code;
        private Label lbl_Name;
        public TextBox tb_Name;
        private Label lbl_Dept;
        public NumericUpDown nud_Dept;
        private Label lbl_Price;
        public TextBox tb_Price;
        public Button btn_Apply;
        private Button btn_Close;

        public Frm_GoogManager(DataRow p_good, Scaner p_scaner)
        {
            InitializeComponent();

            if (p_good != null)
            {
                Text = "Редактирование товара";
                // IndexOf searches the row's own table, so this is the row's current position
                // there.
                _recNumber = p_good.Table.Rows.IndexOf(p_good);
                tb_Code.Text = p_good["GoodCode"].ToString();
                tb_Code.ReadOnly = true;
                tb_Name.Text = p_good["GoodName"].ToString();
                // The NumericUpDown accepts only 1 to 10 here, so a Dept value outside that range
                // throws.
                nud_Dept.Value = Convert.ToDecimal(p_good["Dept"]);
                tb_Price.Text = p_good["GoodPrice"].ToString();
            }
            else if (p_scaner != null)
            {
                //код товара со сканера Ш-К
                _scaner = p_scaner;
                // There is no scanner subscription in edit mode, because the code field is
                // read-only there.
                _scaner.Scaned += Scaner_Scaned;
            }
        }

        private void Scaner_Scaned(string p_code)
        {
            // BeginInvoke posts the text update to the form's thread, so the handler works even
            // when the event is raised from another thread.
            BeginInvoke(new MethodInvoker(delegate { tb_Code.Text = p_code; }));
        }

        private static bool IsNonParserDigit(char p_ch)
        {
            // The list holds character codes, so the char is cast to int for the lookup.
            return Array.IndexOf(FrmMain.NonParserDigit, (int)p_ch) >= 0;
        }

        private void tb_Code_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key; only digits and the codes listed in
            // FrmMain.NonParserDigit get through.
            if (!char.IsDigit(e.KeyChar) && !IsNonParserDigit(e.KeyChar)) e.Handled = true;
        }

        private void tb_Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The separator is compared as a whole string, so it is accepted only when it is a
            // single character. Only the key being pressed is checked, not the whole text.
            if (!char.IsDigit(e.KeyChar) && !IsNonParserDigit(e.KeyChar) && e.KeyChar.ToString() != separator)
                e.Handled = true;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Frm_GoogManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing stops the scanner from calling into a closed form.
            if (_scaner != null) _scaner.Scaned -= Scaner_Scaned;
        }

        private void InitializeComponent()
        {
            this.lbl_Code = new System.Windows.Forms.Label();
            this.tb_Code = new System.Windows.Forms.TextBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.lbl_Dept = new System.Windows.Forms.Label();
            this.nud_Dept = new System.Windows.Forms.NumericUpDown();
            this.lbl_Price = new System.Windows.Forms.Label();
            this.tb_Price = new System.Windows.Forms.TextBox();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dept)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Code
            // 
            this.lbl_Code.AutoSize = true;
            this.lbl_Code.Location = new System.Drawing.Point(12, 15);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Text = "Код товара:";
            // 
            // tb_Code
            // 
            this.tb_Code.Location = new System.Drawing.Point(120, 12);
            this.tb_Code.MaxLength = 13;
            this.tb_Code.Name = "tb_Code";
            this.tb_Code.Size = new System.Drawing.Size(160, 20);
            this.tb_Code.TabIndex = 0;
            this.tb_Code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Code_KeyPress);
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(12, 41);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Text = "Наименование:";
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(120, 38);
            this.tb_Name.MaxLength = 16;
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(160, 20);
            this.tb_Name.TabIndex = 1;
            // 
            // lbl_Dept
            // 
            this.lbl_Dept.AutoSize = true;
            this.lbl_Dept.Location = new System.Drawing.Point(12, 67);
            this.lbl_Dept.Name = "lbl_Dept";
            this.lbl_Dept.Text = "Отдел:";
            // 
            // nud_Dept
            // 
            this.nud_Dept.Location = new System.Drawing.Point(120, 64);
            this.nud_Dept.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_Dept.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_Dept.Name = "nud_Dept";
            this.nud_Dept.Size = new System.Drawing.Size(60, 20);
            this.nud_Dept.TabIndex = 2;
            this.nud_Dept.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbl_Price
            // 
            this.lbl_Price.AutoSize = true;
            this.lbl_Price.Location = new System.Drawing.Point(12, 93);
            this.lbl_Price.Name = "lbl_Price";
            this.lbl_Price.Text = "Цена:";
            // 
            // tb_Price
            // 
            this.tb_Price.Location = new System.Drawing.Point(120, 90);
            this.tb_Price.MaxLength = 10;
            this.tb_Price.Name = "tb_Price";
            this.tb_Price.Size = new System.Drawing.Size(160, 20);
            this.tb_Price.TabIndex = 3;
            this.tb_Price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Price_KeyPress);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(118, 124);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(80, 23);
            this.btn_Apply.TabIndex = 4;
            this.btn_Apply.Text = "Применить";
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(202, 124);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 23);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Закрыть";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // Frm_GoogManager
            // 
            this.AcceptButton = this.btn_Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 159);
            this.Controls.Add(this.lbl_Code);
            this.Controls.Add(this.tb_Code);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.lbl_Dept);
            this.Controls.Add(this.nud_Dept);
            this.Controls.Add(this.lbl_Price);
            this.Controls.Add(this.tb_Price);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_GoogManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавление товара";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_GoogManager_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Dept)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
