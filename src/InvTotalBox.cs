using System;
using System.Xml;
namespace GPAutoPDFInvoices
{
    /// <summary>
    /// A total box. It is laid out and read as a detail box (see InvDtlBox.cs).
    /// </summary>
    class InvTotalBox : InvDtlBox
    {
        public Boolean fnLoadInvTotalBox(XmlNode xnNode)
        {
            return fnLoadInvDtlBox(xnNode);
        }
    }
}
