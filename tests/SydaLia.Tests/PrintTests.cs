/*
 * Exercises label printing end to end: choosing a printer, page setup, a preview, a test print,
 * enabling printing and the label printed after a verified program. Common dialogs are answered
 * through AcceptDialog. Each printed label is found as a new PDF in PdfFolder and read back as
 * text by NextLabel. The printer settings the window keeps are checked in printer.ini in
 * app.Folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    /// <summary>
    /// Label printing through CUPS to the CUPS-PDF queue (the default printer, see README); the
    /// printed labels are read back from the PDF files it writes.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// The folder under the user's home where the PDF printer queue writes its files.
        /// </summary>
        static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        /// <summary>Answers the next common dialog (print, page setup, save) with its OK button.</summary>
        static void AcceptDialog(App app, string okButton)
        {
            Form dialog = null;
            App.WaitFor(() => (dialog = app.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm"))) != null, "a dialog");
            // The dialog form's owner field holds the common dialog, whose OK button name differs
            // by dialog, hence the okButton argument.
            app.Click(app.Get<object>(dialog, "owner"), okButton);
            // Waiting until it hides keeps the next click from racing the modal dialog.
            App.WaitFor(() => !app.Ui(() => dialog.Visible), "the dialog to close");
        }

        static string NextLabel(string[] before)
        {
            string pdf = null;
            // The label is the first PDF not in the snapshot taken before printing; printing can
            // be slow, so 30 s are allowed.
            App.WaitFor(() => (pdf = Printed().Except(before).FirstOrDefault()) != null, "the printed PDF", 30000);
            // A short pause lets the queue finish writing the file before pdftotext reads it to
            // standard output.
            System.Threading.Thread.Sleep(500);
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text.Trim();
        }

        /// <summary>
        /// An empty list before the queue has created its folder, so a snapshot can be taken on a
        /// fresh machine.
        /// </summary>
        static string[] Printed() => Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];

        [Fact]
        public void ChoosePrinterTestPrintEnableAndPrintTheProgrammedCurrent()
        {
            using (new StandIn())
            using (var app = new App())
            {
                app.WaitConnected();
                app.Click("enablePrintToolStripMenuItem");
                // Printing cannot be enabled before a printer has been set up and tested.
                Assert.Equal("Please config and test the printer first!", app.AnswerBox());

                app.Click("buttonS1");
                AcceptDialog(app, "accept_button");
                Assert.Equal("PDF", app.Text("textBoxPrinter"));
                var ini = new IniFile(Path.Combine(app.Folder, "printer.ini"));
                // The chosen printer is stored under the Print section of printer.ini.
                Assert.Equal("PDF", ini.IniReadString("Print", "PrinterName"));

                app.Click("buttonS2");
                AcceptDialog(app, "button_ok");

                app.Click("buttonS3");
                var preview = app.WaitForm<PrintPreviewDialog>();
                // once drawn, the preview has printed the label into its own print controller
                App.WaitFor(() => app.Ui(() => app.Get<System.Drawing.Printing.PrintDocument>("printDocument").PrintController is PrintControllerWithStatusDialog), "the preview");
                // The preview is closed directly; the next wait ensures its modal call has
                // returned before more clicks.
                app.Ui(() => preview.Close());
                // as for a user, the main window takes clicks again only once the modal preview has returned
                App.WaitFor(() => app.Ui(() => app.Get<System.Drawing.Printing.PrintDocument>("printDocument").PrintController is System.Drawing.Printing.StandardPrintController), "the preview to return");

                string[] before = Printed();
                app.Click("button1PrtParaLabel");
                AcceptDialog(app, "accept_button");
                Assert.Equal("Label Print Test\n500mA", NextLabel(before));
                // A successful test print stores PASS, which enabling printing later relies on.
                Assert.Equal("PASS", ini.IniReadString("PrintFlag", "PrinterTestResult"));

                app.Type("Input_Current_Cu", "850");
                app.Click("Bu_Auto_Cu");
                App.WaitFor(() => app.Text("Bu_Auto_Cu") == "Stop Auto", "auto programming");
                app.Click("enablePrintToolStripMenuItem");
                // Printing cannot be enabled while auto programming runs, so it is stopped before
                // the next attempt.
                Assert.Equal("Please quit the Auto-Prog Mode first, then try to check this option!", app.AnswerBox());
                app.Click("Bu_Auto_Cu");
                App.WaitFor(() => app.Text("Bu_Auto_Cu") == "Auto Program", "auto programming to stop");
                app.Click("enablePrintToolStripMenuItem");
                App.WaitFor(() => app.Ui(() => app.Get<ToolStripMenuItem>("enablePrintToolStripMenuItem").Checked), "printing enabled");
                Assert.Equal("TRUE", ini.IniReadString("EnablePrint", "Setting"));

                before = Printed();
                app.Type("Input_Current_Cu", "900");
                app.Click("Bu_Program_Cu");
                App.WaitFor(() => app.Status == "Program and Verify OK, Current: 900mA", "verified program");
                // Once printing is enabled, a verified program prints a label with the programmed
                // current.
                Assert.Equal("900mA", NextLabel(before));
            }
        }
    }
}
