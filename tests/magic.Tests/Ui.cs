using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace magic.Tests
{
    /// <summary>
    /// Drives the windows as a user would: opens them, clicks, and answers the modal boxes.
    /// </summary>
    static class Ui
    {
        public static readonly string AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QUATEVIA", "Magic");

        /// <summary>
        /// A modal window seen while answering: its caption and, for a message box, its text.
        /// </summary>
        public class Box
        {
            public string Caption;
            public string Message;
        }

        /// <summary>
        /// A path of the given name in a new folder of its own.
        /// </summary>
        public static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public static Form1 ShowMain()
        {
            Form1 form = new Form1();
            // Its finaliser cleans up the Magic that every window shares.
            GC.SuppressFinalize(form);
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)Find(owner.GetType(), field).GetValue(owner);
        }

        public static FieldInfo Find(Type type, string field)
        {
            return type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static Magic SharedMagic()
        {
            return (Magic)Find(typeof(Form1), "wMagic").GetValue(null);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Runs the action and answers each modal window it opens: a file dialog gets the next file
        /// name, then its own button; a message box gets its default button.
        /// </summary>
        public static List<Box> Answering(Action action, params string[] fileNames)
        {
            List<Box> seen = new List<Box>();
            Queue<string> names = new Queue<string>(fileNames);
            Form answered = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form top = null;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible)
                    {
                        top = f;
                    }
                }
                if (top == null || top == answered)
                {
                    return;
                }
                answered = top;
                FieldInfo text = Find(top.GetType(), "msgbox_text");
                seen.Add(new Box { Caption = top.Text, Message = text == null ? null : (string)text.GetValue(top) });
                foreach (Control c in top.Controls)
                {
                    ComboBox fileName = c as ComboBox;
                    if (fileName != null && fileName.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        fileName.Text = names.Dequeue();
                    }
                }
                top.BeginInvoke(new Action(() => top.AcceptButton.PerformClick()));
            };
            timer.Start();
            try
            {
                action();
                Pump();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        public static T OpenForm<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is T)
                {
                    return (T)f;
                }
            }
            return null;
        }
    }
}
