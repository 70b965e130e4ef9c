/*
 * Checks that a PrintTicketBase subclass with no overrides accepts every call and returns empty
 * text. It also checks that a TestPrint document with a page handler yields a single preview page.
 */
using System.Drawing.Printing;
using CalmeVik.GBMMS.Windows.POS.PrintBase;
using Xunit;

public class PrintTicketBaseTests
{
    class Printer : PrintTicketBase
    {
    }

    [Fact]
    public void UnsupportedCallsDoNothing()
    {
        var printer = new Printer();
        printer.OpenCashBox(0, "COM1");
        printer.TestPrint("测试");
        printer.Print(new Ticket());
        printer.Print(new WorkTicket());
        // Passing null arguments relies on the base method not touching them.
        printer.PrintOverHand(null, null, new WorkTicket());
        Assert.Equal("", printer.GetPrintTXT());
    }

    [Fact]
    public void TestPrintTicketPreviewsOnePage()
    {
        var printer = new Printer();
        var doc = printer.TestPrint(new Ticket());
        doc.PrintPage += (s, e) => printer.PrintOverHand(s, e, new WorkTicket());
        // The preview controller renders pages into memory, so pages can be counted. Only one
        // appears because the handler never sets HasMorePages.
        doc.PrintController = new PreviewPrintController();
        doc.Print();
        Assert.Single(((PreviewPrintController)doc.PrintController).GetPreviewPageInfo());
    }
}
