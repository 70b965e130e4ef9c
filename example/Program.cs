/*
 * Builds a sample charge ticket from a grid of drug names and amounts and passes it to a printer
 * subclass. It then builds a shift-handover ticket whose total is summed from its payment entries.
 * That ticket is printed by hooking the subclass's override onto the document that TestPrint
 * returns.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalmeVik.GBMMS.Windows.POS.PrintBase;

/// <summary>
/// 只支持交班单的打印机
/// </summary>
class WorkTicketPrinter : PrintTicketBase
{
    public override void PrintOverHand(object sender, PrintPageEventArgs e, WorkTicket ticket)
    {
        var font = new Font(FontFamily.GenericSansSerif, 10);
        float y = 10;
        // The lambda captures y, so each call draws at the current height and then moves down by
        // the font height plus 4. With a font height of 15, lines land at 10, 29 and 48.
        Action<string> line = text =>
        {
            e.Graphics.DrawString(text, font, Brushes.Black, 10, y);
            y += font.GetHeight(e.Graphics) + 4;
        };
        line(ticket.Title);
        line("时间：" + ticket.Time);
        line("交班人：" + ticket.WorkOver);
        // Writes one line per payment method with two decimals, so 860.50m prints as "860.50".
        foreach (var pay in ticket.EndPay)
            line(pay.Key + "：" + pay.Value.ToString("0.00"));
        line("合计：" + ticket.Sum.ToString("0.00"));
        line("接班人：" + ticket.WorkHand);
    }
}

static class Program
{
    static void Main()
    {
        var grid = new DataGridView();
        grid.Columns.Add("Name", "药品");
        grid.Columns.Add("Sum", "金额");
        grid.Rows.Add("板蓝根颗粒", "12.50");
        grid.Rows.Add("感冒灵胶囊", "18.00");
        var ticket = new Ticket { MdcData = new TicketData { Data = grid, Sum = "30.50" }, Pay = "30.50" };

        var printer = new WorkTicketPrinter();
        printer.Print(ticket);
        printer.OpenCashBox(0, "COM1");
        Console.WriteLine("收费单文本：\"" + printer.GetPrintTXT() + "\"");

        var work = new WorkTicket { Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), WorkOver = "张三", WorkHand = "李四" };
        work.EndPay.Add("现金", 1250.00m);
        work.EndPay.Add("医保卡", 860.50m);
        // Sum must be accumulated here because PrintOverHand reads it rather than adding up EndPay
        // itself: 1250.00 + 860.50 = 2110.50.
        foreach (var pay in work.EndPay.Values)
            work.Sum += pay;

        var doc = printer.TestPrint(ticket);
        // The handler is attached before Print, and it reads work only when each page is rendered.
        doc.PrintPage += (s, e) => printer.PrintOverHand(s, e, work);
        doc.Print();
        Console.WriteLine("交班单已打印到：" + doc.PrinterSettings.PrinterName);
    }
}
