/*
 * Collects a name and serial number and checks both when OK is clicked, registering only if both
 * pass. The designer wires the OK button's Click to buttonOK_Click and makes it the AcceptButton,
 * while Cancel closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using HelperFunctions;
using NLocalizer;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// Represents register dialog window
    /// </summary>
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// Creates new instance of register dialog
        /// </summary>
        public RegisterDialog()
        {
            // Controls must exist before the font and translation calls can reach them.
            InitializeComponent();
            Helper.UseSystemFonts(this);
            Translator.Translate(this);
        }

        /// <summary>
        /// Validates and registers the user
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            // Both fields are checked before any return, so the user sees every error at once.
            bool errors = false;

            if (string.IsNullOrEmpty(textBoxName.Text.Trim()))
            {
                errorProvider.SetError(textBoxName, Messages.EmptyNameError);
                errors = true;
            }
            else
            {
                // An empty message clears an icon left from an earlier failed attempt.
                errorProvider.SetError(textBoxName, "");
            }

            if (string.IsNullOrEmpty(textBoxSerial.Text.Trim()))
            {
                errorProvider.SetError(textBoxSerial, Messages.EmptySerialNumberError);
                errors = true;
            }
            else if (!HelperMethods.ValidateLicense(textBoxSerial.Text.Trim()))
            {
                errorProvider.SetError(textBoxSerial, Messages.NotValidSerialNumberError);
                errors = true;
            }
            else
            {
                errorProvider.SetError(textBoxSerial, "");
            }

            if (errors)
            {
                // None keeps the modal dialog open for correction.
                DialogResult = DialogResult.None;
                return;
            }

            // The same trimmed values that passed validation are the ones registered.
            HelperMethods.Register(textBoxName.Text.Trim(), textBoxSerial.Text.Trim());
            MessageBox.Show(Messages.RegistrationSuccessfulMessage, Messages.RegistrationSuccessfulCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting OK closes the modal dialog and reports success to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
