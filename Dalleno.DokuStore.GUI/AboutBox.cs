using System.Reflection;
using System.Windows.Forms;

namespace Dalleno.DokuStore.GUI
{
    /// <summary>
    /// Shows the program name and version.
    /// </summary>
    internal class AboutBox : Form
    {
        public AboutBox()
        {
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();

            this.Text = "Über dokuSTORE";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(320, 120);

            Label lblProduct = new Label();
            lblProduct.Text = "dokuSTORE" + System.Environment.NewLine + "Version " + assemblyName.Version.ToString(3);
            lblProduct.SetBounds(12, 12, 296, 60);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(233, 85, 75, 23);
            btnOk.Click += (sender, e) => this.Close();

            this.Controls.Add(lblProduct);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }
    }
}
