// Stand-in for the outside TZXControlLibrary: its on-screen number pad. Each key types into
// InputControl: the digits and the point append, "←" deletes the last character.
using System.Drawing;
using System.Windows.Forms;

namespace TZXControlLibrary.KeyBoard
{
    public class TzxNumBoard3 : UserControl
    {
        public TzxNumBoard3()
        {
            TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 4 };
            foreach (string key in new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", ".", "0", "←" })
            {
                Button button = new Button { Text = key, Dock = DockStyle.Fill, TabStop = false };
                button.Click += delegate { Press(key); };
                grid.Controls.Add(button);
            }
            for (int i = 0; i < 3; i++) grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            for (int i = 0; i < 4; i++) grid.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            Controls.Add(grid);
        }

        public Control InputControl { get; set; }

        // Styling only.
        public Font SpecialKeyFont { get; set; }

        private void Press(string key)
        {
            if (InputControl == null)
            {
                return;
            }
            string text = InputControl.Text;
            InputControl.Text = key == "←" ? (text.Length > 0 ? text.Substring(0, text.Length - 1) : text) : text + key;
        }
    }
}
