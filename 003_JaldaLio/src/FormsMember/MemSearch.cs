/*
 * Builds a SQL WHERE fragment from the card, name and mobile boxes, each matched as a substring.
 * The fragment goes to MstrSelected and the form closes.
 */
using System;
using System.Windows.Forms;

namespace JaldaLio.FormsMember
{
    /// <summary>
    /// 会员高级查询: builds a member filter from card, name and mobile (each matched in part) and
    /// hands it to MstrSelected; " 1=1 " when nothing is typed.
    /// </summary>
    public class MemSearch : KeyShortcutForm
    {
        private TextBox textBox_CardID;
        private TextBox textBox_Name;
        private TextBox textBox_Mobile;
        private Button button_OK;

        public event MstrSelectedHandler MstrSelected;

        public MemSearch()
        {
            InitializeComponent();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Starting with " 1=1 " lets each added condition begin with "and". With nothing
            // typed, it stays the whole filter.
            string where = " 1=1 ";
            where += Like("CardID", textBox_CardID.Text) + Like("[Name]", textBox_Name.Text) + Like("Mobile", textBox_Mobile.Text);
            // With no subscriber the form still closes, and the filter is dropped.
            if (MstrSelected != null)
            {
                MstrSelected(where);
            }
            Close();
        }

        private static string Like(string field, string text)
        {
            // Blank text adds nothing. Otherwise single quotes are doubled, so O'Li gives "and
            // [Name] like '%O''Li%' ".
            return text.Trim() == "" ? "" : "and " + field + " like '%" + text.Trim().Replace("'", "''") + "%' ";
        }

        private void InitializeComponent()
        {
            textBox_CardID = new TextBox { Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(160, 25) };
            textBox_Name = new TextBox { Location = new System.Drawing.Point(80, 45), Size = new System.Drawing.Size(160, 25) };
            textBox_Mobile = new TextBox { Location = new System.Drawing.Point(80, 78), Size = new System.Drawing.Size(160, 25) };
            button_OK = new Button { Location = new System.Drawing.Point(160, 112), Size = new System.Drawing.Size(80, 28), Text = "查询" };
            button_OK.Click += button_OK_Click;
            Controls.AddRange(new Control[] { new Label { Text = "卡号：", Location = new System.Drawing.Point(12, 15), AutoSize = true }, textBox_CardID,
                new Label { Text = "姓名：", Location = new System.Drawing.Point(12, 48), AutoSize = true }, textBox_Name,
                new Label { Text = "手机：", Location = new System.Drawing.Point(12, 81), AutoSize = true }, textBox_Mobile, button_OK });
            ClientSize = new System.Drawing.Size(260, 152);
            StartPosition = FormStartPosition.CenterParent;
            Text = "会员查询";
        }
    }
}
