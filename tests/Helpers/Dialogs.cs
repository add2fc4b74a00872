using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Tests.Helpers.Dialogs.DisposeOpenForms]

namespace Tests.Helpers
{
    /// <summary>
    /// Answers the modal dialogs (message boxes, the program's own dialogs) that the code under test opens,
    /// so that a handler runs through as a user clicking would, and records what the message boxes said.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 30 };
        private readonly Func<Form, DialogResult> _answer;
        public readonly List<string> Texts = new List<string>();

        // Mono's file dialogs fall back to the desktop folder and stop on an error box when it is missing.
        static Dialogs() => System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

        public Dialogs(DialogResult answer) : this(f => answer) { }

        /// <param name="answer">Called with each modal form; may fill it in before it is closed with the result returned.</param>
        public Dialogs(Func<Form, DialogResult> answer)
        {
            _answer = answer;
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                    Texts.Add(text ?? form.GetType().Name);
                    form.DialogResult = _answer(form);
                    form.Close();
                }
            };
            _timer.Start();
        }

        public void Dispose() => _timer.Dispose();

        /// <summary>Each test starts with no window left open by an earlier one (its context may be gone).</summary>
        public sealed class DisposeOpenFormsAttribute : Xunit.Sdk.BeforeAfterTestAttribute
        {
            public override void Before(MethodInfo methodUnderTest)
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            }
        }

        /// <summary>Runs a private or public method of the object, e.g. an event handler.</summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Reads a private or public field of the object, e.g. a designer control.</summary>
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }
}
