using System.Data;
using DevExpress.XtraReports.UI;
using MyData.BookingManagement.Entity.XPO;

namespace MyData.BookingManagement.Reports
{
    /// <summary>
    /// One booking's print: its subject and time above, then each detail the booking names
    /// (asset, hirer, hire type, job number, book out and book in) with its value.
    /// </summary>
    public class BookingDetailsReport : XtraReport
    {
        public BookingDetailsReport(Booking booking)
        {
            Name = GetType().Name;
            DisplayName = "Booking Details";
            var header = new ReportHeaderBand();
            header.Controls.Add(new XRLabel { Text = booking.Subject });
            header.Controls.Add(new XRLabel { Text = string.Format("{0:g} - {1:g}", booking.Start, booking.End) });
            Bands.Add(header);

            var details = new DataTable("Booking");
            details.Columns.Add("Detail");
            details.Columns.Add("Value");
            foreach (var property in typeof(Booking).GetProperties())
            {
                var names = (DevExpress.Xpo.DisplayNameAttribute[])property.GetCustomAttributes(typeof(DevExpress.Xpo.DisplayNameAttribute), true);
                if (names.Length > 0)
                    details.Rows.Add(names[0].DisplayName, property.GetValue(booking, null));
            }
            DataSource = details;
        }
    }
}
