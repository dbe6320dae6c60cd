/*
 * Holds the layout settings for one box in an invoice detail area, read from an XML layout.
 * fnLoadInvDtlBox fills the public fields from the box element's child elements, and fnClear
 * resets them to empty strings and zeros. Callers that reuse one instance would call fnClear
 * before each load, because the loader leaves a field untouched when its element name doesn't
 * match.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlClient;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
namespace GPAutoPDFInvoices
{
    /// <summary>
    /// One box's text, field number, font, position, size, border, shading, zero suppression and
    /// display format. Every field is public and set directly from the XML.
    /// </summary>
    class InvDtlBox
    {
        public string sBoxText;
        public Int32 iFieldNo;
        public string sBoxFontName;
        public double dBoxFontSize;
        public string sBoxFontStyle;
        public string sBoxFontFormat;
        public string sBoxFontAlignment;
        public string sBoxFontColor;
        public double dBoxX;
        public double dBoxY;
        public double dBoxW;
        public double dBoxH;
        public string sBoxDraw;
        public string sBoxColor;
        public string sBoxShade;
        public string sBoxShadeColor;
        public string sBoxSuppressZero;
        public string sBoxDisplayFormat;

        /// <summary>
        /// Resets every field to "" or 0. Without this, a field skipped by a name mismatch in
        /// fnLoadInvDtlBox would keep the previous box's value.
        /// </summary>
        public void fnClear()
        {
            sBoxText = "";
            iFieldNo = 0;
            sBoxFontName = "";
            dBoxFontSize = 0;
            sBoxFontStyle = "";
            sBoxFontFormat = "";
            sBoxFontAlignment = "";
            sBoxFontColor = "";
            dBoxX = 0;
            dBoxY = 0;
            dBoxW = 0;
            dBoxH = 0;
            sBoxDraw = "";
            sBoxColor = "";
            sBoxShade = "";
            sBoxShadeColor = "";
            sBoxSuppressZero = "";
            sBoxDisplayFormat = "";
        }

        /// <summary>
        /// Reads the box element that follows xnNode and always returns true. Bad input shows up as
        /// an exception instead: a null from a missing node, or a FormatException from Convert.
        /// </summary>
        public Boolean fnLoadInvDtlBox(XmlNode xnNode)
        {
            Boolean blReturn = true;
            // The box element is the sibling after xnNode, not xnNode itself.
            XmlNode xnBoxNode = xnNode.NextSibling;
            // A box element with no children leaves every field unchanged and still returns true.
            if (xnBoxNode.HasChildNodes == true)
            {
                // The eighteen children are taken by position, each as the next sibling of the one
                // before. If fewer exist, NextSibling yields null, which throws once its Name or
                // NextSibling is read.
                XmlNode xnBoxText = xnBoxNode.FirstChild;
                XmlNode xnBoxFieldNo = xnBoxText.NextSibling;
                XmlNode xnBoxFontName = xnBoxFieldNo.NextSibling;
                XmlNode xnBoxFontSize = xnBoxFontName.NextSibling;
                XmlNode xnBoxFontStyle = xnBoxFontSize.NextSibling;
                XmlNode xnBoxFontFormat = xnBoxFontStyle.NextSibling;
                XmlNode xnBoxFontAlignment = xnBoxFontFormat.NextSibling;
                XmlNode xnBoxFontColor = xnBoxFontAlignment.NextSibling;
                XmlNode xnBoxX = xnBoxFontColor.NextSibling;
                XmlNode xnBoxY = xnBoxX.NextSibling;
                XmlNode xnBoxW = xnBoxY.NextSibling;
                XmlNode xnBoxH = xnBoxW.NextSibling;
                XmlNode xnBoxDrawBox = xnBoxH.NextSibling;
                XmlNode xnBoxColor = xnBoxDrawBox.NextSibling;
                XmlNode xnBoxShadeBox = xnBoxColor.NextSibling;
                XmlNode xnBoxShadeColor = xnBoxShadeBox.NextSibling;
                XmlNode xnBoxSuppressZero = xnBoxShadeColor.NextSibling;
                XmlNode xnBoxDisplayFormat = xnBoxSuppressZero.NextSibling;
                // Each name check confirms that the positional child is the expected element, and
                // a mismatch skips only that field. FirstChild.Value reads the element's text
                // node, so an empty element throws because FirstChild is null.
                if (xnBoxText.Name == "DTL_BOX_TEXT")
                {
                    sBoxText = xnBoxText.FirstChild.Value;
                }
                if (xnBoxFieldNo.Name == "DTL_BOX_FIELD_NO")
                {
                    // Convert.ToInt32 parses the text, so "3" gives 3. Non-numeric text throws a
                    // FormatException.
                    iFieldNo = Convert.ToInt32(xnBoxFieldNo.FirstChild.Value);
                }
                if (xnBoxFontName.Name == "DTL_BOX_FONT_NAME")
                {
                    sBoxFontName = xnBoxFontName.FirstChild.Value;
                }
                if (xnBoxFontSize.Name == "DTL_BOX_FONT_SIZE")
                {
                    dBoxFontSize = Convert.ToDouble(xnBoxFontSize.FirstChild.Value);
                }
                if (xnBoxFontStyle.Name == "DTL_BOX_FONT_STYLE")
                {
                    sBoxFontStyle = xnBoxFontStyle.FirstChild.Value;
                }
                if (xnBoxFontFormat.Name == "DTL_BOX_FONT_FORMAT")
                {
                    sBoxFontFormat = xnBoxFontFormat.FirstChild.Value;
                }
                if (xnBoxFontAlignment.Name == "DTL_BOX_FONT_ALIGNMENT")
                {
                    sBoxFontAlignment = xnBoxFontAlignment.FirstChild.Value;
                }
                if (xnBoxFontColor.Name == "DTL_BOX_FONT_COLOR")
                {
                    sBoxFontColor = xnBoxFontColor.FirstChild.Value;
                }
                // X, Y, W and H are parsed the same way, with the same culture rule as the font
                // size.
                if (xnBoxX.Name == "DTL_BOX_X")
                {
                    dBoxX = Convert.ToDouble(xnBoxX.FirstChild.Value);
                }
                if (xnBoxY.Name == "DTL_BOX_Y")
                {
                    dBoxY = Convert.ToDouble(xnBoxY.FirstChild.Value);
                }
                if (xnBoxW.Name == "DTL_BOX_W")
                {
                    dBoxW = Convert.ToDouble(xnBoxW.FirstChild.Value);
                }
                if (xnBoxH.Name == "DTL_BOX_H")
                {
                    dBoxH = Convert.ToDouble(xnBoxH.FirstChild.Value);
                }
                if (xnBoxDrawBox.Name == "DTL_BOX_DRAW_BOX")
                {
                    sBoxDraw = xnBoxDrawBox.FirstChild.Value;
                }
                if (xnBoxColor.Name == "DTL_BOX_BOX_COLOR")
                {
                    sBoxColor = xnBoxColor.FirstChild.Value;
                }
                if (xnBoxShadeBox.Name == "DTL_BOX_SHADE_BOX")
                {
                    sBoxShade = xnBoxShadeBox.FirstChild.Value;
                }
                if (xnBoxShadeColor.Name == "DTL_BOX_SHADE_COLOR")
                {
                    sBoxShadeColor = xnBoxShadeColor.FirstChild.Value;
                }
                if (xnBoxSuppressZero.Name == "DTL_BOX_SUPPRESS_ZERO")
                {
                    sBoxSuppressZero = xnBoxSuppressZero.FirstChild.Value;
                }
                if (xnBoxDisplayFormat.Name == "DTL_BOX_DISPLAY_FORMAT")
                {
                    sBoxDisplayFormat = xnBoxDisplayFormat.FirstChild.Value;
                }
            }
            // No path sets this to false, so the result is always true.
            return blReturn;
        }
    }
}
