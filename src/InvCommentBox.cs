using System;
using System.Xml;
namespace GPAutoPDFInvoices
{
    /// <summary>
    /// A comment box. It is laid out and read as a detail box (see InvDtlBox.cs).
    /// </summary>
    class InvCommentBox : InvDtlBox
    {
        public Boolean fnLoadInvCommBox(XmlNode xnNode)
        {
            return fnLoadInvDtlBox(xnNode);
        }
    }
}
