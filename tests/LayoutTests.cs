/*
 * Loads the shipped InvoiceLayout.xml, directly or after an in-memory edit saved to a temp file,
 * and checks what InvoiceLayout ends up holding: values from every section, defaults for an
 * out-of-order element, counts choosing which sections and boxes load, an absent optional section,
 * and a missing file reported through sError.
 */
using System;
using System.IO;
using System.Xml;
using GPAutoPDFInvoices;
using Xunit;

public class LayoutTests
{
    // Loads the shipped InvoiceLayout.xml after a change, as the program loads it.
    static InputFile LoadChanged(Action<XmlDocument> change)
    {
        XmlDocument xd = new XmlDocument();
        // The constructor only stores the form, so null is enough to get the default path in the
        // application base directory.
        xd.Load(new InputFile(null).sFileName);
        change(xd);
        InputFile file = new InputFile(null);
        // GetTempFileName creates an empty file; Save then overwrites it with the edited document.
        file.sFileName = Path.GetTempFileName();
        xd.Save(file.sFileName);
        Assert.True(file.load(), file.sError);
        File.Delete(file.sFileName);
        return file;
    }

    [Fact]
    public void LoadReadsEverySectionOfTheShippedLayout()
    {
        InputFile file = new InputFile(null);
        Assert.True(file.load(), file.sError);
        InvoiceLayout il = file.Layout;
        Assert.Equal("Logo.png", il.sLogoFile);
        Assert.Equal(30, il.iLogoY);
        Assert.Equal(3, il.dHdrCount);
        Assert.Equal("TAX INVOICE", il.sHdrS1Text);
        Assert.Equal("Bold", il.sHdrS1TextFontStyle);
        Assert.Equal(3, il.dHdrS1BoxCount);
        Assert.Equal("Customer ID", il.arrHdrS1Boxes[2].sBoxText);
        Assert.Equal("Bill To Address", il.arrHdrS2Boxes[0].sBoxText);
        Assert.Equal(5, il.arrHdrS3Boxes[0].iFieldNo);
        Assert.Equal("YES", il.sDtlS1ShadeAlt);
        Assert.Equal(640, il.dDtlS1BoxBottom);
        Assert.Equal("0.00", il.arrDtlS1Boxes[4].sBoxDisplayFormat);
        Assert.Null(il.arrDtlS1Boxes[5]);
        Assert.Equal(30, il.arrCommentBoxes[0].iFieldNo);
        Assert.Equal("Total", il.arrTotalBoxes[2].sBoxText);
        Assert.Equal(20, il.arrTotalBoxes[2].dBoxH);
    }

    [Fact]
    public void ElementOutOfPlaceKeepsTheDefault()
    {
        InputFile file = LoadChanged(xd =>
        {
            XmlNode xnSize = xd.SelectSingleNode("//HDR_TEXT_FONT_SIZE");
            // Moves the font size ahead of the element before it; the assertions expect the font
            // name and size to keep their cleared values while the later style is still read.
            xnSize.ParentNode.InsertBefore(xnSize, xnSize.PreviousSibling);
        });
        Assert.Equal("", file.Layout.sHdrS1FontName);
        Assert.Equal(0, file.Layout.dHdrS1TextFontSize);
        Assert.Equal("Bold", file.Layout.sHdrS1TextFontStyle);
    }

    [Fact]
    public void CountsDecideWhichSectionsAndBoxesLoad()
    {
        InputFile file = LoadChanged(xd =>
        {
            // With a count of 2, load reads Header Section 2 but skips Section 3, and a total box
            // count of 0 leaves the first total slot null.
            xd.SelectSingleNode("//HDR_COUNT").InnerText = "2";
            xd.SelectSingleNode("//TOT_BOX_COUNT").InnerText = "0";
        });
        Assert.NotNull(file.Layout.arrHdrS2Boxes[0]);
        Assert.Null(file.Layout.arrHdrS3Boxes[0]);
        Assert.Null(file.Layout.arrTotalBoxes[0]);
    }

    [Fact]
    public void AbsentOptionalSectionLoadsTheRest()
    {
        // load skips a section that SelectSingleNode does not find, so the totals after it still
        // load.
        InputFile file = LoadChanged(xd => xd.DocumentElement.RemoveChild(xd.SelectSingleNode("//COMMENTS_SECTION")));
        Assert.Null(file.Layout.arrCommentBoxes[0]);
        Assert.Equal("Subtotal", file.Layout.arrTotalBoxes[0].sBoxText);
    }

    [Fact]
    public void MissingFileIsAFalseLoad()
    {
        InputFile file = new InputFile(null);
        file.sFileName = Path.Combine(Path.GetTempPath(), "NoSuchLayout.xml");
        Assert.False(file.load());
        Assert.Contains("NoSuchLayout.xml", file.sError);
    }
}
