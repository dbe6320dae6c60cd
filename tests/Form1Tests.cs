/*
 * Show raises the form's Load event, so the label checked here holds the summary built from the
 * shipped InvoiceLayout.xml.
 */
using GPAutoPDFInvoices;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void WindowShowsTheLoadedLayout()
    {
        using (Form1 frm = new Form1())
        {
            frm.Show();
            string sShown = frm.Controls["lblLayout"].Text;
            Assert.Contains("TAX INVOICE", sShown);
            Assert.Contains("Header boxes: 3, 1, 1", sShown);
            Assert.Contains("Total boxes: 3", sShown);
        }
    }
}
