using System;
using System.Xml;
namespace GPAutoPDFInvoices
{
    /// <summary>
    /// A header section box. It is laid out and read as a detail box (see InvDtlBox.cs).
    /// </summary>
    class InvoiceBox : InvDtlBox
    {
        public Boolean fnLoadInvoiceBox(XmlNode xnNode)
        {
            return fnLoadInvDtlBox(xnNode);
        }
    }
}
