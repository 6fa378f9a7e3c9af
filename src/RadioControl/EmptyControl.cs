using System.Windows.Forms;
using System.ComponentModel;

namespace RadioControl
{
    public class EmptyControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public EmptyControl()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is always set by InitializeComponent, so it is disposed with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets the scaling mode; the control has no child controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
