using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Right_Click_Shortcuts_Creator
{
    partial class RegisterDialog
    {
        #region designer code

        private IContainer components;

        public Label labelInformation;
        private TextBox textBoxName;
        public Label labelName;
        public Label labelSerial;
        private TextBox textBoxSerial;
        /// <summary>
        /// This button sets no DialogResult of its own; the dialog closes only when its click
        /// handler succeeds.
        /// </summary>
        public Button buttonOK;
        public Button buttonCancel;
        private GroupBox groupBox;
        private ErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Also disposes errorProvider, which was created in this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelInformation = new Label();
            textBoxName = new TextBox();
            labelName = new Label();
            labelSerial = new Label();
            textBoxSerial = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            groupBox = new GroupBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox.SuspendLayout();
            ((ISupportInitialize)(errorProvider)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelInformation
            // 
            labelInformation.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(labelInformation, 2);
            labelInformation.Dock = DockStyle.Bottom;
            labelInformation.Location = new Point(20, 10);
            labelInformation.Margin = new Padding(20, 0, 20, 0);
            labelInformation.Name = "labelInformation";
            labelInformation.Size = new Size(376, 30);
            labelInformation.TabIndex = 0;
            labelInformation.Text = "Please enter your registration details in corresponding fields \r\nand click OK bu" +
    "tton.";
            labelInformation.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxName
            // 
            errorProvider.SetIconPadding(textBoxName, 2);
            textBoxName.Location = new Point(105, 20);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(250, 21);
            textBoxName.TabIndex = 1;
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Location = new Point(52, 23);
            labelName.Name = "labelName";
            labelName.Size = new Size(41, 15);
            labelName.TabIndex = 2;
            labelName.Text = "Name";
            // 
            // labelSerial
            // 
            labelSerial.AutoSize = true;
            labelSerial.Location = new Point(6, 59);
            labelSerial.Name = "labelSerial";
            labelSerial.Size = new Size(87, 15);
            labelSerial.TabIndex = 3;
            labelSerial.Text = "Serial Number";
            // 
            // textBoxSerial
            // 
            errorProvider.SetIconPadding(textBoxSerial, 2);
            textBoxSerial.Location = new Point(105, 56);
            textBoxSerial.Name = "textBoxSerial";
            textBoxSerial.Size = new Size(250, 21);
            textBoxSerial.TabIndex = 4;
            // 
            // buttonOK
            // 
            buttonOK.Dock = DockStyle.Left;
            buttonOK.Location = new Point(20, 138);
            buttonOK.Margin = new Padding(20, 3, 3, 3);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 27);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Location = new Point(321, 138);
            buttonCancel.Margin = new Padding(3, 3, 20, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 27);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox
            // 
            tableLayoutPanel1.SetColumnSpan(groupBox, 2);
            groupBox.Controls.Add(textBoxName);
            groupBox.Controls.Add(labelName);
            groupBox.Controls.Add(labelSerial);
            groupBox.Controls.Add(textBoxSerial);
            groupBox.Dock = DockStyle.Fill;
            groupBox.Location = new Point(20, 43);
            groupBox.Margin = new Padding(20, 3, 20, 3);
            groupBox.Name = "groupBox";
            groupBox.Size = new Size(376, 89);
            groupBox.TabIndex = 7;
            groupBox.TabStop = false;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 196F));
            tableLayoutPanel1.Controls.Add(labelInformation, 0, 0);
            tableLayoutPanel1.Controls.Add(buttonCancel, 1, 2);
            tableLayoutPanel1.Controls.Add(groupBox, 0, 1);
            tableLayoutPanel1.Controls.Add(buttonOK, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 95F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.Size = new Size(416, 168);
            tableLayoutPanel1.TabIndex = 8;
            // 
            // RegisterDialog
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(416, 168);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RegisterDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Right Click Enhancer Professional Registration";
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ((ISupportInitialize)(errorProvider)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
