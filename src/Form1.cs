/*
 * Shows a summary of the invoice layout file and the date reported by the activation web service.
 * When the form loads, InputFile reads the layout, and the first label gets either per-section box
 * counts or the load error. A Service call is then started asynchronously and its completion
 * handler fills the second label, so Load returns without waiting for the service.
 */
using System;
using System.Windows.Forms;

namespace GPAutoPDFInvoices
{
    public partial class Form1 : Form
    {
        InputFile inputFile;
        Service wsActivate;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // InputFile.load catches its own exceptions, so a missing or malformed file lands in
            // the else branch rather than escaping Load.
            inputFile = new InputFile(this);
            if (inputFile.load())
            {
                InvoiceLayout il = inputFile.Layout;
                lblLayout.Text = "Invoice layout: " + il.sHdrS1Text + Environment.NewLine
                    + "Header boxes: " + fnCount(il.arrHdrS1Boxes) + ", " + fnCount(il.arrHdrS2Boxes) + ", " + fnCount(il.arrHdrS3Boxes) + Environment.NewLine
                    + "Detail boxes: " + fnCount(il.arrDtlS1Boxes) + Environment.NewLine
                    + "Comment boxes: " + fnCount(il.arrCommentBoxes) + Environment.NewLine
                    + "Total boxes: " + fnCount(il.arrTotalBoxes);
            }
            else
            {
                lblLayout.Text = "InvoiceLayout.xml could not be loaded: " + inputFile.sError;
            }
            wsActivate = new Service();
            wsActivate.GetCurrentDateTimeCompleted += new GetCurrentDateTimeCompletedEventHandler(wsActivate_GetCurrentDateTimeCompleted);
            wsActivate.GetCurrentDateTimeAsync();
        }

        private void wsActivate_GetCurrentDateTimeCompleted(object sender, GetCurrentDateTimeCompletedEventArgs e)
        {
            // Error must be checked first: reading Result on a failed call throws instead of
            // returning.
            if (e.Error != null)
            {
                lblDateTime.Text = "Activation service not reached: " + e.Error.Message;
            }
            else
            {
                lblDateTime.Text = "Activation service date: " + e.Result.ToString();
            }
        }

        // The number of boxes a section loaded; slots past the count stay null.
        private static int fnCount(object[] arrBoxes)
        {
            // For example, three loaded boxes followed by null slots give 3.
            return Array.FindAll(arrBoxes, b => b != null).Length;
        }
    }
}
