/*
 * Tests the company and tester dialog: each test opens a MyCompanyDataViewController, changes its
 * view model or the view's controls through FormAccess, and confirms with the Ok handler. It then
 * checks what CompanyDAL and PersonDAL read back and what MFTReportGenerator puts into a report.
 * PickedImage writes a one-colour PNG, so a pixel read later shows whether that image came
 * through. PickFile drives the modal file dialog, and any message box after it, from a WinForms
 * timer that ticks while the action is blocked in that dialog. Each test runs inside its own
 * TestDatabase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.GUI.ViewController;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportGeneration.MFT;
using Dalleno.DokuStore.ReportModel.MFT;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// "Stammdaten > Firma, Prüfer": MyCompanyDataViewController with its view, as MainForm opens it.
    /// </summary>
    public class MyCompanyDataTests
    {
        /// <summary>An image file as the logo and signature pickers read it after their file dialog.</summary>
        internal static Image PickedImage(Color color)
        {
            // A GUID in the name keeps repeated or parallel runs from writing to the same temp
            // file.
            string file = Path.Combine(Path.GetTempPath(), "dokustore-pick-" + Guid.NewGuid().ToString("N") + ".png");
            // The whole 40×20 bitmap is filled with one colour, so the later checks at pixel (5,
            // 5) read that colour whatever the image was scaled or stored as.
            using (Bitmap bitmap = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(file);
            }
            return Image.FromFile(file);
        }

        /// <summary>
        /// Runs an action, picks the file in the file dialog it opens (Mono's) and answers the
        /// message box that may follow; returns that message.
        /// </summary>
        private static string PickFile(Action action, string file)
        {
            // Stays null when only the file dialog appeared and no message box followed.
            string shown = null;
            // A WinForms timer ticks on the UI thread, also inside the nested message loop of a
            // modal dialog; that is how the tick handler reaches the dialog while action() is
            // still waiting in it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because clicking Open or a message box button
                    // closes forms and changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        List<Control> controls = Descendants(box).ToList();
                        // Only the file dialog has an editable combo box for the file name; a
                        // message box has none, so this tells the two kinds of modal form apart.
                        ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName != null)
                        {
                            fileName.Text = file;
                            // The ampersand is removed because the mnemonic marker is part of the
                            // button text; the English "Open" label of Mono's dialog is matched.
                            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                        }
                        else
                        {
                            // The text comes from Mono's private message box field; the first
                            // button is clicked, whichever answer it is.
                            shown = FormAccess.Field<string>(box, "msgbox_text");
                            box.Controls.OfType<Button>().First().PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Walks depth-first, each control before its children, so nested dialog controls are
            // found too.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private static MyCompanyDataViewController Open()
        {
            MyCompanyDataViewController controller = new MyCompanyDataViewController();
            controller.Init(new object[] { null });
            // ShowView(false, …) returns while the dialog stays open, so the test can go on to
            // drive the view.
            controller.ShowView(false, null);
            return controller;
        }

        private static Form View(MyCompanyDataViewController controller)
        {
            // The controller keeps its view in a private field typed by interface; the cast to
            // Form lets handlers be called on it by name.
            return (Form)FormAccess.Field<IMyCompanyDataView>(controller, "_view");
        }

        /// <summary>
        /// Saves twice across a reopen, then checks the single stored company and the report's
        /// own-company block.
        /// </summary>
        [Fact]
        public void MyCompany_OkSavesCompanyWithLogo_ReopenShowsItAndReportsCarryIt()
        {
            using (new TestDatabase())
            {
                MyCompanyDataViewController controller = Open();
                CompanyViewModel company = controller.ViewModel.Company;
                company.Name = "Elektro Muster GmbH";
                company.Address1 = "Hauptstr. 5";
                company.ZipCode = "12345";
                company.City = "Musterstadt";
                company.Phone = "030 1234";
                company.Fax = "030 1235";
                company.EMail = "info@muster.de";
                company.Notice = "Notiz";
                // The logo is set on the view model directly instead of through the picker dialog.
                company.LogoImage = PickedImage(Color.Red);
                // btnClose_Click is the Ok handler; the next line shows that it also disposes the
                // view.
                FormAccess.Call(View(controller), "btnClose_Click", null, EventArgs.Empty);
                Assert.True(View(controller).IsDisposed);

                // Reopen and Ok again: the logo read back from the database is saved a second time.
                controller = Open();
                Form view = View(controller);
                // Reading the controls, not the view model, proves the stored values reach the
                // form on reopen.
                Assert.Equal("Elektro Muster GmbH", FormAccess.Field<RadTextBoxControl>(view, "txtName").Text);
                Assert.Equal("info@muster.de", FormAccess.Field<RadMaskedEditBox>(view, "txtEMail").Text);
                Assert.NotNull(FormAccess.Field<PictureBox>(view, "pbLogo").Image);
                FormAccess.Call(view, "btnClose_Click", null, EventArgs.Empty);

                Company stored = CompanyDAL.GetMyCompany();
                Assert.Equal(ECompanyClass.ServiceProvider, stored.ClassId);
                // Two Ok clicks still leave one service-provider company, so the second save
                // updated the row instead of adding one.
                Assert.Single(CompanyDAL.GetList(ECompanyClass.ServiceProvider));
                // The stored bytes are decoded again; red at (5, 5) shows the logo survived both
                // saves, including the one that wrote back the image loaded from the database.
                Assert.Equal(Color.Red.ToArgb(), new Bitmap(new MemoryStream(stored.LogoImage)).GetPixel(5, 5).ToArgb());

                // The report generator reads the own company itself; only a parsed device header
                // and default parameters are passed in.
                MFTReport report = new MFTReportGenerator().CreateReport(MFTParserTests.Parse(MFTParserTests.Header), new MFTReportParameter());
                Assert.Equal("Elektro Muster GmbH", report.MyData.Name);
                Assert.Equal("Musterstadt", report.MyData.City);
                Assert.Equal(stored.LogoImage, report.MyData.LogoImage);
            }
        }

        /// <summary>
        /// A text file with a .png name is offered to both the logo picker and the signature
        /// picker.
        /// </summary>
        [Fact]
        public void LogoAndSignature_PickedFileIsNoImage_ShowsMessageAndKeepsPicture()
        {
            using (new TestDatabase())
            {
                MyCompanyDataViewController controller = Open();
                Form view = View(controller);
                RadGridView grid = FormAccess.Field<RadGridView>(view, "grdTestPersons");
                // One tester row is added so that row 0 exists for the signature cell below.
                FormAccess.Call(view, "btnAddNewTestPerson_Click", null, EventArgs.Empty);
                string file = TestPaths.WriteTempFile(".png", "kein Bild");
                try
                {
                    Assert.Contains("keine lesbare Bilddatei", PickFile(() => FormAccess.Call(view, "btnSelectLogoFile_Click", null, EventArgs.Empty), file));
                    // After the refused file the logo is still null, so the previous picture is
                    // kept.
                    Assert.Null(controller.ViewModel.Company.LogoImage);
                    // Double-clicking the signature column of row 0 opens the signature picker;
                    // OnCellDoubleClick is invoked on the grid by reflection.
                    DataGridViewCellEventArgs signatureCell = new DataGridViewCellEventArgs(grid.Columns["colContactPersonSignature"].Index, 0);
                    Assert.Contains("keine lesbare Bilddatei", PickFile(() => FormAccess.Call(grid, "OnCellDoubleClick", signatureCell), file));
                    Assert.Null(controller.ViewModel.Company.Persons[0].SignatureImage);
                }
                finally
                {
                    File.Delete(file);
                    // The view is closed without Ok, so nothing of this test is saved.
                    view.Close();
                }
            }
        }

        /// <summary>
        /// Adds two testers, saves, removes one without Ok, then checks the wizard's preselection
        /// and the report's tester data.
        /// </summary>
        [Fact]
        public void Testers_AddEditSignatureRemove_OfferedInWizardAndSignatureInReport()
        {
            using (new TestDatabase())
            {
                MyCompanyDataViewController controller = Open();
                Form view = View(controller);
                RadGridView grid = FormAccess.Field<RadGridView>(view, "grdTestPersons");
                FormAccess.Call(view, "btnAddNewTestPerson_Click", null, EventArgs.Empty);
                FormAccess.Call(view, "btnAddNewTestPerson_Click", null, EventArgs.Empty);
                Assert.Equal(2, grid.Rows.Count);
                // Grid edits reach the PersonViewModel directly, as the check on QualificationInfo
                // below shows.
                grid.Rows[0].Cells["colTestPersonName"].Value = "Max Prüfer";
                grid.Rows[0].Cells["colTestPersonQualificationInfo"].Value = "Elektromeister";
                // This checkbox later appears as ShowDocumentValidWithoutSignatureText in the
                // report.
                grid.Rows[0].Cells["colTestPersonNoSignatureText"].Value = true;
                grid.Rows[1].Cells["colTestPersonName"].Value = "Hans Weg";
                PersonViewModel max = controller.ViewModel.Company.Persons[0];
                Assert.Equal("Elektromeister", max.QualificationInfo);
                max.SignatureImage = PickedImage(Color.Blue);
                FormAccess.Call(view, "btnClose_Click", null, EventArgs.Empty);

                // Removing a saved tester deletes it at once, without Ok.
                controller = Open();
                grid = FormAccess.Field<RadGridView>(View(controller), "grdTestPersons");
                // btnRemoveTestPerson_Click acts on the row of the current cell, here the second
                // tester.
                grid.CurrentCell = grid.Rows[1].Cells["colTestPersonName"];
                FormAccess.Call(View(controller), "btnRemoveTestPerson_Click", null, EventArgs.Empty);
                Assert.Single(controller.ViewModel.Company.Persons);
                // Closed without Ok, yet the database holds only the first tester, so removal was
                // written at once.
                View(controller).Close();
                Assert.Equal(new[] { "Max Prüfer" }, PersonDAL.GetTestPersons().Select(p => p.Name));

                // MainForm opens the report wizard as an MDI child when shown; its tester list
                // must preselect the one remaining tester.
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    ReportGenerationForm wizard = mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
                    Person tester = FormAccess.Field<RadDropDownList>(wizard, "cboMFTTestPerson").SelectedValue as Person;
                    Assert.Equal("Max Prüfer", tester.Name);
                    // Passing the chosen tester lets the report take its qualification,
                    // no-signature flag and signature image, which is checked for blue at (5, 5).
                    MFTReport report = new MFTReportGenerator().CreateReport(MFTParserTests.Parse(MFTParserTests.Header), new MFTReportParameter { TestPerson = tester });
                    Assert.Equal("Elektromeister", report.TestPerson.QualificationInfo);
                    Assert.True(report.ShowDocumentValidWithoutSignatureText);
                    Assert.Equal(Color.Blue.ToArgb(), new Bitmap(new MemoryStream(report.TestPerson.SignatureImage)).GetPixel(5, 5).ToArgb());
                }
            }
        }
    }
}
