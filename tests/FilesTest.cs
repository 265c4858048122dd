/*
 * Tests the file menu of the main form: saving the goods table to XML and loading it back,
 * refusing a file with bad values, a report summing sold counts over the saved files of a folder,
 * the help file lookup, and exit. Each test clicks menu items through Run and answers the dialogs
 * they open with steps from FormTest.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace Kasbi_03_Property.Tests
{
    [TestFixture]
    public class FilesTest : FormTest
    {
        private void Save(string file)
        {
            string proposed = null;
            Run("tsmi_SaveBase", Choose(file, d => proposed = ((FileDialog)d).FileName));
            // The save dialog must propose a name built from today's date; Choose's check reads it
            // before the path is typed.
            Assert.AreEqual("SmenaReport(" + DateTime.Now.ToString("dd_MM_yyyy") + ")", proposed);
        }

        [Test]
        public void SaveThenOpen()
        {
            AddGoods(Good("4600000000017", "Хлеб", 1, 10.5), Good("4600000000024", "Молоко", 10, 0.29));
            Table.Rows[1]["GoodSaled"] = 2.25;
            string[] saved = Rows();
            string file = Path.Combine(_tmp, "shift.xml");
            Save(file);

            Run("tsmi_NewBase");
            Run("tsmi_OpenBase", Choose(file));
            CollectionAssert.AreEqual(saved, Rows());
            // Loading must restore the column types as well as the text: number and department
            // int, code and name string, price and sold double.
            CollectionAssert.AreEqual(new[] { typeof(int), typeof(string), typeof(string), typeof(int), typeof(double), typeof(double) },
                Table.Columns.Cast<DataColumn>().Select(c => c.DataType));

            string other = Path.Combine(_tmp, "other.xml");
            File.WriteAllText(other, "<Goods><Good><Name>Хлеб</Name><Price>дорого</Price></Good></Goods>");
            // The price is not a number, so loading fails with a message and the table is left
            // empty.
            Run("tsmi_OpenBase", Choose(other), Message(DialogResult.OK));
            Assert.AreEqual("База товаров не может быть загружена из указанного файла.", _messages[0]);
            Assert.AreEqual(0, Table.Rows.Count);
        }

        [Test]
        public void NewEmptiesTable()
        {
            AddGoods(Good("4600000000017", "Хлеб", 1, 10.5));
            Run("tsmi_NewBase");
            Assert.AreEqual(0, Table.Rows.Count);
        }

        [Test]
        public void ReportAddsUpSoldCounts()
        {
            File.WriteAllText(Path.Combine(_tmp, "other.xml"), "<Goods><Good><Name>Хлеб</Name></Good></Goods>");
            // The folder holds only a file without the shift fields, so the report answers with a
            // message instead of opening its window.
            Run("tsmi_SaledReport", Choose(_tmp), Message(DialogResult.OK));
            Assert.AreEqual("В указанной папке нет сохраненных сменных отчетов.", _messages[0]);

            AddGoods(Good("4600000000017", "Хлеб", 1, 10.5), Good("4600000000024", "Молоко", 2, 0.29));
            Table.Rows[0]["GoodSaled"] = 1.5;
            Table.Rows[1]["GoodSaled"] = 2;
            Save(Path.Combine(_tmp, "one.xml"));
            Run("tsmi_NewBase");
            AddGoods(Good("4600000000024", "Молоко", 2, 0.29), Good("4600000000031", "Сыр", 3, 100));
            Table.Rows[0]["GoodSaled"] = 3;
            Table.Rows[1]["GoodSaled"] = 0.25;
            Save(Path.Combine(_tmp, "two.xml"));

            string[] report = null;
            Run("tsmi_SaledReport", Choose(_tmp), Dialog<Frm_Report>(f =>
            {
                report = Get<DataGridView>(f, "dgv_Report").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                f.Close();
            }));
            // Rows are merged by code across both files: Молоко sold 2 in one.xml and 3 in two.xml
            // gives 5, goods found in one file keep their count, and other.xml adds no row.
            // Doubles are concatenated in the current culture, as the grid shows them.
            CollectionAssert.AreEquivalent(new[] {
                "4600000000017;Хлеб;1;" + 10.5 + ";" + 1.5,
                "4600000000024;Молоко;2;" + 0.29 + ";5",
                "4600000000031;Сыр;3;100;" + 0.25 }, report);
        }

        [Test]
        public void HelpNeedsItsFile()
        {
            Assert.IsTrue(File.Exists(Path.Combine(Root, "src", "bin", "Debug", "Kasbi_03K Good Base Help.chm")));
            string current = Environment.CurrentDirectory;
            // The help file is looked up from the current directory, so the empty temp folder
            // makes it missing; finally restores the directory for later tests.
            Environment.CurrentDirectory = _tmp;
            try { Run("tsmi_Help", Message(DialogResult.OK)); }
            finally { Environment.CurrentDirectory = current; }
            StringAssert.StartsWith("Файл справки не найден", _messages[0]);
        }

        [Test]
        public void ExitAsksAndClosesPort()
        {
            Process kkm;
            ConnectKkm(StartStub("kkm", out kkm));
            // No keeps the form open; after Yes it is hidden and the port opened by ConnectKkm
            // must be closed.
            Run("tsmi_Exit", Message(DialogResult.No));
            Assert.IsTrue(_main.Visible);
            Run("tsmi_Exit", Message(DialogResult.Yes));
            Assert.IsFalse(_main.Visible);
            Assert.IsFalse(Get<System.IO.Ports.SerialPort>(Get<PortManager>(_main, "_portManager"), "_port").IsOpen);
        }
    }
}
