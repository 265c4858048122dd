/*
 * NUnit tests that drive the form through its menu items and status labels against a KKM stub
 * process, checking connection state, the messages shown, and the goods table. Each test connects
 * to a stub's port where it needs a device, runs commands, then compares the collected messages
 * and the table rows with expected values. Message indexes follow the order in which the commands
 * ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace Kasbi_03_Property.Tests
{
    [TestFixture]
    public class KkmTest : FormTest
    {
        [Test]
        public void StartShowsNothingConnected()
        {
            Assert.AreEqual("Не установлено", Label("tssl_Connections"));
            Assert.AreEqual("Не установлено", Label("tssl_ScanerConnect"));
            Assert.AreEqual(0, Table.Rows.Count);
        }

        [Test]
        public void ConnectShowsPortAndSpeed()
        {
            Process kkm;
            string port = StartStub("kkm", out kkm);
            // A file path under _tmp with no device behind it makes the connect attempt fail, so
            // the status must stay unset and a port error must be reported first.
            ConnectKkm(Path.Combine(_tmp, "none"), Message(DialogResult.OK));
            Assert.AreEqual("Не установлено", Label("tssl_Connections"));
            StringAssert.StartsWith("Не удалось открыть порт", _messages[0]);

            ConnectKkm(port);
            Assert.AreEqual(port, Label("tssl_ComNumber"));
            Assert.AreEqual("9600 бод", Label("tssl_Speed"));
            Assert.AreEqual("Установлено", Label("tssl_Connections"));
        }

        [Test]
        public void WriteThenReadGivesSameGoods()
        {
            Process kkm;
            ConnectKkm(StartStub("kkm", out kkm));
            AddGoods(Good("4600000000017", "Хлеб ржаной", 1, 1.15),
                Good("46000024", "Молоко 3,2% 1л", 10, 0.29),
                Good("4600000000031", "Сыр Российский", 3, 123.45));
            // Fractional sold amounts are set after adding the goods so that the round trip also
            // covers non-integer quantities, not only the values given to Good.
            Table.Rows[0]["GoodSaled"] = 1.5;
            Table.Rows[2]["GoodSaled"] = 12.345;
            // The rows are captured before writing, because the new base command empties the table
            // and the read must rebuild exactly this list.
            string[] written = Rows();

            Run("tsmi_Write", Message(DialogResult.OK));
            StringAssert.StartsWith("База товаров успешно сохранена", _messages[0]);
            Run("tsmi_NewBase");
            Assert.AreEqual(0, Table.Rows.Count);
            Run("tsmi_Read", Message(DialogResult.OK));
            // Index 1 is used because the write's success message was collected first.
            StringAssert.StartsWith("Чтение базы товаров завершено", _messages[1]);
            CollectionAssert.AreEqual(written, Rows());
        }

        [Test]
        public void ReadPreparedImage()
        {
            // The image is filled with 0xFF, so any area not written below reads as empty.
            byte[] image = new byte[0x10000];
            for (int i = 0; i < image.Length; i++) image[i] = 0xFF;
            byte[] name = { 0x95, 0xAB, 0xA5, 0xA1 };           //"Хлеб" in code page 866
            for (int r = 0; r < 4; r++)
            {
                if (r == 2) continue;                            //FF FF FF: the end of the base
                // Records lie 27 bytes apart from 0x78; for example, r = 1 starts at 0x93.
                int a = 0x78 + 27 * r;
                image[a] = 0x00; image[a + 1] = 0x30; image[a + 2] = (byte)(0x39 + r);   //123.45 + r/100
                byte[] bcd = { 0x46, 0x00, 0x00, 0x00, 0x00, 0x01, (byte)(0x70 + r) };  //4600000000017, dept r + 1
                Array.Copy(bcd, 0, image, a + 3, 7);
                for (int i = 0; i < 16; i++) image[a + 10 + i] = i < 4 ? name[i] : (byte)0x20;
            }
            image[0x1CB4] = 0x00; image[0x1CB5] = 0x05; image[0x1CB6] = 0xDC;           //1500: 1.5 sold
            string file = Path.Combine(_tmp, "kkm.img");
            File.WriteAllBytes(file, image);

            Process kkm;
            ConnectKkm(StartStub("kkm", out kkm, "\"" + file + "\""));
            Run("tsmi_Read", Message(DialogResult.OK));
            // Only r = 0 and r = 1 appear, since the FF mark at r = 2 ends the base and the record
            // at r = 3 is never read. Numbers are concatenated in the current culture, matching
            // the formatting of Rows.
            CollectionAssert.AreEqual(new[] {
                "1;4600000000017;Хлеб;1;" + 123.45 + ";" + 1.5,
                "2;4600000000017;Хлеб;2;" + 123.46 + ";0" }, Rows());
        }

        [Test]
        public void ReadAndWriteNeedConnection()
        {
            AddGoods(Good("4600000000017", "Хлеб", 1, 10));
            Run("tsmi_Read", Message(DialogResult.OK));
            Run("tsmi_Write", Message(DialogResult.OK));
            StringAssert.StartsWith("Чтение настроек невозможно", _messages[0]);
            StringAssert.StartsWith("Запись базы товаров невозможна", _messages[1]);
            // The table still holds its one row, so the failed read must leave existing goods
            // untouched.
            Assert.AreEqual(1, Table.Rows.Count);
        }

        [Test]
        public void SilentRegisterFails()
        {
            Process kkm;
            ConnectKkm(StartStub("kkm", out kkm));
            AddGoods(Good("4600000000017", "Хлеб", 1, 10));
            // Suspending the stub keeps its port open but stops its replies, so both commands fail
            // from silence rather than from a missing connection.
            Process.Start("kill", "-STOP " + kkm.Id).WaitForExit();

            Run("tsmi_Write", Message(DialogResult.OK));
            StringAssert.StartsWith("Сохранение базы товаров невозможно", _messages[0]);
            Run("tsmi_Read", Message(DialogResult.OK));
            StringAssert.StartsWith("Чтение базы товаров невозможно", _messages[1]);
            // The row added before the read is gone, so the failed read is expected to clear the
            // table.
            Assert.AreEqual(0, Table.Rows.Count);
        }
    }
}
