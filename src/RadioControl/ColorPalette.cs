/*
 * Recolors a two-level control tree: the child panels of the given panel get a background color,
 * and their own children (buttons, labels tagged "panelLabel" or "controlLabel", and ColorSlider
 * controls) get fore, back, image and slider colors. LoadSkin reads the saved Skin setting and
 * picks one of three built-in themes, or else builds a custom theme from the XML file named by
 * SkinFilePath. If that file cannot be used, it falls back to the default theme and saves
 * "DEFAULT" as the skin. Each theme method changes the controls in place and returns four colors
 * for the caller; Custom returns null when its file cannot be read.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    /// <summary>
    /// Holds no state of its own; every method works only on the panel passed in, the application
    /// settings and the embedded image resources.
    /// </summary>
    static class ColorPalette
    {
        /// <summary>
        /// Applies the default theme without reading or changing the Skin setting.
        /// </summary>
        public static Color[] FormColorWithoutSettings(Panel panel) => Default(panel);

        /// <summary>
        /// Every direct child of panel must be a Panel, and every Tag must be null or a string,
        /// because the loops in each theme cast them that way and would throw otherwise.
        /// </summary>
        public static Color[] LoadSkin(Panel panel)
        {

            // Placeholder only; each branch below replaces it with the array its theme method
            // returns.
            Color[] ColorArray = new Color[4];
            // The matches are exact and case-sensitive, so any other value, such as "Default" or
            // an empty setting, is treated as a custom skin and read from SkinFilePath.
            if (Properties.Settings.Default.Skin == "CLOUDYDAY")
                ColorArray = CloudyDay(panel);
            else if (Properties.Settings.Default.Skin == "GOLDENSKY")
                ColorArray = GoldenSky(panel);
            else if (Properties.Settings.Default.Skin == "DEFAULT")
                ColorArray = Default(panel);
            else
            {
                string XMLFilename = Properties.Settings.Default.SkinFilePath;

                try 
                {
                    DataSet ds = new DataSet();
                    // A missing file or malformed XML throws here and goes to the catch before any
                    // control is changed.
                    ds.ReadXml(XMLFilename);
                    DataTable dat = ds.Tables["SKIN"];

                    // Indexing row 6 makes a file with no SKIN table (dat is null) or with fewer
                    // than seven rows throw into the catch.
                    string row6Value = dat.Rows[6]["Value"].ToString();
                    // Custom reads the file again on its own and returns null if that read fails.
                    ColorArray = Custom(panel, XMLFilename);
                    if (ColorArray == null)
                    {
                        // Saving "DEFAULT" makes later calls take the built-in branch instead of
                        // retrying the same bad file.
                        Properties.Settings.Default.Skin = "DEFAULT";
                        Properties.Settings.Default.Save();
                        ColorArray = Default(panel);

                    }
                }
                catch (Exception)
                {
                    // Also catches exceptions thrown later inside Custom, for example when rows 7
                    // to 9 are missing. By then some controls may already be recolored, and
                    // Default then repaints them.
                    Properties.Settings.Default.Skin = "DEFAULT";
                    Properties.Settings.Default.Save();
                    ColorArray = Default(panel);
                }
            }

            // Copies indexes 0 to 3 into a new array; every theme array that reaches this line has
            // four entries.
            return new Color[] { ColorArray[0], ColorArray[1], ColorArray[2], ColorArray[3] };
        }

        /// <summary>
        /// Black panels, gold panel labels, white control labels, and buttons with the grey
        /// gradient image and white text. Sliders get green thumbs and dark gray progress, and the
        /// returned colors are GreenYellow, White, GreenYellow, GreenYellow.
        /// </summary>
        public static Color[] CloudyDay(Panel panel)
        {
            foreach (Panel pnl in panel.Controls)
            {
                if (pnl != null)
                {
                    pnl.BackColor = Color.Black;
                }
            }

            foreach (Panel pnl in panel.Controls)
            { 
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "panelLabel") ctl.ForeColor = Color.Gold;
                }
            }


            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "controlLabel") ctl.ForeColor = Color.White;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    // Gainsboro is set as the back color behind the stretched gradient image.
                    if (ctl is Button)
                    {
                        ctl.BackgroundImage = Properties.Resources.greyGradient;
                        ctl.BackgroundImageLayout = ImageLayout.Stretch;
                        ctl.BackColor = Color.Gainsboro;
                    }
                }
            } 

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button) ctl.ForeColor = Color.White;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    ColorSlider.ColorSlider cs = ctl as ColorSlider.ColorSlider;
                    if (cs != null)
                    {
                        // A slider tagged "VFO" has its whole bar painted the same dark gray as
                        // its elapsed part. Other sliders keep a light gray bar edged with two
                        // darker pens.
                        if((string)cs.Tag != "VFO")
                        {
                            cs.ThumbInnerColor = Color.Green;
                            cs.ThumbOuterColor = Color.Green;

                            cs.ElapsedInnerColor = Color.DarkGray;
                            cs.ElapsedPenColorBottom = Color.DarkGray;
                            cs.ElapsedPenColorTop = Color.DarkGray;

                            cs.BarInnerColor = Color.LightGray;
                            cs.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            cs.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            cs.ElapsedInnerColor = Color.DarkGray;
                            cs.ElapsedPenColorBottom = Color.DarkGray;
                            cs.ElapsedPenColorTop = Color.DarkGray;

                            cs.BarInnerColor = Color.DarkGray;
                            cs.BarPenColorBottom = Color.DarkGray;
                            cs.BarPenColorTop = Color.DarkGray;

                            cs.ThumbInnerColor = Color.Green;
                            cs.ThumbOuterColor = Color.Green;

                        } 
                    }
                }
            } 
            return new Color[] { Color.GreenYellow, Color.White, Color.GreenYellow, Color.GreenYellow };
        
        }

        /// <summary>
        /// Black panels, gold and white labels, and plain Gainsboro buttons with black text.
        /// Sliders get DodgerBlue thumbs on AliceBlue, and the returned colors are Red, Black,
        /// Gold, Gold.
        /// </summary>
        public static Color[] Default(Panel panel)
        {
            foreach (Panel pnl in panel.Controls)
            {
                if (pnl != null)
                {
                    pnl.BackColor = Color.Black;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button)
                    {
                        // Clearing the image is needed because the other themes set one; without
                        // it, switching back to the default would keep the previous theme's
                        // picture on the buttons.
                        ctl.BackgroundImage = null;
                        ctl.BackColor = Color.Gainsboro;
                    }
                }
            }


            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "controlLabel") ctl.ForeColor = Color.White;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "panelLabel") ctl.ForeColor = Color.Gold;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button) ctl.ForeColor = Color.Black;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    ColorSlider.ColorSlider cs = ctl as ColorSlider.ColorSlider;
                    if (cs != null)
                    {
                        // Non-VFO sliders keep the shared light gray bar; the VFO slider's bar
                        // takes the same AliceBlue as its elapsed part.
                        if((string)cs.Tag != "VFO")
                        {
                            cs.ThumbInnerColor = Color.DodgerBlue;
                            cs.ThumbOuterColor = Color.DodgerBlue;

                            cs.ElapsedInnerColor = Color.AliceBlue;
                            cs.ElapsedPenColorBottom = Color.AliceBlue;
                            cs.ElapsedPenColorTop = Color.AliceBlue;

                            cs.BarInnerColor = Color.LightGray;
                            cs.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            cs.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            cs.ElapsedInnerColor = Color.AliceBlue;
                            cs.ElapsedPenColorBottom = Color.AliceBlue;
                            cs.ElapsedPenColorTop = Color.AliceBlue;

                            cs.BarInnerColor = Color.AliceBlue;
                            cs.BarPenColorBottom = Color.AliceBlue;
                            cs.BarPenColorTop = Color.AliceBlue;

                            cs.ThumbInnerColor = Color.DodgerBlue;
                            cs.ThumbOuterColor = Color.DodgerBlue;

                        } 
                    }
                }
            }
            return new Color[] { Color.Red, Color.Black, Color.Gold, Color.Gold };
        }

        /// <summary>
        /// The same as CloudyDay except that buttons use the blueSky image and the slider parts use
        /// the RGB color (99, 130, 208). The VFO slider thumb stays DodgerBlue, and the returned
        /// colors are Gold, White, Gold, Gold.
        /// </summary>
        public static Color[] GoldenSky(Panel panel)
        {
            foreach (Panel pnl in panel.Controls)
            {
                if (pnl != null)
                {
                    pnl.BackColor = Color.Black;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "panelLabel") ctl.ForeColor = Color.Gold;
                }
            }


            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "controlLabel") ctl.ForeColor = Color.White;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button)
                    {
                        ctl.BackgroundImage = Properties.Resources.blueSky;
                        ctl.BackgroundImageLayout = ImageLayout.Stretch;
                        ctl.BackColor = Color.Gainsboro;
                    }
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button) ctl.ForeColor = Color.White;
                }
            }

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    ColorSlider.ColorSlider cs = ctl as ColorSlider.ColorSlider;
                    if (cs != null)
                    {
                        if((string)cs.Tag != "VFO")
                        {
                            cs.ThumbInnerColor = Color.FromArgb(99, 130, 208);
                            cs.ThumbOuterColor = Color.FromArgb(99, 130, 208);

                            cs.ElapsedInnerColor = Color.FromArgb(99, 130, 208);
                            cs.ElapsedPenColorBottom = Color.FromArgb(99, 130, 208);
                            cs.ElapsedPenColorTop = Color.FromArgb(99, 130, 208);

                            cs.BarInnerColor = Color.LightGray;
                            cs.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            cs.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            cs.ElapsedInnerColor = Color.FromArgb(99, 130, 208);
                            cs.ElapsedPenColorBottom = Color.FromArgb(99, 130, 208);
                            cs.ElapsedPenColorTop = Color.FromArgb(99, 130, 208);

                            cs.BarInnerColor = Color.FromArgb(99, 130, 208);
                            cs.BarPenColorBottom = Color.FromArgb(99, 130, 208);
                            cs.BarPenColorTop = Color.FromArgb(99, 130, 208);

                            cs.ThumbInnerColor = Color.DodgerBlue;
                            cs.ThumbOuterColor = Color.DodgerBlue;

                        } 

                    }
                }
            } 
            return new Color[] { Color.Gold, Color.White, Color.Gold, Color.Gold };
        }

        /// <summary>
        /// Reads the SKIN table of the XML file and uses rows 0 to 9 by position, each from its
        /// "Value" column as an HTML color string or an image name. Only rows 0 to 6 are checked
        /// inside the try, so a file with seven to nine rows throws out of this method instead of
        /// returning null.
        /// </summary>
        public static Color[] Custom(Panel panel, string filename)
        {
            // Replaced by the SKIN table on success; the empty table is never used, because a
            // failure returns first.
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(filename);
                dt = ds.Tables["SKIN"];
                // Fewer than seven rows, or no SKIN table, makes this throw so the method returns
                // null before touching any control.
                string row6Value = dt.Rows[6]["Value"].ToString();
            }
            catch (Exception)
            {
                return null;
            }

            // Row 6 is the button back color. The image is cleared so the plain color shows unless
            // row 0 chooses an image below.
            string hexvalue = dt.Rows[6]["Value"].ToString();
            Color color = ColorTranslator.FromHtml(hexvalue);

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button)
                    {
                        ctl.BackgroundImage = null;
                        ctl.BackColor = color;
                    }
                }
            }



            // Row 0 chooses the button image: "SkyBlue" or "InstrumentGrey" adds the matching
            // stretched image over the row 6 color, and "None" keeps the plain row 6 color. Any
            // other value, for example "Wood", removes the image and resets the back color to
            // Gainsboro, so row 6 is discarded.
            string image = dt.Rows[0]["Value"].ToString();
            if (image == "SkyBlue")
            {
                foreach (Panel pnl in panel.Controls)
                {
                    foreach (Control ctl in pnl.Controls)
                    {
                        if (ctl is Button)
                        {
                            ctl.BackgroundImage = Properties.Resources.blueSky;
                            ctl.BackgroundImageLayout = ImageLayout.Stretch;
                        } 
                    }
                }
            }
            else if (image == "InstrumentGrey")
            {
                foreach (Panel pnl in panel.Controls)
                {
                    foreach (Control ctl in pnl.Controls)
                    {
                        if (ctl is Button)
                        {
                            ctl.BackgroundImage = Properties.Resources.greyGradient;
                            ctl.BackgroundImageLayout = ImageLayout.Stretch;
                        }
                    }
                }
                
            }
            else if (image != "None")
            {
                foreach (Panel pnl in panel.Controls)
                {
                    foreach (Control ctl in pnl.Controls)
                    {
                        if (ctl is Button)
                        {
                            ctl.BackgroundImage = null;
                            ctl.BackColor = Color.Gainsboro;
                        }
                    }
                }
            }

            // Row 1 sets the background color of each child panel.
            hexvalue = dt.Rows[1]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);
            foreach (Panel pnl in panel.Controls)
            {
                if (pnl != null)
                {
                    pnl.BackColor = color;
                }
            }

            // Row 2 sets the text color of labels tagged "panelLabel".
            hexvalue = dt.Rows[2]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);
            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "panelLabel") ctl.ForeColor = color;
                }
            }

            // Row 3 sets the text color of labels tagged "controlLabel".
            hexvalue = dt.Rows[3]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);
            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if ((string)ctl.Tag == "controlLabel") ctl.ForeColor = color;
                }
            }

            // The result array is filled out of row order: index 0 comes from row 5, indexes 1 to
            // 3 from row 4, then indexes 2 and 3 are overwritten by row 7. For example, rows 4 =
            // #FFFFFF, 5 = #FF0000 and 7 = #FFD700 give {#FF0000, #FFFFFF, #FFD700, #FFD700}.
            Color[] returnColor = new Color[4];
            hexvalue = dt.Rows[5]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);
            returnColor[0] = color;

            // Row 4 is also the text color of every button.
            hexvalue = dt.Rows[4]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    if (ctl is Button) ctl.ForeColor = color;
                }
            }

            returnColor[1] = color;
            returnColor[2] = color;
            returnColor[3] = color;


            // Row 7 replaces the row 4 value at indexes 2 and 3; only index 1 keeps row 4.
            hexvalue = dt.Rows[7]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);
            returnColor[2] = color;
            returnColor[3] = color;

            // Row 8 colors the thumb and elapsed part of every slider. On the VFO slider it also
            // colors the whole bar, while other sliders keep the fixed gray bar.
            hexvalue = dt.Rows[8]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    ColorSlider.ColorSlider cs = ctl as ColorSlider.ColorSlider;
                    if (cs != null)
                    {
                        if ((string)cs.Tag != "VFO")
                        {
                            cs.ThumbInnerColor = color;
                            cs.ThumbOuterColor = color;

                            cs.ElapsedInnerColor = color;
                            cs.ElapsedPenColorBottom = color;
                            cs.ElapsedPenColorTop = color;

                            cs.BarInnerColor = Color.LightGray;
                            cs.BarPenColorBottom = Color.FromArgb(87, 94, 110);
                            cs.BarPenColorTop = Color.FromArgb(55, 60, 74);
                        }
                        else
                        {
                            cs.ElapsedInnerColor = color;
                            cs.ElapsedPenColorBottom = color;
                            cs.ElapsedPenColorTop = color;

                            cs.BarInnerColor = color;
                            cs.BarPenColorBottom = color;
                            cs.BarPenColorTop = color;

                            cs.ThumbInnerColor = color;
                            cs.ThumbOuterColor = color;

                        }
                    }
                }
            }



            // Row 9 sets the thumb color of every slider, VFO or not. This loop runs after the row
            // 8 loop, so its thumb color wins.
            hexvalue = dt.Rows[9]["Value"].ToString();
            color = ColorTranslator.FromHtml(hexvalue);

            foreach (Panel pnl in panel.Controls)
            {
                foreach (Control ctl in pnl.Controls)
                {
                    ColorSlider.ColorSlider cs = ctl as ColorSlider.ColorSlider;
                    if (cs != null)
                    {
                        cs.ThumbInnerColor = color;
                        cs.ThumbOuterColor = color;
                    }
                }
            }
            // Four entries, taken from rows 5, 4, 7 and 7.
            return returnColor;
            
        }
    
    }
}
