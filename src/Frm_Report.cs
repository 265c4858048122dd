/*
 * Builds a sales summary by merging every shift report XML file in a chosen folder into one table
 * keyed by good code, then shows it in a read-only grid. The constructor runs MakeReport first and
 * opens the dialog only if at least one file was read. Otherwise it shows a warning, and the form
 * is never displayed. Each file is read into a DataSet, its GoodTable rows are added to the
 * running totals, and files that fail to load are skipped without notice.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Kasbi_03_Property
{
    /// <summary>
    /// Отчет по продажам: сумма проданного товара из сменных отчетов выбранной папки.
    /// </summary>
    public class Frm_Report : Form
    {
        /// <summary>
        /// Filled by MakeReport and bound to the grid, with one row per distinct GoodCode.
        /// </summary>
        private DataTable _dt_Report;

        private DataGridView dgv_Report;
        private DataGridViewTextBoxColumn GoodCode;
        private DataGridViewTextBoxColumn GoodName;
        private DataGridViewTextBoxColumn Dept;
        private DataGridViewTextBoxColumn GoodPrice;
        private DataGridViewTextBoxColumn GoodSaled;

        public Frm_Report(FolderBrowserDialog p_folder)
        {
            InitializeComponent();
            // Columns are mapped by DataPropertyName in InitializeComponent, so no extra columns
            // are generated.
            dgv_Report.AutoGenerateColumns = false;

            if (MakeReport(p_folder.SelectedPath) == 0)
            {
                MessageBox.Show("В указанной папке нет сохраненных сменных отчетов.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            dgv_Report.DataSource = _dt_Report;
            ShowDialog();
        }

        //возвращает количество прочитанных сменных отчетов
        private int MakeReport(string p_path)
        {
            _dt_Report = new DataTable("ReportTable");
            _dt_Report.Columns.Add("GoodCode", typeof(string));
            _dt_Report.Columns.Add("GoodName", typeof(string));
            _dt_Report.Columns.Add("Dept", typeof(int));
            _dt_Report.Columns.Add("GoodPrice", typeof(double));
            _dt_Report.Columns.Add("GoodSaled", typeof(double));
            // The primary key lets Rows.Find merge the same code from different files into one
            // row.
            _dt_Report.PrimaryKey = new DataColumn[] { _dt_Report.Columns["GoodCode"] };

            int count = 0;
            // GetFiles is outside the try, so a missing or inaccessible folder throws out of the
            // constructor.
            foreach (string file in Directory.GetFiles(p_path, "*.xml"))
            {
                try
                {
                    DataSet ds = new DataSet();
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs are refused and no external resources are resolved while reading each
                    // file.
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(file, readerSettings))
                    {
                        ds.ReadXml(reader);
                    }
                    DataTable shift = ds.Tables["GoodTable"];
                    // The continue skips count++, so a file without a GoodTable is not counted.
                    if (shift == null) continue;

                    foreach (DataRow dr in shift.Rows)
                    {
                        // Name, department and price come from the first file in which the code
                        // appears. Later files only add to the quantity.
                        DataRow good = _dt_Report.Rows.Find(dr["GoodCode"]);
                        if (good == null)
                        {
                            good = _dt_Report.NewRow();
                            good["GoodCode"] = dr["GoodCode"];
                            good["GoodName"] = dr["GoodName"];
                            good["Dept"] = dr["Dept"];
                            good["GoodPrice"] = dr["GoodPrice"];
                            // Stored as the int 0 but converted by the column to double, so the
                            // cast below works.
                            good["GoodSaled"] = 0;
                            _dt_Report.Rows.Add(good);
                        }
                        good["GoodSaled"] = (double)good["GoodSaled"] + Convert.ToDouble(dr["GoodSaled"]);
                    }
                    // A file counts once its rows are merged, so a GoodTable with no rows still
                    // counts.
                    count++;
                }
                catch
                { }
            }
            return count;
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_Report = new System.Windows.Forms.DataGridView();
            this.GoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodSaled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Report)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_Report
            // 
            this.dgv_Report.AllowUserToAddRows = false;
            this.dgv_Report.AllowUserToDeleteRows = false;
            this.dgv_Report.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GoodCode,
            this.GoodName,
            this.Dept,
            this.GoodPrice,
            this.GoodSaled});
            this.dgv_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Report.Name = "dgv_Report";
            this.dgv_Report.ReadOnly = true;
            this.dgv_Report.RowHeadersWidth = 21;
            this.dgv_Report.TabIndex = 0;
            // 
            // GoodCode
            // 
            this.GoodCode.DataPropertyName = "GoodCode";
            this.GoodCode.HeaderText = "Код товара";
            this.GoodCode.Name = "GoodCode";
            this.GoodCode.Width = 150;
            // 
            // GoodName
            // 
            this.GoodName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GoodName.DataPropertyName = "GoodName";
            this.GoodName.HeaderText = "Название товара";
            this.GoodName.Name = "GoodName";
            // 
            // Dept
            // 
            this.Dept.DataPropertyName = "Dept";
            this.Dept.HeaderText = "Отдел";
            this.Dept.Name = "Dept";
            this.Dept.Width = 60;
            // 
            // GoodPrice
            // 
            this.GoodPrice.DataPropertyName = "GoodPrice";
            dataGridViewCellStyle1.Format = "C2";
            this.GoodPrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.GoodPrice.HeaderText = "Цена";
            this.GoodPrice.Name = "GoodPrice";
            this.GoodPrice.Width = 100;
            // 
            // GoodSaled
            // 
            this.GoodSaled.DataPropertyName = "GoodSaled";
            dataGridViewCellStyle2.Format = "N3";
            this.GoodSaled.DefaultCellStyle = dataGridViewCellStyle2;
            this.GoodSaled.HeaderText = "Продано за период";
            this.GoodSaled.Name = "GoodSaled";
            this.GoodSaled.Width = 150;
            // 
            // Frm_Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgv_Report);
            this.Name = "Frm_Report";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отчет по продажам";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Report)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
