using System;
using System.Windows.Forms;

namespace GPAutoPDFInvoices
{
    /// <summary>
    /// Every loader takes values from fixed sibling positions rather than searching by name.
    /// Adding, removing or reordering an element in the XML shifts every later value.
    /// </summary>
    class InvoiceLayout
    {
        //
        //  This class maintains the Invoice Layout prepared with the InvoiceLayoutFormat utility. 
        //  It is dependant on an XML File called InvoiceLayout.xml which must be located in the
        //  App Path of the running executable.
        //
        //  This class is  initialized by the loader inputFile.load() in InputFile.cs
        //  
        //  The Layout file itself consists of several Layout 'Sections'. The Header Section and 
        //  Detail Section are required and all other Sections are optional.
        //
        //  The section order and Element order are fixed. All Attributes, Elements and Sections
        //  must be prepared in the order listed in this class.
        //
        //  See external documentation as well as the InvoiceLayout.xml file for details.
        //
        public Form1 frmRoot; // Note Assignment of Form1 Object

        // Define Logo File & Location - Called by InputFile.cs //
        
        public string sLogoFile;        // Logo Image File Name including Extension.
        public int iLogoX;              // Image Left Start Point
        public int iLogoY;              // Image Top Start Point

        // Define Header Section 1
        public double dHdrCount;        // This value must match the number of Header Sections in the Layout File
        
        // Header Text Format
        public string sHdrS1Text;                       // Text to Print in Header
        public string sHdrS1FontName;                   // Font Name
        public double dHdrS1TextFontSize;               // Font Size;
        public string sHdrS1TextFontStyle;              // Bold, Italic, Underline or Regular (Strings must match keywords).
        public string sHdrS1TextFormat;                 // Either "Single Line" [String] or "Multi Line" [Array]

        public string sHdrS1TextAlignment;              // Paragraph Alignment. Left, Right, Center, Justify
        public string sHdrS1TextColor;                  // Font Colour [RRR,GGG,BBB]

        public double dHdrS1TextX;                      // Text Rectangle Start Point
        public double dHdrS1TextY;                      // Text Rectangle Start Point
        public double dHdrS1TextW;                      // text Rectangle Width and Height in Points.
        public double dHdrS1TextH;                      // If these values are zero other Points are ignored

        public string sHdrS1TextDrawBox;                // "YES" or "NO" determine if a box should be drawn around the Text Rectangle.
        public string sHdrS1TextBoxColor;               // Edge Colour of Rectangle [RRR,GGG,BBB]
        public string sHdrS1TextBoxShade;               // "YES" or "NO" determines if the Text Rectangle should be shaded
        public string sHdrS1TextBoxShadeColor;          // Shading Colour if requested [RRR,GGG,BBB]

        // Header Boxes
        public double dHdrS1BoxCount;                   // The number of Header Section 1 Boxes to draw (Must not exceed 25).
        public InvoiceBox[] arrHdrS1Boxes;              // Object representing a single draw box. Refer InvoiceBox.cs

        public double dHdrS2BoxCount;                   // The number of Header Section 2 Boxes to draw (Must not exceed 25).
        public InvoiceBox[] arrHdrS2Boxes;              // Object representing a single draw box. Refer InvoiceBox.cs

        public double dHdrS3BoxCount;                   // The number of Header Section 3 Boxes to draw (Must not exceed 25).
        public InvoiceBox[] arrHdrS3Boxes;              // Object representing a single draw box. Refer InvoiceBox.cs

        // Detail Lines
        public double dDtlS1BoxCount;                   // The number of Detail Lines to be drawn
        public string sDtlS1DrawAlt;                    // Draw alternate Detail Lines, Yes or No
        public string sDtlS1ShadeAlt;                   // Shade alternate Detail Lines, Yes or No
        public double dDtlS1BoxBottom;                  // Altitude of last Detail Line box. Allows the GP to trigger a new page when the end of detail is reached.
        public InvDtlBox[] arrDtlS1Boxes;               // Object representing a single Detail Line. Refer InvDtlBox.cs

        // Header Section 4 Comments Box
        public double dHdrS4BoxCount;                   // The number of Comment Boxes to draw (Must not exceed 25).
        public InvCommentBox[] arrCommentBoxes;         // Allow printing of Misc Notes above or below the invoice footer.

        // Header Section 5 Totals Box
        public double dHdrS5BoxCount;                   // The number of Total Boxes to draw (Must not exceed 25).
        public InvTotalBox[] arrTotalBoxes;             // one Object for each total box on the form.

        /// <summary>
        /// Resets every field to an empty or zero default before a layout is read, so a field whose
        /// element is absent or misnamed keeps that default rather than a value from an earlier
        /// load. It also replaces all six box arrays with fresh 25-slot arrays, so boxes from a
        /// previous load are dropped.
        /// </summary>
        public void fnClear()
        {
            // set all the defaults
            sLogoFile = "";
            sHdrS1Text = "";
            sHdrS1FontName = "";
            iLogoX = 0; iLogoY = 0;
            dHdrCount = 0;
            dHdrS1TextFontSize = 0;
            sHdrS1TextFontStyle = "";
            sHdrS1TextFormat = "";
            sHdrS1TextAlignment = "";
            sHdrS1TextColor = "";
            dHdrS1TextX = 0;
            dHdrS1TextY = 0;
            dHdrS1TextW = 0;
            dHdrS1TextH = 0;
            sHdrS1TextDrawBox = "";
            sHdrS1TextBoxColor = "";
            sHdrS1TextBoxShade = "";
            sHdrS1TextBoxShadeColor = "";
            dHdrS1BoxCount = 0;
            dHdrS2BoxCount = 0;
            dHdrS3BoxCount = 0;
            dHdrS4BoxCount = 0;
            dHdrS5BoxCount = 0;
            dDtlS1BoxCount = 0;
            sDtlS1DrawAlt = "";
            sDtlS1ShadeAlt = "";
            dDtlS1BoxBottom = 0;
            // Each box array has a fixed size of 25, so a box count above 25 in the layout makes
            // the load loop throw IndexOutOfRangeException when it reaches slot 25.
            arrHdrS1Boxes = new InvoiceBox[25];
            arrHdrS2Boxes = new InvoiceBox[25];
            arrHdrS3Boxes = new InvoiceBox[25];
            arrDtlS1Boxes = new InvDtlBox[25];
            arrCommentBoxes = new InvCommentBox[25];
            arrTotalBoxes = new InvTotalBox[25];
        }
        /// <summary>
        /// Reads the logo, the header count, the header text styling and the Section 1 boxes. Child
        /// order must match the layout file exactly.
        /// </summary>
        public bool fnLoadHeaderSection1(System.Xml.XmlNode xnNode)
        {
            // The method returns true whenever no exception is thrown, including when N has no
            // children and nothing is loaded.
            bool bRet = true;
            System.Xml.XmlNode N;
            System.Xml.XmlNode Nn;

            // Header Section 1
            // Image 
            N = xnNode.FirstChild; // Header Nodes [0], Image Size [1] 
            // There is only one image file per layout. We do not use a For statement to validate number of these nodes as it is currently unssupported.
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NLogoStartX, NLogoStartY, NLogoFileName;
                NLogoStartX = N.FirstChild;
                NLogoStartY = NLogoStartX.NextSibling;
                NLogoFileName = NLogoStartY.NextSibling;

                if (NLogoStartX.Name == "LOGO_STARTPOINT_X")
                {
                    // Convert.ToInt32 on a string accepts only whole numbers. A value such as
                    // "10.5" throws FormatException.
                    iLogoX = Convert.ToInt32(NLogoStartX.FirstChild.Value);
                }
                if (NLogoStartY.Name == "LOGO_STARTPOINT_Y")
                {
                    iLogoY = Convert.ToInt32(NLogoStartY.FirstChild.Value);
                }
                if (NLogoFileName.Name == "LOGO_FILE_NAME")
                {
                    sLogoFile = NLogoFileName.FirstChild.Value;
                }
            }

            // HDR_COUNT must directly follow the image block, and the header text block must
            // follow HDR_COUNT. A different order leaves these fields at their defaults.
            Nn = N.NextSibling; // Hdr N Nodes [1]
            if (Nn.Name == "HDR_COUNT") { dHdrCount = Convert.ToDouble(Nn.FirstChild.Value); }

            // Header Text (location and format)
            N = Nn.NextSibling; // Node N [2], there may be N of these
            // With no header text block, no Section 1 boxes are read at all, because the box count
            // lives inside this block.
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild16, NChild17, NChild18, NChild19, NChild20, NChild21, NChild22;
                System.Xml.XmlNode NChild23, NChild24, NChild25, NChild26, NChild27, NChild28, NChild29;
                System.Xml.XmlNode NChild30, NChild31;
                // Nodes are taken strictly by position, and each name is checked only after every
                // node has been fetched. If there are fewer than sixteen children, NextSibling
                // returns null and reading the next node's Name throws NullReferenceException. An
                // element in the wrong place fails its name check, and its field keeps the default
                // set in fnClear.
                NChild16 = N.FirstChild;
                NChild17 = NChild16.NextSibling;
                NChild18 = NChild17.NextSibling;
                NChild19 = NChild18.NextSibling;
                NChild20 = NChild19.NextSibling;
                NChild21 = NChild20.NextSibling;
                NChild22 = NChild21.NextSibling;
                NChild23 = NChild22.NextSibling;
                NChild24 = NChild23.NextSibling;
                NChild25 = NChild24.NextSibling;
                NChild26 = NChild25.NextSibling;
                NChild27 = NChild26.NextSibling;
                NChild28 = NChild27.NextSibling;
                NChild29 = NChild28.NextSibling;
                NChild30 = NChild29.NextSibling;
                NChild31 = NChild30.NextSibling;

                // FirstChild.Value reads the element's text node. An empty element such as
                // <HDR_TEXT/> has no child, so the read throws NullReferenceException instead of
                // giving an empty string.
                if (NChild16.Name == "HDR_TEXT") { sHdrS1Text = NChild16.FirstChild.Value; }
                if (NChild17.Name == "HDR_TEXT_FONT_NAME") { sHdrS1FontName = NChild17.FirstChild.Value; }
                if (NChild18.Name == "HDR_TEXT_FONT_SIZE") { dHdrS1TextFontSize = Convert.ToDouble(NChild18.FirstChild.Value); }

                if (NChild19.Name == "HDR_TEXT_FONT_STYLE") { sHdrS1TextFontStyle = NChild19.FirstChild.Value; }
                if (NChild20.Name == "HDR_TEXT_FORMAT") { sHdrS1TextFormat = NChild20.FirstChild.Value; }
                if (NChild21.Name == "HDR_TEXT_ALIGNMENT") { sHdrS1TextAlignment = NChild21.FirstChild.Value; }

                if (NChild22.Name == "HDR_TEXT_COLOR") { sHdrS1TextColor = NChild22.FirstChild.Value; }
                if (NChild23.Name == "HDR_TEXT_X") { dHdrS1TextX = Convert.ToDouble(NChild23.FirstChild.Value); }
                if (NChild24.Name == "HDR_TEXT_Y") { dHdrS1TextY = Convert.ToDouble(NChild24.FirstChild.Value); }

                if (NChild25.Name == "HDR_TEXT_W") { dHdrS1TextW = Convert.ToDouble(NChild25.FirstChild.Value); }
                if (NChild26.Name == "HDR_TEXT_H") { dHdrS1TextH = Convert.ToDouble(NChild26.FirstChild.Value); }
                if (NChild27.Name == "HDR_TEXT_DRAW_BOX") { sHdrS1TextDrawBox = NChild27.FirstChild.Value; }

                if (NChild28.Name == "HDR_TEXT_BOX_COLOR") { sHdrS1TextBoxColor = NChild28.FirstChild.Value; }
                if (NChild29.Name == "HDR_TEXT_SHADE_BOX") { sHdrS1TextBoxShade = NChild29.FirstChild.Value; }
                if (NChild30.Name == "HDR_TEXT_SHADE_COLOR") { sHdrS1TextBoxShadeColor = NChild30.FirstChild.Value; }

                if (NChild31.Name == "HDR_BOX_COUNT") { dHdrS1BoxCount = Convert.ToDouble(NChild31.FirstChild.Value); }

                // The loop runs only when the count is positive. A zero, negative or missing count
                // leaves every slot in the array null.
                if (dHdrS1BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    // Box reading starts at the count element itself, not at the sibling after it.
                    // The InvoiceBox loader decides how it steps from that node.
                    NChildArr = NChild31;
                    // The double count is rounded by Convert.ToInt32 using banker's rounding, so
                    // 2.5 gives 2 boxes and 3.5 gives 4. A value of 25.5 or more rounds above 25
                    // and overruns the array.
                    for (int x = 0; x < Convert.ToInt32(dHdrS1BoxCount); x++)
                    {
                        InvoiceBox TmpBox = new InvoiceBox();
                        TmpBox.fnClear();
                        // When the box load returns false, the slot at that index stays null. Code
                        // that reads the array must allow for null entries below the count.
                        if (TmpBox.fnLoadInvoiceBox(NChildArr))
                        {
                            arrHdrS1Boxes[x] = TmpBox;
                        }
                        // The cursor moves on even when a box fails to load, so each box keeps the
                        // slot matching its position in the file. Running out of siblings before
                        // the count is reached leaves the cursor null, and the next call receives
                        // null.
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads only the box count and the boxes of Header Section 2. The text elements in the
        /// block are skipped, but each one must still be present.
        /// </summary>
        public bool fnLoadHeaderSection2(System.Xml.XmlNode xnNode)
        {
            bool bRet = true;
            System.Xml.XmlNode N;
            // Header Text (location and format)
            N = xnNode.FirstChild; // Node N 
            // Header Boxes for Section 2
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild16, NChild17, NChild18, NChild19, NChild20, NChild21, NChild22;
                System.Xml.XmlNode NChild23, NChild24, NChild25, NChild26, NChild27, NChild28, NChild29;
                System.Xml.XmlNode NChild30, NChild31;
                // Only the sixteenth child (HDR_BOX_COUNT) is used here. The fifteen elements
                // before it must still be present, because they hold its position; a shorter block
                // throws NullReferenceException.
                NChild16 = N.FirstChild; NChild17 = NChild16.NextSibling; NChild18 = NChild17.NextSibling;
                NChild19 = NChild18.NextSibling; NChild20 = NChild19.NextSibling; NChild21 = NChild20.NextSibling;
                NChild22 = NChild21.NextSibling; NChild23 = NChild22.NextSibling; NChild24 = NChild23.NextSibling;
                NChild25 = NChild24.NextSibling; NChild26 = NChild25.NextSibling; NChild27 = NChild26.NextSibling;
                NChild28 = NChild27.NextSibling; NChild29 = NChild28.NextSibling; NChild30 = NChild29.NextSibling;
                NChild31 = NChild30.NextSibling;
                if (NChild31.Name == "HDR_BOX_COUNT") { dHdrS2BoxCount = Convert.ToDouble(NChild31.FirstChild.Value); }
                if (dHdrS2BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    NChildArr = NChild31;
                    for (int x = 0; x < Convert.ToInt32(dHdrS2BoxCount); x++)
                    {
                        InvoiceBox TmpBox = new InvoiceBox();
                        TmpBox.fnClear();
                        if (TmpBox.fnLoadInvoiceBox(NChildArr))
                        {
                            arrHdrS2Boxes[x] = TmpBox;
                        }
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads only the box count and the boxes of Header Section 3. The text elements in the
        /// block are skipped, but each one must still be present.
        /// </summary>
        public bool fnLoadHeaderSection3(System.Xml.XmlNode xnNode)
        {
            bool bRet = true;
            System.Xml.XmlNode N;
            // Header Text (location and format)
            N = xnNode.FirstChild; // Node N 
            // Header Boxes for Section 3
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild16, NChild17, NChild18, NChild19, NChild20, NChild21, NChild22;
                System.Xml.XmlNode NChild23, NChild24, NChild25, NChild26, NChild27, NChild28, NChild29;
                System.Xml.XmlNode NChild30, NChild31;
                // Only the sixteenth child (HDR_BOX_COUNT) is used here. The fifteen elements
                // before it must still be present, because they hold its position; a shorter block
                // throws NullReferenceException.
                NChild16 = N.FirstChild; NChild17 = NChild16.NextSibling; NChild18 = NChild17.NextSibling;
                NChild19 = NChild18.NextSibling; NChild20 = NChild19.NextSibling; NChild21 = NChild20.NextSibling;
                NChild22 = NChild21.NextSibling; NChild23 = NChild22.NextSibling; NChild24 = NChild23.NextSibling;
                NChild25 = NChild24.NextSibling; NChild26 = NChild25.NextSibling; NChild27 = NChild26.NextSibling;
                NChild28 = NChild27.NextSibling; NChild29 = NChild28.NextSibling; NChild30 = NChild29.NextSibling;
                NChild31 = NChild30.NextSibling;
                if (NChild31.Name == "HDR_BOX_COUNT") { dHdrS3BoxCount = Convert.ToDouble(NChild31.FirstChild.Value); }
                if (dHdrS3BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    NChildArr = NChild31;
                    for (int x = 0; x < Convert.ToInt32(dHdrS3BoxCount); x++)
                    {
                        InvoiceBox TmpBox = new InvoiceBox();
                        TmpBox.fnClear();
                        if (TmpBox.fnLoadInvoiceBox(NChildArr))
                        {
                            arrHdrS3Boxes[x] = TmpBox;
                        }
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the detail line settings and up to 25 detail line boxes.
        /// </summary>
        public bool fnLoadDetailSection1(System.Xml.XmlNode xnNode)
        {
            bool bRet = true;
            System.Xml.XmlNode N;
            // Detail Section 1   
            N = xnNode.FirstChild; // N Node
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild2, NChild3, NChild4, NChild5;
                NChild2 = N.FirstChild; NChild3 = NChild2.NextSibling;  NChild4 = NChild3.NextSibling;  NChild5 = NChild4.NextSibling;
                // The four detail settings must come first, in this order. Detail line boxes are
                // read starting from DTL_BOX_BOTTOM.
                if (NChild2.Name == "DTL_BOX_COUNT") { dDtlS1BoxCount = Convert.ToDouble(NChild2.FirstChild.Value); }
                if (NChild3.Name == "DTL_BOX_DRAW_ALT") { sDtlS1DrawAlt = NChild3.FirstChild.Value; }
                if (NChild4.Name == "DTL_BOX_SHADE_ALT") { sDtlS1ShadeAlt = NChild4.FirstChild.Value; }
                if (NChild5.Name == "DTL_BOX_BOTTOM") { dDtlS1BoxBottom = Convert.ToDouble(NChild5.FirstChild.Value); }
                // With a count of zero or less, no detail boxes are loaded and every slot stays
                // null.
                if (dDtlS1BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    NChildArr = NChild5;
                    for (int x = 0; x < Convert.ToInt32(dDtlS1BoxCount); x++)
                    {
                        InvDtlBox TmpBox = new InvDtlBox();
                        TmpBox.fnClear();
                        if (TmpBox.fnLoadInvDtlBox(NChildArr))
                        {
                            arrDtlS1Boxes[x] = TmpBox;
                        }
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the comment box count and up to 25 comment boxes.
        /// </summary>
        public bool fnLoadCommentsSection(System.Xml.XmlNode xnNode)
        {
            bool bRet = true;
            System.Xml.XmlNode N;
            // Comments Section
            N = xnNode.FirstChild; // Node N [0]
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild14;
                NChild14 = N.FirstChild;
                // HDR_BOX_COUNT must be the first child. If a different element comes first, the
                // count stays 0 and no comment boxes are read.
                if (NChild14.Name == "HDR_BOX_COUNT") { dHdrS4BoxCount = Convert.ToDouble(NChild14.FirstChild.Value); }
                if (dHdrS4BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    NChildArr = NChild14;
                    for (int x = 0; x < Convert.ToInt32(dHdrS4BoxCount); x++)
                    {
                        InvCommentBox TmpBox = new InvCommentBox();
                        TmpBox.fnClear();
                        if (TmpBox.fnLoadInvCommBox(NChildArr))
                        {
                            arrCommentBoxes[x] = TmpBox;
                        }
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reads the total box count and up to 25 total boxes.
        /// </summary>
        public bool fnLoadTotalSection(System.Xml.XmlNode xnNode)
        {
            bool bRet = true;
            System.Xml.XmlNode N;
            // Total Amounts Section
            N = xnNode.FirstChild; // Node N [0]
            if (N.HasChildNodes)
            {
                System.Xml.XmlNode NChild14;
                NChild14 = N.FirstChild;
                // TOT_BOX_COUNT must be the first child. If a different element comes first, the
                // count stays 0 and no total boxes are read.
                if (NChild14.Name == "TOT_BOX_COUNT") { dHdrS5BoxCount = Convert.ToDouble(NChild14.FirstChild.Value); }
                if (dHdrS5BoxCount > 0)
                {
                    System.Xml.XmlNode NChildArr;
                    NChildArr = NChild14;
                    for (int x = 0; x < Convert.ToInt32(dHdrS5BoxCount); x++)
                    {
                        InvTotalBox TmpBox = new InvTotalBox();
                        TmpBox.fnClear();
                        if (TmpBox.fnLoadInvTotalBox(NChildArr))
                        {
                            arrTotalBoxes[x] = TmpBox;
                        }
                        NChildArr = NChildArr.NextSibling;
                    }
                }
            }
            return bRet;
        }
    }
}
