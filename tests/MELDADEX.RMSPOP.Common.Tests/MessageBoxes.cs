/*
 * This works because the Windows Forms timer ticks on the calling thread whenever a message loop
 * runs, and a modal message box runs one while action waits on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common.Tests
{
    /// <summary>
    /// Runs code that may show message boxes, closing each box it shows and keeping its texts.
    /// </summary>
    internal static class MessageBoxes
    {
        public static List<string> CloseWhile(Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot of OpenForms first, because closing a box changes
                    // that collection during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add(box.Text);
                        // The message text is collected from every private string field of the
                        // box, next to its caption.
                        texts.AddRange(box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box)));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
