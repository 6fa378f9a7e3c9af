/*
 * Styles the form's bottom panel and the controls inside it, either with a fixed dark scheme or
 * with a skin loaded when the form loads. Both paths set the shared highlightColor and activeColor
 * fields. Dispose also releases the designer's components.
 */
namespace RadioControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PageCacheForm : Form
    {
        /// <summary>
        /// Each loop casts every child of bottomPanel to Panel, so a child of any other type throws
        /// InvalidCastException.
        /// </summary>
        private void ApplyThemeColors()
        {
            foreach (Panel item in bottomPanel.Controls)
            {
                item.BackColor = Color.Black;
            }

            foreach (Panel panel2 in bottomPanel.Controls)
            {
                foreach (Control control in panel2.Controls)
                {
                    // Tag is cast to string, so a tag of another type throws, and untagged
                    // controls never match.
                    if ((string)control.Tag == StringTable.GetMessage(8425))
                    {
                        control.ForeColor = Color.Gold;
                    }
                }
            }

            foreach (Panel panel2 in bottomPanel.Controls)
            {
                foreach (Control control in panel2.Controls)
                {
                    if ((string)control.Tag == StringTable.GetMessage(2497))
                    {
                        control.ForeColor = Color.White;
                    }
                }
            }

            foreach (Panel panel3 in bottomPanel.Controls)
            {
                foreach (Control control2 in panel3.Controls)
                {
                    // Buttons get the stretched gradient image as well as a fallback back color.
                    if (control2 is Button)
                    {
                        control2.BackgroundImage = WelveTor.Properties.Resources.greyGradient;
                        control2.BackgroundImageLayout = ImageLayout.Stretch;
                        control2.BackColor = Color.Gainsboro;
                    }
                }
            }

            foreach (Panel panel3 in bottomPanel.Controls)
            {
                foreach (Control control2 in panel3.Controls)
                {
                    if (control2 is Button)
                    {
                        control2.ForeColor = Color.White;
                    }
                }
            }

            highlightColor = Color.GreenYellow;
            activeColor = Color.White;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            Color[] colorArray = new Color[4];
            // The skin is applied to bottomPanel, and its first two entries become the highlight
            // and active colors, so the returned array needs at least two elements.
            colorArray = ColorPalette.LoadSkin(bottomPanel);
            highlightColor = colorArray[0];
            activeColor = colorArray[1];
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
