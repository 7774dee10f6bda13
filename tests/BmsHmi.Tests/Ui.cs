using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BmsHmi.Tests
{
    /// <summary>
    /// Answers Mono's message boxes from a timer on the test thread and records their texts.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> texts = new List<string>();
        readonly Timer timer = new Timer { Interval = 100 };

        public MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null && f.Visible)
                    {
                        texts.Add((string)text.GetValue(f));
                        f.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Reaches a form's own handlers and controls, which are private, as the screen does.
    /// </summary>
    static class Ui
    {
        public static void call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static T field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
