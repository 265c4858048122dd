/*
 * Tests the goods dialogs of the main form: adding several goods in one open dialog, the messages
 * refusing an empty field or a repeated code, editing the selected row, deleting selected rows
 * with renumbering, and a scanned barcode filling the code field. The scanner test also checks
 * that a new FrmMain restores or drops the connection as it was saved.
 */
using System.Diagnostics;
using System.Windows.Forms;
using NUnit.Framework;

namespace Kasbi_03_Property.Tests
{
    [TestFixture]
    public class GoodsTest : FormTest
    {
        [Test]
        public void AddKeepsDialogOpenForNextGood()
        {
            AddGoods(Good("4600000000017", "Хлеб", 1, 10.5), Good("4600000000024", "Молоко", 2, 0.29));
            // Numbers follow the adding order and the sold count starts at 0.
            CollectionAssert.AreEqual(new[] {
                "1;4600000000017;Хлеб;1;" + 10.5 + ";0",
                "2;4600000000024;Молоко;2;" + 0.29 + ";0" }, Rows());
        }

        [Test]
        public void AddRefusesEmptyFieldsAndRepeatedCode()
        {
            // Fields persist between steps, so the third step only clears the price while code and
            // name remain; each refusal raises one message, answered before the next step.
            AddGoods(Good("", "Хлеб", 1, 10), Message(DialogResult.OK),
                Good("4600000000017", "", 1, 10), Message(DialogResult.OK),
                Dialog<Frm_GoogManager>(g => { g.tb_Name.Text = "Хлеб"; g.tb_Price.Text = ""; g.btn_Apply.PerformClick(); }),
                Message(DialogResult.OK),
                Good("4600000000017", "Хлеб", 1, 10),
                Good("4600000000017", "Батон", 1, 20), Message(DialogResult.OK));
            CollectionAssert.AreEqual(new[] { "Введите код товара.", "Введите наименование товара.",
                "Введите цену товара.", "Товар с кодом '4600000000017' уже существует." }, _messages);
            Assert.AreEqual(1, Table.Rows.Count);
        }

        [Test]
        public void EditChangesNameDeptPriceAndResetsSold()
        {
            AddGoods(Good("4600000000017", "Хлеб", 1, 10), Good("4600000000024", "Молоко", 2, 20));
            // A non-zero sold count shows that editing resets it.
            Table.Rows[1]["GoodSaled"] = 3;
            DataGridView grid = Get<DataGridView>(_main, "dgv_Table");
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            bool codeReadOnly = false;
            Run("tsmi_EditGood", Dialog<Frm_GoogManager>(g =>
                {
                    // Read before any change: the dialog opens on the selected row, with its code
                    // read-only.
                    codeReadOnly = g.tb_Code.ReadOnly && g.tb_Code.Text == "4600000000024" && g.tb_Name.Text == "Молоко";
                    g.tb_Name.Text = "Кефир";
                    g.nud_Dept.Value = 5;
                    g.tb_Price.Text = 30.5.ToString();
                    g.btn_Apply.PerformClick();
                }),
                CloseDialog<Frm_GoogManager>());
            Assert.IsTrue(codeReadOnly);
            // Number and code stay, name, department and price change, and sold goes from 3 back
            // to 0.
            Assert.AreEqual("2;4600000000024;Кефир;5;" + 30.5 + ";0", Rows()[1]);
        }

        [Test]
        public void DeleteSelectedRowsAndRenumber()
        {
            // On an empty table edit and delete only show a message.
            Run("tsmi_EditGood", Message(DialogResult.OK));
            Run("tsmi_DelGood", Message(DialogResult.OK));
            CollectionAssert.AreEqual(new[] { "База товаров не содержит ни одной записи.",
                "База товаров не содержит ни одной записи." }, _messages);

            AddGoods(Good("1", "A", 1, 1), Good("2", "B", 1, 2), Good("3", "C", 1, 3), Good("4", "D", 1, 4));
            DataGridView grid = Get<DataGridView>(_main, "dgv_Table");
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            Run("tsmi_DelGood", Message(DialogResult.Cancel));
            Assert.AreEqual(4, Table.Rows.Count);
            Run("tsmi_DelGood", Message(DialogResult.OK));
            // Rows A and C are gone, and B and D are renumbered 1 and 2 with their codes kept.
            CollectionAssert.AreEqual(new[] { "1;2;B;1;2;0", "2;4;D;1;4;0" }, Rows());
        }

        [Test]
        public void ScannedCodeReachesAddDialog()
        {
            Process scaner;
            string port = StartStub("scaner", out scaner);
            // A port name with "0" appended does not exist, so connecting fails with a message and
            // the label stays unchanged.
            Run("tsmi_ConnectScaner", Dialog<Frm_Property>(f => { Get<ComboBox>(f, "cb_Port").Text = port + "0"; Click(f, "btn_Connect"); }),
                Message(DialogResult.OK), CloseDialog<Frm_Property>());
            StringAssert.StartsWith("Не удалось подключить сканер", _messages[0]);
            Assert.AreEqual("Не установлено", Label("tssl_ScanerConnect"));
            Run("tsmi_ConnectScaner", Dialog<Frm_Property>(f => { Get<ComboBox>(f, "cb_Port").Text = port; Click(f, "btn_Connect"); }),
                CloseDialog<Frm_Property>());
            Assert.AreEqual("Установлено", Label("tssl_ScanerConnect"));
            // The port is released first so the new form can open it again.
            Get<SKScaner.Scaner>(_main, "_scaner").StopScan();
            _main.Dispose();
            _main = new FrmMain();                              //the saved scanner connects again
            _main.Show();
            Assert.AreEqual("Установлено", Label("tssl_ScanerConnect"));

            bool sent = false;
            Run("tsmi_AddGood", f =>
            {
                Frm_GoogManager g = f as Frm_GoogManager;
                if (g == null) return false;
                // The code is written only once; later ticks just poll tb_Code, since the Scaned
                // event comes from the reader thread.
                if (!sent) { scaner.StandardInput.WriteLine("4600000000048"); scaner.StandardInput.Flush(); sent = true; }
                if (g.tb_Code.Text != "4600000000048") return false;
                g.Close();
                return true;
            });

            Run("tsmi_ConnectScaner", Dialog<Frm_Property>(f => Click(f, "btn_Disconnect")), CloseDialog<Frm_Property>());
            Assert.AreEqual("Не установлено", Label("tssl_ScanerConnect"));
            _main.Dispose();
            _main = new FrmMain();
            // After disconnecting, a new form starts unconnected, so the saved state was cleared.
            Assert.AreEqual("Не установлено", Label("tssl_ScanerConnect"));
        }
    }
}
