// Stand-in for the host client's BrariVan.Application.Framework.WinForms.ModelBehavior, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms.ModelBehavior
{
    /// <summary>
    /// A check of one control: its handler sets ValidationStatus to Error (or cancels) when the
    /// value is wrong; the message then shows beside the control.
    /// </summary>
    public class CustomValidator
    {
        readonly ValidatingEventHandler _validating;

        public CustomValidator(Control control, string errorMessage, ValidatingEventHandler validating)
        {
            Control = control;
            ErrorMessage = errorMessage;
            _validating = validating;
        }

        public Control Control { get; private set; }
        public string ErrorMessage { get; set; }

        /// <summary>Runs the handler and shows or clears the message; false when the value is wrong.</summary>
        public bool Validate(ErrorProvider errorProvider)
        {
            var e = new ValidatingCancelEventArgs();
            _validating(this, e);
            bool valid = !e.Cancel && e.ValidationStatus != ControlValidationStatus.Error;
            errorProvider.SetError(Control, valid ? string.Empty : ErrorMessage);
            return valid;
        }

        public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);
    }

}
