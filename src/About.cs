using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using HelperFunctions;
using NLocalizer;

namespace Right_Click_Shortcuts_Creator
{
    /// <summary>
    /// Shows the product name, version and copyright of this assembly
    /// </summary>
    public class About : Form
    {
        public Label labelProduct;
        public Label labelVersion;
        public Label labelCopyright;
        public Button buttonOK;

        public About()
        {
            InitializeComponent();
            Helper.UseSystemFonts(this);
            Translator.Translate(this);

            // These are set after Translator.Translate, so they show the assembly's own texts in
            // any language.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // If the attribute is missing, ?. gives null, which leaves the label empty instead of
            // throwing.
            labelProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
            labelVersion.Text = assembly.GetName().Version.ToString();
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
        }

        #region designer code

        private void InitializeComponent()
        {
            labelProduct = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelProduct
            // 
            labelProduct.AutoSize = true;
            labelProduct.Location = new Point(20, 20);
            labelProduct.Name = "labelProduct";
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(20, 45);
            labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            labelCopyright.AutoSize = true;
            labelCopyright.Location = new Point(20, 70);
            labelCopyright.Name = "labelCopyright";
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(225, 105);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 27);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            ClientSize = new Size(320, 145);
            Controls.Add(labelProduct);
            Controls.Add(labelVersion);
            Controls.Add(labelCopyright);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
