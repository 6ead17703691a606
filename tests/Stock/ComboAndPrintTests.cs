/*
 * Drives the combo editor, the goods-class setter and the goods print form through their private
 * handlers with FormDriver's Text, Click, Call, Get and Answer, then checks what reached the
 * database, the configuration and the print template. Each test starts from Fresh, so it begins
 * with a reset database, operator 000 logged in and an empty goods-class cache. Enter and Save
 * wrap actions that block in a modal dialog. A timer or Answer handles the dialog while the action
 * waits. The combo tests cover the saved combo and its items, stock moved by selling and
 * cancelling, commissions kept on edit, and refused inputs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DBUtility;
using JaldaLio.CysaLix.Model;
using JaldaLio.FormsProduct;
using JaldaLio.Modules;
using Xunit;
using static JaldaLio.Tests.Stations.FormDriver;

namespace JaldaLio.Tests.Stock
{
    /// <summary>
    /// Being in the "db" collection keeps these tests from running in parallel with the other tests
    /// that reset and share the same database.
    /// </summary>
    [Collection("db")]
    public class ComboAndPrintTests
    {
        /// <summary>
        /// Resets the database, logs in as 000 with its DES-encrypted password and clears
        /// GoodsClass's cache, so classes read by an earlier test do not carry into this one. The
        /// login assert stops the test at once if the seeded account does not log in.
        /// </summary>
        static void Fresh()
        {
            TestDatabase.Fresh();
            Assert.True(LoginManager.Instance.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            new GoodsClass().ClearCache();
        }

        /// <summary>
        /// Adds a goods row in class 3 named "N" plus the code, then reads it back by code so the
        /// caller gets the ID the database assigned. The assert fails the test unless Add reports
        /// 1. Type 0 is the default, and these tests pass 3 for a combo.
        /// </summary>
        static ModelGoods AddGoods(string code, decimal number, decimal price, decimal buyPrice, byte type = 0)
        {
            Assert.Equal(1, new Goods().Add(new ModelGoods { GoodsCode = code, Name = "N" + code, NameCode = code, Unit = "个", Number = number, Price = price, BuyPrice = buyPrice, ClassID = 3, GoodsType = type, CreateTime = DateTime.Now }, new Hashtable()));
            return new Goods().GetModel(code);
        }

        /// <summary>Runs the action and answers the number dialog it opens with the number (cancelled if refused).</summary>
        static void Enter(string number, Action action)
        {
            // The timer ticks on the UI thread while action blocks in InPutNumber's modal loop, so
            // polling OpenForms is how the dialog gets answered. Ticks that come before the dialog
            // opens just return.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                InPutNumber f = Application.OpenForms.OfType<InPutNumber>().FirstOrDefault();
                if (f == null) return;
                // Stopping first keeps a later tick from trying to answer the same dialog again
                // while it closes.
                timer.Stop();
                Text(f, "textBox_Number", number);
                Click(f, "button_OK_Click");
                // If OK did not accept the number, isInPut is still false, so Cancel closes the
                // dialog and action can return instead of waiting on it.
                if (!f.isInPut) Click(f, "button_Cancel_Click");
            };
            timer.Start();
            // Disposing in finally stops the timer even when action throws, so it cannot answer a
            // dialog opened by a later test.
            try { action(); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// Types the combo code, clicks Save and returns the texts of the message boxes that Answer
        /// caught and answered OK.
        /// </summary>
        static List<string> Save(ProductComboPrint form, string code)
        {
            Text(form, "textBox_GoodsCode", code);
            return Answer(DialogResult.OK, () => Click(form, "button_Save_Click"));
        }

        [Fact]
        public void ComboIsSavedWithItsItems()
        {
            Fresh();
            ModelGoods a = AddGoods("6901", 10m, 9m, 5m), b = AddGoods("6902", 10m, 6m, 3m), c = AddGoods("6903", 10m, 8m, 4m);
            // comboProductID preloads 6901 and 6902 as items when the form is shown.
            using (var form = new ProductComboPrint { comboProductID = "6901,6902" })
            {
                form.Show();
                // The grid still has three rows after this and the saved quantity of 6901 is 2, so
                // picking a goods already listed adds one to its row instead of adding a row.
                Call(form, "OnGoodsSelected", a);
                // Picking 6903 opens the number dialog, which is answered with 3.
                Enter("3", () => Call(form, "OnGoodsSelected", c));
                Assert.Equal(3, Get<DataGridView>(form, "dataGridViewComboProduct").Rows.Count);
                // The original price sums buy price times quantity: 2×5 + 1×3 + 3×4 = 25. It is
                // saved as the combo's BuyPrice.
                Assert.Equal("25.00", Get<Control>(form, "textBox_OriginalPrice").Text);
                Text(form, "textBox_GoodsName", "Family");
                Text(form, "textBox_Number", "5");
                // The price is typed with a currency sign, and the saved Price is 20, so the form
                // reads the amount past the sign.
                Text(form, "textBox_Price", "￥20.00");
                Text(form, "textBox_ValidDay", "30");
                Get<ComboBox>(form, "comboBox_Type").SelectedIndex = 1;
                Assert.Equal(new[] { "商品添加成功" }, Save(form, "T001"));
            }
            ModelGoods combo = new Goods().GetModel("T001");
            // Checks the saved combo: goods type 3, class 3, the typed price 20, BuyPrice 25 from
            // the original price, Point holding the 30 typed as valid days, MoneyType from the
            // combo box index, Number 5 and unit 套.
            Assert.Equal(new object[] { "Family", (byte)3, 3, 20m, 25m, 30, 1, 5m, "套" }, new object[] { combo.Name, combo.GoodsType, combo.ClassID, combo.Price, combo.BuyPrice, combo.Point, combo.MoneyType, combo.Number, combo.Unit });
            // Items are sorted by code so the order GetItemAll returns does not matter. Each item
            // keeps its goods ID, code, quantity and the goods' selling price.
            var items = new ComboGoods().GetItemAll("T001").OrderBy(i => i.GoodsCode).Select(i => Tuple.Create(i.GoodsID, i.GoodsCode, i.Number, i.Price));
            Assert.Equal(new[] { Tuple.Create(a.ID, "6901", 2m, 9m), Tuple.Create(b.ID, "6902", 1m, 6m), Tuple.Create(c.ID, "6903", 3m, 8m) }, items);
        }

        [Fact]
        public void SellingAndCancellingCombosMovesTheirItemsByTheQuantitySold()
        {
            Fresh();
            ModelGoods a = AddGoods("6901", 10m, 9m, 5m);
            // The combo has one item, two of 6901, which starts with 10 in stock.
            Assert.Equal(1, new Goods().AddCombo(new ModelGoods { GoodsCode = "T001", Name = "Pair", Unit = "套", Number = 5m, Price = 15m, ClassID = 3, GoodsType = 3, CreateTime = DateTime.Now },
                new List<ModelComboGoods> { new ModelComboGoods("T001", a.ID, "6901", a.Name, 2m, 9m) }, null));
            ModelGoods c = new Goods().GetModel("T001");
            ModelMemCard mem = MemberDataTests.AddMember("5001", 100m);
            // As ConsumeProduct saves an order: the combo line of 3 paid by card.
            var order = new ModelOrderLog("XF1", 0, mem.ID, "5001", mem.Name, 3m, 45m, 45m, "45|0|0|0|0|0|0", 0, DateTime.Now, 1, "000", OrderPayType.CardPay, "", "");
            // Selling 3 combos takes 3 × 2 = 6 units of 6901, so 10 − 6 = 4 remain.
            Assert.True(new OrderLog().Add(order, new List<ModelOrderDetail> { new ModelOrderDetail("XF1", c.ID, 3, "T001", "Pair", 15m, 15m, 3m, true) { StaffMoneyList = new List<ModelStaffMoney>() } }, 0, ""));
            Assert.Equal(4m, new Goods().GetModel(a.ID).Number);
            // As the history's 撤销此订单 cancels it.
            Assert.True(new OrderLog().Delete(new OrderLog().GetModel("XF1").ID));
            // Deleting the order puts the 6 units back, returning the stock to 10.
            Assert.Equal(10m, new Goods().GetModel(a.ID).Number);
        }

        [Fact]
        public void EditingAComboKeepsItsCommissions()
        {
            Fresh();
            // Two staff classes give two kickback rows, one per class, each with MoneyType 1 and
            // limit 2.
            foreach (string name in new[] { "Desk", "Bar" }) new StaffClass().Add(new ModelStaffClass { ClassName = name, MoneyType = 1, MoneyLimit = 0.1m, Remark = "" });
            var kickbacks = new StaffClass().GetModelList().Select(k => new ModelProductKickback { DepId = k.ID, MoneyType = 1, MoneyLimit = 2m }).ToList();
            Assert.Equal(1, new Goods().AddCombo(new ModelGoods { GoodsCode = "T001", Name = "Pair", Unit = "套", Number = 5m, Price = 15m, ClassID = 3, GoodsType = 3, CreateTime = DateTime.Now }, new List<ModelComboGoods>(), kickbacks));
            using (Start.StartTests.Start())
            {
                // These commission settings are on for the edit, and the final assert shows that
                // saving the unchanged combo leaves both kickback rows in place.
                ZENRARENConfig.Order_AllowStaffMoney = true;
                ZENRARENConfig.StaffMoneyType = 3;
                // Setting update loads the stored combo, and Save then reports the modify message
                // instead of the add message.
                using (var form = new ProductComboPrint { update = new Goods().GetModel("T001") })
                {
                    form.Show();
                    Assert.Equal(new[] { "商品修改成功" }, Answer(DialogResult.OK, () => Click(form, "button_Save_Click")));
                }
            }
            Assert.Equal(2, new ProductKickback().GetProductKickbackList("T001").Count);
        }

        [Fact]
        public void ComboRefusesCombosFractionsZeroAndTakenOrShortCodes()
        {
            Fresh();
            AddGoods("6901", 10m, 9m, 5m);
            // T9 has goods type 3, so it is a combo and must be refused as an item.
            ModelGoods inner = AddGoods("T9", 1m, 30m, 0m, 3);
            using (var form = new ProductComboPrint { comboProductID = "T9" })
            {
                // A combo in comboProductID is reported when the form is shown and left out of the
                // items.
                Assert.Equal(new[] { "选择的商品\"NT9\"为套餐,系统将为您自动跳过" }, Answer(DialogResult.OK, () => form.Show()));
                Assert.Equal(new[] { "不能选择套餐商品！" }, Answer(DialogResult.OK, () => Call(form, "OnGoodsSelected", inner)));
                ModelGoods cola = new Goods().GetModel("6901");
                // A fraction and a zero quantity are each refused with their own message, and
                // neither adds an item, as the empty productList below shows.
                Assert.Equal(new[] { "商品数量不能有小数 ！" }, Answer(DialogResult.OK, () => Enter("2.5", () => Call(form, "OnGoodsSelected", cola))));
                Assert.Equal(new[] { "请输入正确的数量！" }, Answer(DialogResult.OK, () => Enter("0", () => Call(form, "OnGoodsSelected", cola))));
                Assert.Empty(Get<List<ModelComboGoods>>(form, "productList"));
                Text(form, "textBox_GoodsName", "Family");
                // The two-character code "12" gets the same message as an empty code.
                Assert.Equal(new[] { "套餐编号不能为空！" }, Save(form, "12"));
                // A code already used by a goods is refused.
                Assert.Equal(new[] { "编号为6901的产品或服务已经存在,请重新输入编号或增加其他的产品." }, Save(form, "6901"));
            }
            // Only 6901 and T9 exist, so none of the refused saves wrote a combo.
            Assert.Equal(2, new Goods().GetList("").Tables[0].Rows.Count);
        }

        [Fact]
        public void ClassesHoldingGoodsAreNotDeleted()
        {
            Fresh();
            using (var form = new ProductClassifySet { isCombo = 1 })
            {
                string closed = null;
                // ClassFormClosed hands out a class name when the form closes. Here it is "Empty",
                // the class selected last.
                form.ClassFormClosed += s => closed = s;
                form.Show();
                foreach (string name in new[] { "Full", "Empty" })
                {
                    Text(form, "textBox_ClassName", name);
                    Click(form, "button_Add_Click");
                }
                var list = Get<ListBox>(form, "listBox_Class");
                Assert.Equal(2, list.Items.Count);
                // Full gets a child class, Below, and a goods row is inserted straight into Below,
                // so Full holds goods only through its child.
                int full = new GoodsClass().GetModelList("ClassName='Full'")[0].ID;
                new GoodsClass().Add(new ModelGoodsClass { ClassName = "Below", ParentID = full });
                DbHelperOleDb.ExecuteSql("insert into hy_sp_t (GoodsCode, ClassID, GoodsType) select 'B1', ID, 0 from hy_hplb_t where ClassName='Below'");
                list.SelectedIndex = 0;
                // Deleting Full is refused because goods sit in its subclass.
                Assert.Equal(new[] { "该类别下有商品，不能删除！" }, Answer(DialogResult.OK, () => Click(form, "button_Delete_Click")));
                list.SelectedIndex = 1;
                // Empty holds nothing, so it is deleted with no message.
                Click(form, "button_Delete_Click");
                form.Close();
                Assert.Equal("Empty", closed);
            }
            // Sorted ordinally: Empty is gone, and Full, Below and the two seeded classes remain.
            Assert.Equal(new[] { "Below", "Full", "商品", "套餐" }, new GoodsClass().GetModelList("").Select(g => g.ClassName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void GoodsPrintLaysOutTheChosenFieldsAndPrintsTheGoodsWithTotals()
        {
            Fresh();
            AddGoods("6901", 3m, 25.5m, 20m);
            AddGoods("6902", 2m, 10m, 8m);
            // Twelve goods in all: 6901 with 3 at 25.5, 6902 with 2 at 10, and ten more with no
            // stock.
            for (int i = 3; i <= 12; i++) AddGoods("69" + i.ToString("00"), 0m, 1m, 1m);
            string template = Path.Combine(Application.StartupPath, "hy_sp_zs.dll");
            // The template is copied next to the application, where the form rewrites it and the
            // test later loads it as XML.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hy_sp_zs.dll"), template, true);
            // The visible-field setting is saved here and restored in finally, since OK writes it
            // to memory and to the INI file.
            string fields = ZENRARENConfig.Face_GListField;
            try
            {
                // An empty field list means no optional field starts checked.
                ZENRARENConfig.Face_GListField = "";
                using (var form = new GoodsPrint())
                {
                    form.Show();
                    var grid = Get<DataGridView>(form, "dataGridView_List");
                    Assert.Equal(10, grid.Rows.Count);   // a page of 10; all 12 are printed and counted
                    var available = Get<CheckedListBox>(form, "ListBox_Fields");
                    foreach (string field in new[] { "Number", "Price" })
                        available.SetItemChecked(available.Items.Cast<DictionaryEntry>().ToList().FindIndex(i => (string)i.Key == field), true);
                    Click(form, "btnOK_Click");
                    // Chosen fields are stored as |name^1| entries in the order they were chosen.
                    Assert.Equal("|Number^1|Price^1|", ZENRARENConfig.Face_GListField);
                    Assert.Equal(new[] { "ID", "GoodsCode", "GName", "Number", "Price" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));

                    string printed = null;
                    // The timer catches the window titled "Report" that printing opens, copies the
                    // text of its first control and closes it so that btnPrint_Click can return.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += delegate
                    {
                        Form report = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Report");
                        if (report != null) { timer.Stop(); printed = report.Controls[0].Text; report.Close(); }
                    };
                    timer.Start();
                    Click(form, "btnPrint_Click");
                    timer.Dispose();
                    // The totals cover all 12 goods, not just the page: sumNumber counts the 12
                    // goods, CountNumber adds the stock 3 + 2 = 5, and sumMoneys is 3×25.5 + 2×10
                    // = 96.5.
                    Assert.Contains("sumNumber = 12", printed);
                    Assert.Contains("CountNumber = 5", printed);
                    Assert.Contains("sumMoneys = 96.5", printed);
                    Assert.Contains("N6901", printed);
                }
                var doc = new XmlDocument();
                doc.Load(template);
                // After printing, the template's data columns and the data band's text objects
                // hold the code and name followed by the chosen fields, in that order.
                Assert.Equal(new[] { "GoodsCode", "Name", "Number", "Price" }, doc.SelectNodes("//TableDataSource/Column").Cast<XmlElement>().Select(e => e.GetAttribute("Name")));
                Assert.Equal(new[] { "[Table.GoodsCode]", "[Table.Name]", "[Table.Number]", "[Table.Price]" }, doc.SelectNodes("//DataBand/TextObject").Cast<XmlElement>().Select(e => e.GetAttribute("Text")));
            }
            finally
            {
                ZENRARENConfig.Face_GListField = fields;
                new INIFile().IniWriteValue("config", "ProductVisibleField", fields);
            }
        }
    }
}
