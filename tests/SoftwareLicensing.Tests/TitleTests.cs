using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;

namespace SoftwareLicensing.Tests
{
    public class TitleTests
    {
        static TitleDetailWindow OpenTitleWindow()
        {
            return Application.OpenForms.OfType<TitleDetailWindow>().LastOrDefault();
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        [Fact]
        public void NewTitleIsSavedToTheStore()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                module.Commands["NewTitle"].Execute(null);
                TitleDetailWindow window = OpenTitleWindow();
                Assert.NotNull(window);
                Control name = Find<Control>(window, "titleNameTextBox");
                name.Text = "Scratch Title";
                window.SaveAndClose();
                Assert.Contains(DataStore.Data.Tables["SoftwareTitle"].Rows.Cast<DataRow>(), r => (string)r["Name"] == "Scratch Title");
            }
        }
    }
}
