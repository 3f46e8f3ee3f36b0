/*
 * Exercises the dialogs without a device, all through the running main form. It covers saving and
 * reopening a profile via FormSaveName and Form3, choosing the custom curve in Form4, the
 * super-user password dialog, and opening and closing the curve and channel browsers. Dialogs
 * opened from a handler are reached with WaitForm. Changes that open a dialog are queued with
 * BeginInvoke, so the UI call does not wait on it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SydaLia.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SaveAProfileAndOpenItBack()
        {
            using (var app = new App())
            {
                app.Click("Bu_Save_Ad");
                // With every box empty, the save stops at the current check before the name dialog
                // opens.
                Assert.Equal("[Warning]: Current value empty or out of range, please correct the input data!", app.AnswerBox());

                app.Ui(() =>
                {
                    app.Get<TextBox>("Current_Ad").Text = "650";
                    app.Get<TextBox>("Voltage_Ad").Text = "36";
                    app.Get<TextBox>("Percent_Ad").Text = "5";
                    app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 3;
                    app.Get<TextBox>("DmxAddress_Ad").Text = "17";
                    app.Get<RadioButton>("Terminal_No").Checked = true;
                });
                app.Click("Bu_Save_Ad");
                var name = app.WaitForm<FormSaveName>();
                app.Ui(() => app.Get<TextBox>(name, "textBoxName").Text = "Line 2");
                app.Click(name, "buttonOK");
                Assert.Equal("Save data set profile success!", app.AnswerBox());

                app.Ui(() =>
                {
                    // Boxes are cleared and the curve and terminal choices reset, so the values
                    // checked after the recall can only come from the saved profile.
                    foreach (string box in new[] { "Current_Ad", "Voltage_Ad", "Percent_Ad", "DmxAddress_Ad" }) app.Get<TextBox>(box).Text = "";
                    app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 0;
                    app.Get<RadioButton>("Terminal_Yes").Checked = true;
                });
                app.Click("openToolStripMenuItem");
                var open = app.WaitForm<Form3>();
                app.Ui(() => app.Get<ListBox>(open, "listBoxProfiles").SelectedItem = "Line 2");
                app.Click(open, "buttonOK");
                Assert.Equal("Recall data set profile loading success!", app.AnswerBox());
                Assert.Equal(new[] { "650", "36", "5", "17" }, new[] { "Current_Ad", "Voltage_Ad", "Percent_Ad", "DmxAddress_Ad" }.Select(app.Text));
                Assert.Equal(3, app.Ui(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex));
                Assert.True(app.Ui(() => app.Get<RadioButton>("Terminal_No").Checked && !app.Get<RadioButton>("Terminal_Yes").Checked));
                // Recalling a profile also switches the main form to the Advanced_Setting tab.
                Assert.Equal("Advanced_Setting", app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedTab.Name));
            }
        }

        [Fact]
        public void ChoosingTheCustomCurveShowsItsPictureAndCancelHidesIt()
        {
            using (var app = new App())
            {
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 2);
                app.Form.BeginInvoke((MethodInvoker)(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 2));
                var curves = app.WaitForm<Form4>();
                app.Ui(() => curves.comboBoxCurveLists.SelectedItem = "Default");
                // Selecting Default in Form4 already sets GlobalVar.ypos before OK is pressed; its
                // last point, index 31, is 242, the last value of the default curve.
                Assert.Equal(242, GlobalVar.ypos[31]);
                app.Click(curves, "buttonOK");
                App.WaitFor(() => app.Ui(() => app.Get<PictureBox>("pictureBoxCurve").Visible), "the curve picture");
                Assert.Equal("Default", GlobalVar.CustomDimCurveName);

                // Setting index 0 first makes the following change to 2 a real change, so Form4
                // opens again.
                app.Ui(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 0);
                app.Form.BeginInvoke((MethodInvoker)(() => app.Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 2));
                curves = app.WaitForm<Form4>();
                // The browser comes back with the curve chosen last time.
                Assert.Equal("Default", app.Ui(() => curves.comboBoxCurveLists.SelectedItem));
                app.Click(curves, "buttonCancel");
                App.WaitFor(() => !app.Ui(() => curves.Visible), "the curve browser to close");
                Assert.False(app.Ui(() => app.Get<PictureBox>("pictureBoxCurve").Visible));
            }
        }

        [Fact]
        public void SuperUserModeOpensOnlyWithTheStoredPassword()
        {
            using (var app = new App())
            {
                app.Click("thermalToolStripMenuItem");
                var pass = app.WaitForm<FORM_SUPERUPASS>();
                // An empty password is refused before any SuperUser.ini exists.
                app.Ui(() => app.Get<TextBox>(pass, "textBoxPassword").Text = "");
                app.Click(pass, "buttonOK");
                Assert.Equal("Wrong password, please check!", app.AnswerBox());

                // The file is written while the dialog is open, so the password is read from it at
                // the next OK press.
                File.WriteAllText(Path.Combine(app.Folder, "SuperUser.ini"), "[SuperUser]\nPassword=factory\n");
                app.Ui(() => app.Get<TextBox>(pass, "textBoxPassword").Text = "Factory");
                app.Click(pass, "buttonOK");
                // The check is case-sensitive: Factory is refused against the stored factory.
                Assert.Equal("Wrong password, please check!", app.AnswerBox());
                Assert.Equal(4, app.Ui(() => app.Get<TabControl>("tabControlMain").TabCount));

                app.Ui(() => app.Get<TextBox>(pass, "textBoxPassword").Text = "factory");
                app.Click(pass, "buttonOK");
                App.WaitFor(() => app.Ui(() => app.Form.Text) == "Valnera Setting Tool -- [Super User]", "super-user mode");
                // Super-user mode appends three tabs after the four normal ones, in this order.
                Assert.Equal(new[] { "Scan_SNID", "OTP", "UV" }, app.Ui(() => app.Get<TabControl>("tabControlMain").TabPages.Cast<TabPage>().Skip(4).Select(p => p.Name).ToArray()));
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 2);
                Assert.True(app.Ui(() => app.Get<Panel>("panelDataProbe").Visible));
                app.Ui(() => app.Get<TabControl>("tabControlMain").SelectedIndex = 3);
                Assert.True(app.Ui(() => app.Get<GroupBox>("groupBoxEMClr").Visible));
                Assert.True(app.Ui(() => app.Get<ToolStripMenuItem>("linkToolStripMenuItem").Enabled));

                // Clicking the same menu item again leaves super-user mode and removes those tabs
                // and the extra group.
                app.Click("thermalToolStripMenuItem");
                App.WaitFor(() => app.Ui(() => app.Form.Text) == "Valnera Setting Tool", "normal mode");
                Assert.Equal(4, app.Ui(() => app.Get<TabControl>("tabControlMain").TabCount));
                Assert.False(app.Ui(() => app.Get<GroupBox>("groupBoxEMClr").Visible));
            }
        }

        [Fact]
        public void CurveAndChannelBrowsersOpenCloseAndOpenAgain()
        {
            using (var app = new App())
            {
                foreach (var (button, field) in new[] { ("Curve_Browser", "f4"), ("Channel_Browser", "f5") })
                {
                    // The browser is taken from the form's field once. Closing it hides rather
                    // than disposes it, so the same instance opens again on the second pass.
                    Form browser = app.Get<Form>(field);
                    for (int i = 0; i < 2; i++)
                    {
                        app.Click(button);
                        App.WaitFor(() => app.Ui(() => browser.Visible), button + " window");
                        // Form4 is closed through its Cancel button, the channel browser through
                        // Close.
                        if (browser is Form4) app.Click(browser, "buttonCancel");
                        else app.Ui(() => browser.Close());
                        App.WaitFor(() => !app.Ui(() => browser.Visible), button + " window to close");
                        Assert.False(app.Ui(() => browser.IsDisposed));
                    }
                }
                // Tools > Custom Dimming Curve while the curve browser is open leaves it as it is
                Form curves = app.Get<Form>("f4");
                app.Click("Curve_Browser");
                App.WaitFor(() => app.Ui(() => curves.Visible), "the curve browser");
                // clicked in the UI call itself, so that an exception of the handler comes out here
                app.Ui(() => app.Get<ToolStripMenuItem>("updateFirmwareToolStripMenuItem").PerformClick());
                // The browser opened from Curve_Browser is modeless, and the menu click neither
                // closes it nor reopens it modally.
                Assert.True(app.Ui(() => curves.Visible && !curves.Modal));
                app.Click(curves, "buttonCancel");
                App.WaitFor(() => !app.Ui(() => curves.Visible), "the curve browser to close");
            }
        }
    }
}
