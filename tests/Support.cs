/*
 * Test helpers that stand in for a user and for the host. Dialogs answers or drives modal forms
 * that open while a scope is alive. Ui reaches private controls and handlers by reflection and
 * pumps the message loop after each action. Plugin wires the host-module components together once
 * and opens plug-in functions by index, and Db runs SQL through an agent from ClsDBAccess. Tests
 * open a function through Plugin, act on the form through Ui inside a using Dialogs scope, then
 * check tables through Db; Dispose rethrows any handler failure so it fails the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HostModules;
using ObvarelCommonSupport;

namespace LorviRo.Tests
{
    /// <summary>Answers the message boxes and drives the dialogs a form opens while a test runs it.</summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop, so it keeps
        /// firing while a modal dialog's own loop blocks the test's click.
        /// </summary>
        private readonly Timer timer = new Timer();
        private readonly Queue<DialogResult> answers;
        /// <summary>
        /// Forms open when the scope starts are never touched, and each form answered or handled is
        /// added here so it is dealt with only once.
        /// </summary>
        private readonly HashSet<Form> known;
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        public readonly List<string> Texts = new List<string>();

        private Dialogs(IEnumerable<DialogResult> answers)
        {
            this.answers = new Queue<DialogResult>(answers);
            // The snapshot is taken before the timer starts, so the form under test is never
            // answered.
            known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
            // Joining the active list last makes this scope the innermost one.
            active.Add(this);
        }

        // Only the innermost scope answers: a dialog's handler may open a scope of its own.
        private static readonly List<Dialogs> active = new List<Dialogs>();

        /// <summary>Message boxes get these answers in turn, then OK.</summary>
        public static Dialogs Answer(params DialogResult[] answers)
        {
            return new Dialogs(answers);
        }

        /// <summary>A modal form of type T is handed to the action instead of being answered.</summary>
        public Dialogs On<T>(Action<T> action) where T : Form
        {
            // A later On for the same type replaces the earlier handler; lookup uses the form's
            // exact runtime type, so a subclass of T is not matched.
            handlers[typeof(T)] = f => action((T)f);
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            // An outer scope stays idle while an inner one is registered, so each message box is
            // answered by one scope only.
            if (active.LastOrDefault() != this)
                return;
            // ToArray copies the list because answering a form closes it and changes OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Only visible modal forms not seen before are taken; modeless and hidden windows
                // are skipped.
                if (known.Contains(form) || !form.Visible || !form.Modal)
                    continue;
                known.Add(form);
                Action<Form> handler;
                if (handlers.TryGetValue(form.GetType(), out handler))
                {
                    // Mono does not tick a timer again while its handler runs, and the handler's
                    // clicks may open message boxes: a second timer answers those meanwhile.
                    Timer helper = new Timer();
                    helper.Interval = 50;
                    // The helper calls this same Tick on this scope, which still heads the active
                    // list, so it answers boxes raised by the handler's clicks; the handled form
                    // is already in known and is not re-entered.
                    helper.Tick += Tick;
                    helper.Start();
                    try
                    {
                        handler(form);
                    }
                    catch (Exception ex)
                    {
                        // Only the last failure is kept. Cancelling the dialog lets its blocked
                        // ShowDialog return, so Dispose can rethrow the failure.
                        failure = ex;
                        form.DialogResult = DialogResult.Cancel;
                    }
                    finally
                    {
                        helper.Dispose();
                    }
                    continue;
                }
                Texts.Add(Text(form));
                // Setting DialogResult closes a modal form. With Answer(DialogResult.Yes), the
                // first box gets Yes and any later one gets OK.
                form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
        }

        /// <summary>
        /// Texts are joined with "|": two boxes read "first|second", and no boxes read as an empty
        /// string.
        /// </summary>
        public string All { get { return string.Join("|", Texts); } }

        /// <summary>A message box's text: Mono draws it itself and keeps it in a private field.</summary>
        private static string Text(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // When that field is absent, the form's caption is used instead.
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        private Exception failure;

        public void Dispose()
        {
            // Leaving the active list first hands answering back to any outer scope.
            active.Remove(this);
            timer.Stop();
            timer.Dispose();
            // A handler's exception is rethrown here, wrapped, so it fails the test at the end of
            // the using block.
            if (failure != null)
                throw new Exception("a dialog's handler failed", failure);
        }
    }

    /// <summary>Reaches a form's own controls and handlers, as a user's clicks would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Non-public and static members are included so private designer fields and handlers can
        /// be reached.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name)
        {
            // Walks from the runtime type up through its base types; at each level a field is
            // tried before a property of the same name.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                    return (T)f.GetValue(owner);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null)
                    return (T)p.GetValue(owner, null);
            }
            // Nothing in the hierarchy matched; a value of another type would instead fail the
            // cast with InvalidCastException.
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                // Matches by name and argument count only, so among overloads with the same count
                // the first one returned is used.
                MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, method);
        }

        /// <summary>Clicks a toolbar or menu item of the form, as the user does.</summary>
        public static void Click(object form, string item)
        {
            object barItem = Get<object>(form, item);
            // Invokes the item's OnClick method by reflection; DoEvents then runs queued messages
            // so the form's response lands before the test checks it.
            Call(barItem, "OnClick");
            Application.DoEvents();
        }

        public static void Click(Control button)
        {
            ((Button)button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs the message loop until done() holds or the time is up; tells whether it holds.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 20 ms and pumps messages between checks; done() is tested once more
            // after time runs out, so a success at the last moment still counts.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }
    }

    /// <summary>Joins the plug-in to the host-module stand-ins the way the host does, and calls it.</summary>
    internal static class Plugin
    {
        public static readonly IFunGeneralInterface[] Components =
        {
            new ClsGeneralInterface(), new ResourceModule(), new RefreshModule(), new AlarmModule(), new PerformanceModule()
        };

        /// <summary>
        /// Runs once, before Plugin is first used.
        /// </summary>
        static Plugin()
        {
            // A message box that no test answers would hang the run: close it after a while, so
            // the test fails on its assertions instead.
            System.Threading.Thread watchdog = new System.Threading.Thread(() =>
            {
                Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
                while (true)
                {
                    System.Threading.Thread.Sleep(1000);
                    try
                    {
                        // The scan runs off the UI thread. An InvalidOperationException, such as
                        // OpenForms changing while it is copied, is ignored and the scan repeats a
                        // second later.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        {
                            if (!seen.ContainsKey(form))
                                seen[form] = DateTime.Now;
                            else if (DateTime.Now - seen[form] > TimeSpan.FromSeconds(20))
                                form.BeginInvoke(new MethodInvoker(() => form.DialogResult = DialogResult.Cancel));
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            });
            // As a background thread, the watchdog does not keep the test process alive.
            watchdog.IsBackground = true;
            watchdog.Start();
            // Every component gets the full array, and
            // ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray is set to the same array.
            foreach (IFunGeneralInterface component in Components)
                component.SetComponentArray(Components);
            ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray = Components;
        }

        public static object Open(int funIndex, object argument, out string err)
        {
            object ret;
            // Every call goes through the first component with an empty first argument; the result
            // and the error text come back as out values.
            Components[0].FunGeneralInterface("", funIndex, argument, out ret, out err);
            Application.DoEvents();
            return ret;
        }

        public static object Open(int funIndex, object argument = null)
        {
            string err;
            object ret = Open(funIndex, argument, out err);
            // Any non-empty error text fails the test.
            Xunit.Assert.Equal("", err);
            return ret;
        }

        public static T OpenForm<T>(int funIndex, object argument = null) where T : Form
        {
            object ret = Open(funIndex, argument);
            // Falls back to the newest open form of T when the function returns something else,
            // null included.
            T form = ret as T ?? Application.OpenForms.OfType<T>().Last();
            Ui.Show(form);
            return form;
        }
    }

    internal static class Db
    {
        /// <summary>
        /// Each access creates a new agent, so every statement in Exec gets its own.
        /// </summary>
        public static IDBAgent Agent { get { return ClsDBAccess.CreateDBAgent(); } }

        public static int Exec(params string[] sqls)
        {
            int n = 0;
            foreach (string sql in sqls)
                n += Agent.ExeNonQuery(sql);
            return n;
        }

        public static DataTable Query(string sql)
        {
            return Agent.ExeQuery(sql);
        }

        public static string Scalar(string sql)
        {
            DataTable dt = Query(sql);
            // Returns null when there is no row; a DBNull value prints as an empty string.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        public static int Count(string table, string where = "1=1")
        {
            // Both table and where are pasted into the SQL text, and the default where counts
            // every row.
            return Convert.ToInt32(Scalar("select count(*) from " + table + " where " + where));
        }

        /// <summary>A collection server on this machine and a few managed objects, the user's own data.</summary>
        public static void Objects()
        {
            // Clears the object tables, then adds topology nodes 01 and 0101, a PC server with
            // ne_belong 1 and a Unix server with 0, two network elements and two links. The
            // servers and network elements name 0101 in property.
            Exec("delete from conf_pc_server", "delete from conf_unix_server", "delete from conf_ne", "delete from conf_network_link",
                "delete from topo_net_node", "delete from conf_process", "delete from conf_services", "delete from conf_ne_port",
                "insert into topo_net_node(node_id,user_label) values('01','总部')",
                "insert into topo_net_node(node_id,user_label) values('0101','机房')",
                "insert into conf_pc_server(id,user_label,ip,ne_belong,is_alive,property,community) values('$SUBNET=127.0.0.0$SERVER=127.0.0.1','采集服务器','127.0.0.1',1,1,'0101','public')",
                "insert into conf_unix_server(id,user_label,ip,ne_belong,is_alive,property,community) values('$SUBNET=127.0.0.0$SERVER=127.0.0.2','UNIX服务器','127.0.0.2',0,1,'0101','public')",
                "insert into conf_ne(id,user_label,ip,property) values('$SUBNET=10.0.0.0$ROUTER=10.0.0.1','路由器一','10.0.0.1','0101')",
                "insert into conf_ne(id,user_label,ip,property) values('$SUBNET=10.0.0.0$ROUTER=10.0.0.2','路由器二','10.0.0.2','0101')",
                "insert into conf_network_link(id,user_label) values('$LINK=1','链路一')",
                "insert into conf_network_link(id,user_label) values('$LINK=2','链路二')");
        }
    }
}
