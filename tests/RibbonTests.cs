using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace ExcelMailer.Tests
{
    // The add-in as Excel starts it, its option check boxes and the sheet index.
    public class RibbonTests
    {
        [Fact]
        public void AddInStartShowsTheTabWithItsControlsAndLabels()
        {
            using (Host host = new Host())
            {
                Assert.Equal("TabEmail", host.Window.ActiveTab);
                foreach (string id in new[] { "Button1", "Button2", "Button4", "Button5", "Button6", "Menu1", "Button7", "SplitButton2btn", "Button8", "CheckBox1", "CheckBox2", "CheckBox3", "Button9", "Button10" })
                {
                    Assert.True(host.Window.RibbonItems[id].Enabled, id);
                }
                Assert.Equal("工作簿密码\r", host.Window.RibbonItems["Menu1"].Text);
                Assert.Equal("创建目录\r", host.Window.RibbonItems["SplitButton2btn"].Text);
                Assert.Equal("1", BaseCode.GetRegValue("SenderName"));
                Assert.Empty(host.Messages);
            }
        }
    
        [Fact]
        public void CheckBoxesSetTheirOptionsAndASheetActivateRereadsThem()
        {
            using (Host host = new Host())
            {
                ToolStripButton box1 = (ToolStripButton)host.Window.RibbonItems["CheckBox1"];
                ToolStripButton box2 = (ToolStripButton)host.Window.RibbonItems["CheckBox2"];
                ToolStripButton box3 = (ToolStripButton)host.Window.RibbonItems["CheckBox3"];
                Assert.False(box1.Checked);
                Assert.True(box2.Checked);
                host.Click("CheckBox1");
                host.Click("CheckBox2");
                host.Click("CheckBox3");
                Assert.True(host.Active.RemovePersonalInformation);
                Assert.False(host.App.AutoFormatAsYouTypeReplaceHyperlinks);
                Assert.False(host.Active.ActiveSheet.Ws.ShowZeros);
                host.Window.RefreshRibbon();
                Assert.True(box1.Checked);
                Assert.False(box2.Checked);
                Assert.False(box3.Checked);
                // Another sheet shows zeros: activating it makes the ribbon read the box again.
                dynamic other = host.Active.Sheets.Add();
                Assert.True(box3.Checked);
            }
        }

        [Fact]
        public void SheetIndexListsTheVisibleSheetsAndTheMenuItemAddsBackLinks()
        {
            using (Host host = new Host(false))
            {
                string file = Host.MakeBook(host.Dir + "/index.xlsx", "一月", Host.Rows(new object[] { "x" }), "隐藏", Host.Rows(), "二月", Host.Rows());
                host.App.Workbooks.Open(file);
                host.Active.Data.Worksheet("隐藏").Hide();
                host.Click("SplitButton2btn");
                IXLWorksheet index = host.Active.Data.Worksheet(1);
                Assert.Equal("目录", index.Name);
                Assert.Equal("目    录", index.Cell("B2").GetString());
                Assert.Equal(1, index.Cell("B3").GetDouble());
                Assert.Equal("一月", index.Cell("C3").GetString());
                Assert.Equal("'一月'!A1", index.Cell("C3").GetHyperlink().InternalAddress);
                Assert.Equal(2, index.Cell("B4").GetDouble());
                Assert.Equal("二月", index.Cell("C4").GetString());
                Assert.True(index.Cell("C5").IsEmpty());
                Assert.Equal(XLBorderStyleValues.Thin, index.Cell("C4").Style.Border.BottomBorder);
                Assert.Equal("x", host.Active.Data.Worksheet("一月").Cell("A1").GetString());

                host.Click("Button8");
                Assert.Equal(3, host.Active.Data.Worksheets.Count(w => w.Name != "隐藏"));
                Assert.Equal("返回目录", host.Active.Data.Worksheet("二月").Cell("A1").GetString());
                Assert.Equal("目录!A1", host.Active.Data.Worksheet("一月").Cell("A1").GetHyperlink().InternalAddress);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void SheetIndexIsRefusedOnAProtectedWorkbookAndToolsWantAWorkbook()
        {
            using (Host host = new Host())
            {
                host.Active.Data.Protect();
                host.Click("SplitButton2btn");
                Assert.Equal(1, host.Active.Data.Worksheets.Count);
                host.Active.Close(false);
                host.Click("Button4");
                Assert.Equal(new[] { "工作簿已经被保护,无法为其创建目录!", "当前没有工作簿打开，无法继续操作！" }, host.Messages);
                Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<PDataMerge>());
            }
        }
    }
}
