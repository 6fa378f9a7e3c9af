using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Edits the ten F-key messages of the terminal: a caption (column 0) and the message text
    /// (column 1) for each key. The edited cells are in _messageArray when the dialog closes.
    /// </summary>
    public class MessageEditorForm : Form
    {
        public string[,] _messageArray = new string[10, 2];

        public MessageEditorForm()
        {
            DataGridView messageGrid = new DataGridView();
            messageGrid.Dock = DockStyle.Fill;
            messageGrid.AllowUserToAddRows = false;
            messageGrid.ColumnCount = 2;
            messageGrid.RowCount = 10;
            messageGrid.CellEndEdit += (sender, e) => _messageArray[e.RowIndex, e.ColumnIndex] = System.Convert.ToString(messageGrid[e.ColumnIndex, e.RowIndex].Value);
            Controls.Add(messageGrid);
        }
    }
}
