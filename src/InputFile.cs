using System;
using System.IO;
using System.Xml;

namespace GPAutoPDFInvoices
{
    /// <summary>
    /// Reads InvoiceLayout.xml from the App Path of the running executable and hands each section to its loader in
    /// InvoiceLayout.cs. The Header and Detail Sections are required, Comments and Totals optional.
    /// </summary>
    class InputFile
    {
        public Form1 frmRoot;
        public string sFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InvoiceLayout.xml");    // In the App Path
        public InvoiceLayout Layout;    // The loaded layout
        public string sError = "";      // Why the last load failed

        public InputFile(Form1 frmOwner)
        {
            frmRoot = frmOwner;
        }

        public bool load()
        {
            try
            {
                XmlDocument xdLayout = new XmlDocument();
                xdLayout.Load(sFileName);
                XmlElement xeRoot = xdLayout.DocumentElement;
                Layout = new InvoiceLayout();
                Layout.frmRoot = frmRoot;
                Layout.fnClear();
                // HDR_COUNT, read with Header Section 1, tells how many Header Sections follow it.
                XmlNodeList xnlHeaders = xeRoot.SelectNodes("HEADER_SECTION");
                Layout.fnLoadHeaderSection1(xnlHeaders[0]);
                if (Layout.dHdrCount > 1) { Layout.fnLoadHeaderSection2(xnlHeaders[1]); }
                if (Layout.dHdrCount > 2) { Layout.fnLoadHeaderSection3(xnlHeaders[2]); }
                Layout.fnLoadDetailSection1(xeRoot.SelectSingleNode("DETAIL_SECTION"));
                XmlNode xnComments = xeRoot.SelectSingleNode("COMMENTS_SECTION");
                if (xnComments != null) { Layout.fnLoadCommentsSection(xnComments); }
                XmlNode xnTotals = xeRoot.SelectSingleNode("TOTALS_SECTION");
                if (xnTotals != null) { Layout.fnLoadTotalSection(xnTotals); }
                return true;
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                return false;
            }
        }
    }
}
