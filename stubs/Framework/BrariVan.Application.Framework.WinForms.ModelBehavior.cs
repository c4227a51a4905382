// Stand-in for the host client's BrariVan.Application.Framework.WinForms.ModelBehavior, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms.ModelBehavior
{
    public class CustomValidator
    {
        public string ErrorMessage { get; set; }
        public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);
    }

}
