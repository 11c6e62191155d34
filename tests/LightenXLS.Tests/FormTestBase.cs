/*
 * Base class for tests that run the real form. Each test gets its own temporary folder, named by
 * XDG_CONFIG_HOME and holding LightenXLS/LightenXLS.ini, which WriteIni fills under a [default]
 * header. Helpers open the form, find controls by name at any depth and click buttons. Dispose
 * clears the variable and deletes the folder. Tests in the assembly run one at a time because the
 * environment variable and the current directory are process-wide.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LightenXLS.Tests
{
    /// <summary>Runs the real form with the per-user folder in a temporary one (Mono takes ApplicationData from XDG_CONFIG_HOME).</summary>
    public abstract class FormTestBase : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "lightenxls-" + Guid.NewGuid().ToString("N"));

        protected string IniPath { get { return Path.Combine(Dir, "LightenXLS", "LightenXLS.ini"); } }

        protected FormTestBase()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "LightenXLS"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
        }

        protected void WriteIni(params string[] keys)
        {
            File.WriteAllLines(IniPath, new[] { "[default]" }.Concat(keys));
        }

        protected static f_main Open()
        {
            f_main form = new f_main();
            form.Show();
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; an unknown name throws on indexing the empty result.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks the button, closing each modal message box that the click opens.</summary>
        protected static void Click(Form form, string name)
        {
            // PerformClick runs the handler synchronously. A message box inside it runs its own
            // message loop, which still dispatches the timer's ticks, so the box is closed and the
            // click returns.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { f.Close(); }
                };
                timer.Start();
                Find<Button>(form, name).PerformClick();
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(Dir, true);
        }
    }
}
