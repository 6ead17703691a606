using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JaldaLio.Tests.Stations
{
    /// <summary>
    /// Drives a form through its own members, and answers the message boxes it opens.
    /// </summary>
    static class FormDriver
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object form, string field)
        {
            // Walks the base types because GetField with NonPublic does not return private fields
            // declared on a base class.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, All);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, field);
        }

        public static object Call(object form, string method, params object[] args)
        {
            // Matches on name and argument count only. Overloads with the same count are not told
            // apart, and no match makes First throw InvalidOperationException.
            MethodInfo m = form.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try { return m.Invoke(form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// The sender is null, so a handler that reads it would fail.
        /// </summary>
        public static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);

        public static void Text(object form, string field, string text) => Get<Control>(form, field).Text = text;

        /// <summary>
        /// Runs the action and gives every message box it opens the answer; returns their texts.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var seen = new List<string>();
            var done = new HashSet<Form>();
            // A WinForms Timer ticks on the UI thread, so it keeps firing while a modal message
            // box inside the action pumps messages.
            var timer = new Timer { Interval = 50 };
            DateTime until = DateTime.Now.AddSeconds(30);
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // done keeps a box that is still closing from being recorded and answered
                    // again on a later tick.
                    if (f.GetType().Name != "MessageBoxForm" || !done.Add(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    // Falls back to the window caption when the box has no such text field.
                    seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = answer;
                }
                // After 30 seconds the timer stops answering, so a box opened later stays open.
                if (DateTime.Now > until) timer.Stop();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }
}
