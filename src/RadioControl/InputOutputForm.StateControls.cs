/*
 * Adjusts the input/output form's controls to the radio model held in icomModel. It first reloads
 * two skin colours, then runs a chain of model checks that enable or disable sliders and combo
 * boxes, set a label text and reshape several combo box item lists. Model names, list entries and
 * label texts are all looked up through StringTable by numeric id, so each comparison depends on
 * what its id resolves to. Each block sets only some controls and leaves the rest as an earlier
 * call or the designer left them. After the model checks, LoadControlValues runs on the adjusted
 * controls and isLoaded is cleared last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class InputOutputForm : Form
    {
        /// <summary>
        /// Has an event-handler signature but never reads sender or e, so it can also be called
        /// directly with any arguments. Each call runs the same sequence: skin colours,
        /// model-specific control setup, then LoadControlValues. Several blocks remove or append
        /// items instead of rebuilding the list. Because of that, calling it twice for the same
        /// model can leave different list contents than calling it once.
        /// </summary>
        private void UpdateStateControls(object sender, EventArgs e)
        {
            Color[] colorInterface = new Color[4];
            // LoadSkin returns its own array, so the four-slot array created above is discarded.
            // Indexes 0 and 1 are read next, so the result must hold at least two colours.
            colorInterface = ColorPalette.LoadSkin(settingsPanel);
            // Both colours go into form-level fields; nothing in this method applies them to the
            // controls it adjusts below.
            highlightColor = colorInterface[0];
            baseColor = colorInterface[1];
            // Each model test is a separate if, not an else-if, so every block whose comparison
            // matches runs, in source order, and a later matching block overrides what an earlier
            // one set. String == compares contents ordinally, so icomModel must equal the
            // looked-up text exactly, including case.
            if (icomModel == StringTable.Get(38378))
            {
                // For this model only languageCombo, balanceSlider and dimmerCombo are switched
                // on. frequencySlider, gainSlider, levelSlider6 and ageCombo are not set here, so
                // they keep their previous Enabled state.
                bassSlider.Enabled = false;
                outputValueLabel.Text = StringTable.Get(127672);
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                // Removing entry 46649 by value keeps every other item the lists held before. If
                // the entry is absent, Items.Remove leaves the list unchanged without throwing.
                filterCombo.Items.Remove(StringTable.Get(46649));
                firstVoiceCombo.Items.Remove(StringTable.Get(46649));
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                languageCombo.Enabled = true;
                stepCombo.Enabled = false;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = true;
                redSlider.Enabled = false;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = true;
            }
            if (icomModel == StringTable.Get(38393))
            {
                // ageCombo is set only in this block and no block in this method sets it back, so
                // once this model has been handled it stays enabled after switching to another
                // model.
                ageCombo.Enabled = true;
                bassSlider.Enabled = true;
                outputValueLabel.Text = StringTable.Get(127713);
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = true;
                balanceSlider.Enabled = true;
                redSlider.Enabled = true;
                blueSlider.Enabled = true;
                dimmerCombo.Enabled = true;
                // Clearing first makes these lists independent of earlier calls. Afterwards
                // firstVoiceCombo and filterCombo each hold exactly six items, indexes 0 to 5,
                // with entry 46649 last at index 5.
                firstVoiceCombo.Items.Clear();
                firstVoiceCombo.Items.Add(StringTable.Get(127746));
                firstVoiceCombo.Items.Add(StringTable.Get(7439));
                firstVoiceCombo.Items.Add(StringTable.Get(127753));
                firstVoiceCombo.Items.Add(StringTable.Get(127760));
                firstVoiceCombo.Items.Add(StringTable.Get(127777));
                firstVoiceCombo.Items.Add(StringTable.Get(46649));
                filterCombo.Items.Clear();
                filterCombo.Items.Add(StringTable.Get(127746));
                filterCombo.Items.Add(StringTable.Get(7439));
                filterCombo.Items.Add(StringTable.Get(127753));
                filterCombo.Items.Add(StringTable.Get(127760));
                filterCombo.Items.Add(StringTable.Get(127777));
                filterCombo.Items.Add(StringTable.Get(46649));
            }
            // This block does not touch bassSlider, frequencySlider, gainSlider, powerCombo,
            // modeCombo, the label or any item list, so all of those carry over from whatever was
            // set before.
            if (icomModel == StringTable.Get(38009))
            {
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = true;
                balanceSlider.Enabled = false;
                redSlider.Enabled = true;
                blueSlider.Enabled = true;
                dimmerCombo.Enabled = true;
            }
            // Every control whose Enabled state this block sets is disabled. Entry 46649 is
            // removed from all four lists instead of the lists being rebuilt, so their other items
            // depend on earlier contents.
            if (icomModel == StringTable.Get(44223))
            {
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                frequencySlider.Enabled = false;
                bassSlider.Enabled = false;
                gainSlider.Enabled = false;
                firstVoiceCombo.Items.Remove(StringTable.Get(46649));
                filterCombo.Items.Remove(StringTable.Get(46649));
                powerCombo.Items.Remove(StringTable.Get(46649));
                modeCombo.Items.Remove(StringTable.Get(46649));
                languageCombo.Enabled = false;
                stepCombo.Enabled = false;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = false;
                redSlider.Enabled = false;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = false;
            }
            if (icomModel == StringTable.Get(38024))
            {
                levelSlider8.Enabled = true;
                levelSlider7.Enabled = true;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                frequencySlider.Enabled = true;
                bassSlider.Enabled = false;
                levelSlider6.Enabled = false;
                gainSlider.Enabled = true;
                // All four lists are rebuilt with the same five entries in the same order, so an
                // index means the same entry in each; 46649 sits at index 4. powerCombo and
                // modeCombo get new items, but their Enabled state is not set here, so a model
                // handled earlier that disabled them leaves them disabled.
                firstVoiceCombo.Items.Clear();
                firstVoiceCombo.Items.Add(StringTable.Get(127746));
                firstVoiceCombo.Items.Add(StringTable.Get(127753));
                firstVoiceCombo.Items.Add(StringTable.Get(127794));
                firstVoiceCombo.Items.Add(StringTable.Get(127809));
                firstVoiceCombo.Items.Add(StringTable.Get(46649));
                filterCombo.Items.Clear();
                filterCombo.Items.Add(StringTable.Get(127746));
                filterCombo.Items.Add(StringTable.Get(127753));
                filterCombo.Items.Add(StringTable.Get(127794));
                filterCombo.Items.Add(StringTable.Get(127809));
                filterCombo.Items.Add(StringTable.Get(46649));
                powerCombo.Items.Clear();
                powerCombo.Items.Add(StringTable.Get(127746));
                powerCombo.Items.Add(StringTable.Get(127753));
                powerCombo.Items.Add(StringTable.Get(127794));
                powerCombo.Items.Add(StringTable.Get(127809));
                powerCombo.Items.Add(StringTable.Get(46649));
                modeCombo.Items.Clear();
                modeCombo.Items.Add(StringTable.Get(127746));
                modeCombo.Items.Add(StringTable.Get(127753));
                modeCombo.Items.Add(StringTable.Get(127794));
                modeCombo.Items.Add(StringTable.Get(127809));
                modeCombo.Items.Add(StringTable.Get(46649));
                languageCombo.Enabled = false;
                stepCombo.Enabled = false;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = false;
                redSlider.Enabled = false;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = false;
            }
            // Sets the same label text id, 127672, as the block for id 38378.
            if (icomModel == StringTable.Get(42260))
            {
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                frequencySlider.Enabled = true;
                bassSlider.Enabled = false;
                gainSlider.Enabled = true;
                outputValueLabel.Text = StringTable.Get(127672);
                // Removal by value only drops matching entries, so the remaining items keep the
                // order the list already had, shortened by the removed ones. A list rebuilt by
                // another model's block therefore ends up different from the designer's list.
                firstVoiceCombo.Items.Remove(StringTable.Get(46649));
                firstVoiceCombo.Items.Remove(StringTable.Get(127760));
                filterCombo.Items.Remove(StringTable.Get(46649));
                filterCombo.Items.Remove(StringTable.Get(127760));
                // powerCombo and modeCombo are disabled but their item lists are left as they
                // were.
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                firstVoiceCombo.Items.Remove(StringTable.Get(46649));
                filterCombo.Items.Remove(StringTable.Get(46649));
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                languageCombo.Enabled = true;
                stepCombo.Enabled = false;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = true;
                redSlider.Enabled = false;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = false;
            }
            if (icomModel == StringTable.Get(38262))
            {
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                frequencySlider.Enabled = false;
                bassSlider.Enabled = true;
                gainSlider.Enabled = false;
                // Label text id 127824 is used only by this model.
                outputValueLabel.Text = StringTable.Get(127824);
                firstVoiceCombo.Items.Remove(StringTable.Get(127753));
                firstVoiceCombo.Items.Remove(StringTable.Get(127777));
                firstVoiceCombo.Items.Remove(StringTable.Get(46649));
                // 127863 is appended after three removals, so it becomes the last item. Items.Add
                // does not check for an existing copy, so running this block again for the same
                // model appends a second 127863.
                firstVoiceCombo.Items.Add(StringTable.Get(127863));
                filterCombo.Items.Remove(StringTable.Get(127753));
                filterCombo.Items.Remove(StringTable.Get(46649));
                filterCombo.Items.Remove(StringTable.Get(127777));
                filterCombo.Items.Add(StringTable.Get(127863));
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = false;
                redSlider.Enabled = true;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = true;
            }
            // frequencySlider, bassSlider and gainSlider are all enabled. The item lists are left
            // untouched, so they carry over from whichever block ran on an earlier call.
            if (icomModel == StringTable.Get(20791))
            {
                levelSlider8.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                frequencySlider.Enabled = true;
                bassSlider.Enabled = true;
                gainSlider.Enabled = true;
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                powerCombo.Enabled = false;
                modeCombo.Enabled = false;
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = true;
                balanceSlider.Enabled = false;
                redSlider.Enabled = true;
                blueSlider.Enabled = true;
                dimmerCombo.Enabled = true;
            }
            // Either of two model names selects this block, so both models end up with identical
            // control states. Each of the four lists is rebuilt with the same eleven entries:
            // indexes 0 to 10, with 46649 at index 9 and 127986 last.
            if (icomModel == StringTable.Get(38039) || icomModel == StringTable.Get(38054))
            {
                // This block and the one for id 38069 are the only places that enable levelSlider3
                // and levelSlider4; every other block that sets them disables them.
                levelSlider3.Enabled = true;
                levelSlider4.Enabled = true;
                levelSlider7.Enabled = true;
                levelSlider8.Enabled = true;
                // The Enabled state of frequencySlider, gainSlider, bassSlider and levelSlider6 is
                // not set in this block, so those sliders keep their previous state.
                firstVoiceCombo.Items.Clear();
                firstVoiceCombo.Items.Add(StringTable.Get(127746));
                firstVoiceCombo.Items.Add(StringTable.Get(127872));
                firstVoiceCombo.Items.Add(StringTable.Get(127883));
                firstVoiceCombo.Items.Add(StringTable.Get(127894));
                firstVoiceCombo.Items.Add(StringTable.Get(127913));
                firstVoiceCombo.Items.Add(StringTable.Get(127932));
                firstVoiceCombo.Items.Add(StringTable.Get(127955));
                firstVoiceCombo.Items.Add(StringTable.Get(127809));
                firstVoiceCombo.Items.Add(StringTable.Get(7439));
                firstVoiceCombo.Items.Add(StringTable.Get(46649));
                firstVoiceCombo.Items.Add(StringTable.Get(127986));
                filterCombo.Items.Clear();
                filterCombo.Items.Add(StringTable.Get(127746));
                filterCombo.Items.Add(StringTable.Get(127872));
                filterCombo.Items.Add(StringTable.Get(127883));
                filterCombo.Items.Add(StringTable.Get(127894));
                filterCombo.Items.Add(StringTable.Get(127913));
                filterCombo.Items.Add(StringTable.Get(127932));
                filterCombo.Items.Add(StringTable.Get(127955));
                filterCombo.Items.Add(StringTable.Get(127809));
                filterCombo.Items.Add(StringTable.Get(7439));
                filterCombo.Items.Add(StringTable.Get(46649));
                filterCombo.Items.Add(StringTable.Get(127986));
                powerCombo.Items.Clear();
                powerCombo.Items.Add(StringTable.Get(127746));
                powerCombo.Items.Add(StringTable.Get(127872));
                powerCombo.Items.Add(StringTable.Get(127883));
                powerCombo.Items.Add(StringTable.Get(127894));
                powerCombo.Items.Add(StringTable.Get(127913));
                powerCombo.Items.Add(StringTable.Get(127932));
                powerCombo.Items.Add(StringTable.Get(127955));
                powerCombo.Items.Add(StringTable.Get(127809));
                powerCombo.Items.Add(StringTable.Get(7439));
                powerCombo.Items.Add(StringTable.Get(46649));
                powerCombo.Items.Add(StringTable.Get(127986));
                modeCombo.Items.Clear();
                modeCombo.Items.Add(StringTable.Get(127746));
                modeCombo.Items.Add(StringTable.Get(127872));
                modeCombo.Items.Add(StringTable.Get(127883));
                modeCombo.Items.Add(StringTable.Get(127894));
                modeCombo.Items.Add(StringTable.Get(127913));
                modeCombo.Items.Add(StringTable.Get(127932));
                modeCombo.Items.Add(StringTable.Get(127955));
                modeCombo.Items.Add(StringTable.Get(127809));
                modeCombo.Items.Add(StringTable.Get(7439));
                modeCombo.Items.Add(StringTable.Get(46649));
                modeCombo.Items.Add(StringTable.Get(127986));
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = true;
                balanceSlider.Enabled = false;
                redSlider.Enabled = true;
                blueSlider.Enabled = true;
                dimmerCombo.Enabled = true;
            }
            // All four lists are rebuilt with ten entries each, with 46649 last at index 9.
            // Besides the level sliders, which are disabled, every slider and combo Enabled state
            // set here is true.
            if (icomModel == StringTable.Get(44164))
            {
                levelSlider3.Enabled = false;
                levelSlider4.Enabled = false;
                levelSlider7.Enabled = false;
                levelSlider8.Enabled = false;
                firstVoiceCombo.Items.Clear();
                firstVoiceCombo.Items.Add(StringTable.Get(127746));
                firstVoiceCombo.Items.Add(StringTable.Get(7439));
                firstVoiceCombo.Items.Add(StringTable.Get(128001));
                firstVoiceCombo.Items.Add(StringTable.Get(127753));
                firstVoiceCombo.Items.Add(StringTable.Get(127760));
                firstVoiceCombo.Items.Add(StringTable.Get(128016));
                firstVoiceCombo.Items.Add(StringTable.Get(128041));
                firstVoiceCombo.Items.Add(StringTable.Get(128056));
                firstVoiceCombo.Items.Add(StringTable.Get(128079));
                firstVoiceCombo.Items.Add(StringTable.Get(46649));
                filterCombo.Items.Clear();
                filterCombo.Items.Add(StringTable.Get(127746));
                filterCombo.Items.Add(StringTable.Get(7439));
                filterCombo.Items.Add(StringTable.Get(128001));
                filterCombo.Items.Add(StringTable.Get(127753));
                filterCombo.Items.Add(StringTable.Get(127760));
                filterCombo.Items.Add(StringTable.Get(128016));
                filterCombo.Items.Add(StringTable.Get(128041));
                filterCombo.Items.Add(StringTable.Get(128056));
                filterCombo.Items.Add(StringTable.Get(128079));
                filterCombo.Items.Add(StringTable.Get(46649));
                powerCombo.Items.Clear();
                powerCombo.Items.Add(StringTable.Get(127746));
                powerCombo.Items.Add(StringTable.Get(7439));
                powerCombo.Items.Add(StringTable.Get(128001));
                powerCombo.Items.Add(StringTable.Get(127753));
                powerCombo.Items.Add(StringTable.Get(127760));
                powerCombo.Items.Add(StringTable.Get(128016));
                powerCombo.Items.Add(StringTable.Get(128041));
                powerCombo.Items.Add(StringTable.Get(128056));
                powerCombo.Items.Add(StringTable.Get(128079));
                powerCombo.Items.Add(StringTable.Get(46649));
                modeCombo.Items.Clear();
                modeCombo.Items.Add(StringTable.Get(127746));
                modeCombo.Items.Add(StringTable.Get(7439));
                modeCombo.Items.Add(StringTable.Get(128001));
                modeCombo.Items.Add(StringTable.Get(127753));
                modeCombo.Items.Add(StringTable.Get(127760));
                modeCombo.Items.Add(StringTable.Get(128016));
                modeCombo.Items.Add(StringTable.Get(128041));
                modeCombo.Items.Add(StringTable.Get(128056));
                modeCombo.Items.Add(StringTable.Get(128079));
                modeCombo.Items.Add(StringTable.Get(46649));
                languageCombo.Enabled = false;
                stepCombo.Enabled = true;
                channelCombo.Enabled = true;
                balanceSlider.Enabled = true;
                redSlider.Enabled = true;
                blueSlider.Enabled = true;
                dimmerCombo.Enabled = true;
            }
            // levelSlider6 is only ever disabled in this method, here and in the block for id
            // 38024. Its enabled state otherwise comes from outside this method.
            if (icomModel == StringTable.Get(38069))
            {
                levelSlider8.Enabled = true;
                levelSlider7.Enabled = true;
                frequencySlider.Enabled = true;
                gainSlider.Enabled = true;
                levelSlider4.Enabled = true;
                levelSlider3.Enabled = true;
                bassSlider.Enabled = false;
                levelSlider6.Enabled = false;
                // The first eight entries match indexes 0 to 7 of the lists built for ids 38039
                // and 38054, so a selected index below 8 names the same entry for those models.
                firstVoiceCombo.Items.Clear();
                firstVoiceCombo.Items.Add(StringTable.Get(127746));
                firstVoiceCombo.Items.Add(StringTable.Get(127872));
                firstVoiceCombo.Items.Add(StringTable.Get(127883));
                firstVoiceCombo.Items.Add(StringTable.Get(127894));
                firstVoiceCombo.Items.Add(StringTable.Get(127913));
                firstVoiceCombo.Items.Add(StringTable.Get(127932));
                firstVoiceCombo.Items.Add(StringTable.Get(127955));
                firstVoiceCombo.Items.Add(StringTable.Get(127809));
                firstVoiceCombo.Items.Add(StringTable.Get(46649));
                filterCombo.Items.Clear();
                filterCombo.Items.Add(StringTable.Get(127746));
                filterCombo.Items.Add(StringTable.Get(127872));
                filterCombo.Items.Add(StringTable.Get(127883));
                filterCombo.Items.Add(StringTable.Get(127894));
                filterCombo.Items.Add(StringTable.Get(127913));
                filterCombo.Items.Add(StringTable.Get(127932));
                filterCombo.Items.Add(StringTable.Get(127955));
                filterCombo.Items.Add(StringTable.Get(127809));
                filterCombo.Items.Add(StringTable.Get(46649));
                powerCombo.Items.Clear();
                powerCombo.Items.Add(StringTable.Get(127746));
                powerCombo.Items.Add(StringTable.Get(127872));
                powerCombo.Items.Add(StringTable.Get(127883));
                powerCombo.Items.Add(StringTable.Get(127894));
                powerCombo.Items.Add(StringTable.Get(127913));
                powerCombo.Items.Add(StringTable.Get(127932));
                powerCombo.Items.Add(StringTable.Get(127955));
                powerCombo.Items.Add(StringTable.Get(127809));
                powerCombo.Items.Add(StringTable.Get(46649));
                modeCombo.Items.Clear();
                modeCombo.Items.Add(StringTable.Get(127746));
                modeCombo.Items.Add(StringTable.Get(127872));
                modeCombo.Items.Add(StringTable.Get(127883));
                modeCombo.Items.Add(StringTable.Get(127894));
                modeCombo.Items.Add(StringTable.Get(127913));
                modeCombo.Items.Add(StringTable.Get(127932));
                modeCombo.Items.Add(StringTable.Get(127955));
                modeCombo.Items.Add(StringTable.Get(127809));
                modeCombo.Items.Add(StringTable.Get(7439));
                // The level, frequency and gain sliders are enabled above, while languageCombo
                // through dimmerCombo are all disabled for this model.
                languageCombo.Enabled = false;
                stepCombo.Enabled = false;
                channelCombo.Enabled = false;
                balanceSlider.Enabled = false;
                redSlider.Enabled = false;
                blueSlider.Enabled = false;
                dimmerCombo.Enabled = false;
            }
            // Runs after every model block, so whatever LoadControlValues does with these controls
            // sees the adjusted Enabled states, label text and item lists.
            LoadControlValues();
            // Cleared only after LoadControlValues returns, so during that call isLoaded still has
            // the value it had when this method was entered.
            isLoaded = false;
        }
    }
}
