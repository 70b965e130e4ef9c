/*
 * Defines an abstract receipt-printing base and the plain data objects passed to it. Every virtual
 * member in the base does nothing or returns an empty value, so a subclass overrides only the
 * operations its printer supports. Ticket carries a sale receipt split into two TicketData
 * sections. WorkTicket carries a shift handover, and MdcType is an enum. Money amounts in Ticket
 * and TicketData are stored as preformatted strings, while WorkTicket uses decimal.
 */
using System.Collections.Generic;


using System.Drawing.Printing;

using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.POS.PrintBase
{
    /// <summary>
    /// 小票打印基类
    /// </summary>
    public abstract class PrintTicketBase
    {
        /// <summary>
        /// The base implementation ignores both arguments, so calling it on a subclass that does
        /// not override it opens nothing.
        /// </summary>
        public virtual void OpenCashBox(int boxType, string boxPort)
        {
        }

        public virtual void TestPrint(string txtPrint)
        {
        }

        /// <summary>
        /// Returns an empty string unless overridden.
        /// </summary>
        public virtual string GetPrintTXT()
        {
            return "";
        }

        public virtual void Print(Ticket ticket)
        {
        }

        public virtual void Print(WorkTicket ticket)
        {
        }

        /// <summary>
        /// Takes the same sender and PrintPageEventArgs as a PrintPage handler plus the WorkTicket
        /// to draw, so a caller can attach it to PrintPage through a lambda that captures the
        /// ticket.
        /// </summary>
        public virtual void PrintOverHand(object sender, PrintPageEventArgs e, WorkTicket ticket)
        {
        }

        /// <summary>
        /// Returns a new PrintDocument with no PrintPage handler attached, so printing it produces
        /// no content.
        /// </summary>
        public virtual PrintDocument TestPrint(Ticket ticket)
        {
            return new PrintDocument();
        }
    }

    /// <summary>
    /// 收费单信息
    /// </summary>
    public class Ticket
    {
        /// <summary>
        /// 中药消费数据
        /// </summary>
        public TicketData MdcData;

        /// <summary>
        /// 中成药消费数据
        /// </summary>
        public TicketData MdcChsData;

        public MdcType MDCType = MdcType.Shared;
        public bool IsChsDetail = true;

        /// <summary>
        /// 小票头中包含的药店的名字或者症状描述
        /// </summary>
        public string Head = "";

        /// <summary>
        /// 标题
        /// </summary>
        public string Title = "消费单";

        /// <summary>
        /// 小票纸张宽度
        /// </summary>
        public string PaperSize = "58mm";

        public string LoginID = "0";

        public string Pay = "0.00";

        public string RealPay = "0.00";

        public string Givesmall = "0.00";

        public string PayWay = "现金";

        public string SumFraction = "0.00";

        public string Address = "";

        public string Telephone = "";

        public string Root1 = "谢谢惠顾！祝您健康！";

        public string Root2 = "谢谢惠顾！祝您健康！";

        public string Root3 = "谢谢惠顾！祝您健康！";

        public int PosEndBlank = 3;

        public string Fraction = "0.00";

        public Ticket()
        {
        }
    }

    public class TicketData
    {
        public int Style;

        /// <summary>
        /// 数据明细
        /// </summary>
        public DataGridView Data;

        public string ConsumptionID = "";

        public string Fraction = "0.00";

        public string Sum = "0.00";
    }

    /// <summary>
    /// 交班单信息
    /// </summary>
    public class WorkTicket
    {
        /// <summary>
        /// 合计总额
        /// </summary>
        public decimal Sum;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title = "交接单";

        public string Time = "";

        /// <summary>
        /// 交班人
        /// </summary>
        public string WorkOver = "";

        /// <summary>
        /// 交款金额
        /// </summary>
        public Dictionary<string, decimal> EndPay = new Dictionary<string, decimal>();

        /// <summary>
        /// 接班人
        /// </summary>
        public string WorkHand = "";
    }

    public enum MdcType
    {
        Medicine,
        ChsMedicine,
        Shared
    }
}
