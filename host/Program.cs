using System;
using System.Linq;
using System.Windows.Forms;
using HostModules;
using ObvarelCommonSupport;

namespace LorviRo.Host
{
    /// <summary>
    /// The example host: plays the host program's part and no more. It hands one component array to
    /// every component, calls the plug-in with a function number and runs the message loop on what
    /// comes back.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: start.sh <function number> [argument]");
                return 2;
            }
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            int funIndex = int.Parse(args[0]);
            string argument = args.Length > 1 ? args[1] : null;

            ClsCommonVar.GlobalCurrentUser = "admin";
            IFunGeneralInterface[] components =
            {
                new LorviRo.ClsGeneralInterface(), new ResourceModule(), new RefreshModule(), new AlarmModule(), new PerformanceModule()
            };
            foreach (IFunGeneralInterface component in components)
                component.SetComponentArray(components);
            ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray = components;

            object returnObj;
            string err;
            components[0].FunGeneralInterface("", funIndex, argument, out returnObj, out err);
            if (!string.IsNullOrEmpty(err))
                Console.WriteLine(err);

            Form form = returnObj as Form;
            Control control = returnObj as Control;
            if (form != null)
                Application.Run(form);
            else if (control != null)
            {
                Form frame = new Form();
                frame.ClientSize = new System.Drawing.Size(900, 600);
                control.Dock = DockStyle.Fill;
                frame.Controls.Add(control);
                Application.Run(frame);
            }
            else if (Application.OpenForms.Count > 0)
            {
                // The case showed its own form: run until none is visible. Mono still counts a form
                // that closed itself while loading in OpenForms.
                ApplicationContext context = new ApplicationContext();
                Timer timer = new Timer();
                timer.Interval = 200;
                timer.Tick += (s, e) => { if (!Application.OpenForms.Cast<Form>().Any(f => f.Visible)) context.ExitThread(); };
                timer.Start();
                Application.Run(context);
            }
            else if (string.IsNullOrEmpty(err))
                Console.WriteLine("功能 " + funIndex + " 已完成");
            return 0;
        }
    }
}
