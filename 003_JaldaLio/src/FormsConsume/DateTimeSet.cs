/*
 * Shows a small tool window for picking a date and time down to the second. OK hands the picked
 * value to expTimeSelectedEvent and then closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// 消费时间设置: picks the date and time a consumption is booked at; OK hands it to
    /// expTimeSelectedEvent and closes.
    /// </summary>
    public class DateTimeSet : Form
    {
        private DateTimePicker dateTimePicker_Time;
        private Button button_OK;

        public event ExpTimeSelectedHandler expTimeSelectedEvent;

        public DateTimeSet()
        {
            // The custom format shows seconds, so the value handed on carries the time to the
            // second, not only the date.
            this.dateTimePicker_Time = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(10, 12), Size = new Size(180, 23) };
            this.button_OK = new Button { Text = "确定", Location = new Point(200, 11), Size = new Size(60, 25) };
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.ClientSize = new Size(272, 48);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Text = "消费时间";
            this.Controls.Add(this.dateTimePicker_Time);
            this.Controls.Add(this.button_OK);
            // Pressing Enter acts as OK, so it raises the event and closes the window.
            this.AcceptButton = this.button_OK;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // With no subscriber the window still closes, and the picked time is dropped.
            if (this.expTimeSelectedEvent != null)
            {
                this.expTimeSelectedEvent(this.dateTimePicker_Time.Value);
            }
            this.Close();
        }
    }
}
