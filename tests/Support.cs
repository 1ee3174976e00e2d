using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObvarelCommonSupport;

namespace LorviRo.Tests
{
    /// <summary>Answers the message boxes and dialogs a form opens while a test drives it.</summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly Queue<DialogResult> answers;
        private readonly HashSet<Form> known;
        public readonly List<string> Texts = new List<string>();

        private Dialogs(IEnumerable<DialogResult> answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public static Dialogs Answer(params DialogResult[] answers)
        {
            return new Dialogs(answers);
        }

        public Func<Form, bool> Handler;

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (known.Contains(form) || !form.Visible || !form.Modal)
                    continue;
                known.Add(form);
                if (Handler != null && Handler(form))
                    continue;
                Texts.Add(Text(form));
                form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
        }

        /// <summary>A message box's text: Mono draws it itself and keeps it in a private field.</summary>
        private static string Text(Form form)
        {
            System.Reflection.FieldInfo field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    internal static class Db
    {
        public static IDBAgent Agent { get { return ClsDBAccess.CreateDBAgent(); } }

        public static int Exec(string sql)
        {
            return Agent.ExeNonQuery(sql);
        }

        public static DataTable Query(string sql)
        {
            return Agent.ExeQuery(sql);
        }

        public static string Scalar(string sql)
        {
            DataTable dt = Query(sql);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }
    }
}
