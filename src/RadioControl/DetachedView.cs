using System;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// ScopeForm's reference-level window for its UDP stream, as ReferenceLevelForm is MainForm7's:
    /// the level is kept in UDP_ReferenceLevel, and the check box follows ScopeForm's own.
    /// </summary>
    public class DetachedView : System.Windows.Forms.Form
    {
        private ScopeForm scopeForm;

        public System.Windows.Forms.CheckBox ReferenceLevelCheckBox;

        private System.Windows.Forms.NumericUpDown levelUpDown;

        public DetachedView(ScopeForm owner)
        {
            scopeForm = owner;
            ReferenceLevelCheckBox = new System.Windows.Forms.CheckBox();
            ReferenceLevelCheckBox.Location = new System.Drawing.Point(12, 12);
            ReferenceLevelCheckBox.AutoSize = true;
            ReferenceLevelCheckBox.Click += new EventHandler(OnReferenceLevelClick);
            levelUpDown = new System.Windows.Forms.NumericUpDown();
            levelUpDown.Location = new System.Drawing.Point(12, 40);
            levelUpDown.Minimum = -80;
            levelUpDown.Maximum = 0;
            levelUpDown.ValueChanged += new EventHandler(OnLevelChanged);
            Controls.Add(ReferenceLevelCheckBox);
            Controls.Add(levelUpDown);
            ClientSize = new System.Drawing.Size(200, 80);
            Load += new EventHandler(OnLoad);
            FormClosing += new FormClosingEventHandler(OnFormClosing);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            Text = WelveTor.Properties.Settings.Default.UDP_StreamName;
            ReferenceLevelCheckBox.Checked = scopeForm.ReferenceLevelCheckBox.Checked;
            levelUpDown.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.UDP_ReferenceLevel);
        }

        private void OnReferenceLevelClick(object sender, EventArgs e)
        {
            scopeForm.ReferenceLevelCheckBox.Checked = ReferenceLevelCheckBox.Checked;
            scopeForm.IsReceiving = ReferenceLevelCheckBox.Checked;
        }

        private void OnLevelChanged(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.UDP_ReferenceLevel = Convert.ToInt32(levelUpDown.Value);
            scopeForm.ReferenceLevel = Convert.ToInt32(levelUpDown.Value) * -1;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            scopeForm.IsMuted = false;
            WelveTor.Properties.Settings.Default.Save();
        }
    }
}
