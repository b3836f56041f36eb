/*
 * A TextBox that filters keystrokes as they are typed and never leaves empty text behind. In
 * int-only mode it lets through only digits and backspace, and it stops new input once the current
 * text fails to parse or reaches the maximum. Otherwise it also allows '.' and '-'. Empty text
 * becomes "0" when Enter is pressed and when focus leaves.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORLANEX.Widgets
{
    public class NumberText : TextBox
    {
        /// <summary>
        /// Upper bound, checked only in int-only mode.
        /// </summary>
        private uint _maxValue = 99999999;
        private System.ComponentModel.IContainer components;
        private bool _is_support_int_only;
        private uint _minValue;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        public NumberText()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [Bindable(true)]
        public bool IsSupportIntOnly
        {
            set
            {
                _is_support_int_only = value;
            }
            get
            {
                return _is_support_int_only;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Pressing Enter on empty text writes "0" before the key is processed.
            if (e.KeyChar == '\r')
            {
                if (this.TextLength < 1)
                {
                    this.Text = "0";
                }
            }

            base.OnKeyPress(e);
            if (_is_support_int_only)
            {
                // Character code 8 is backspace, so erasing stays allowed.
                e.Handled = !char.IsNumber(e.KeyChar) && (e.KeyChar != 8);

                int value = 0;
                bool ret = int.TryParse(this.Text, out value);
                // The check runs on the text as it was before this key. For example, "99999999"
                // parses to the maximum, so any further key other than backspace is rejected. Text
                // too long for an int fails to parse and is blocked the same way. Empty text is
                // never blocked here.
                if ((value >= _maxValue || ret == false) && (e.KeyChar != 8 && this.TextLength > 0))
                {
                    // Puts the caret at the end of the rejected text.
                    this.SelectionStart = this.Text.Length;
                    e.Handled = true;
                }
            }
            else
            {
                // Digits, backspace, '.' and '-' pass wherever they are typed, and their count is
                // not checked.
                e.Handled = !char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-';
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Leaving the box empty stores "0".
            if (this.TextLength < 1)
            {
                this.Text = "0";
            }
        }
    }
}
