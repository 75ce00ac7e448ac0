using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tortavel.Tests
{
    /// <summary>Runs code that may raise message boxes, closing each and keeping its text; reads PDFs back.</summary>
    static class Ui
    {
        public static List<string> Run(Action action)
        {
            var mensajes = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // Mono draws the message itself, so its text is read from the form's string fields.
                    mensajes.Add(string.Join(" | ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).Where(v => !string.IsNullOrEmpty(v))));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); }
            return mensajes;
        }

        /// <summary>Calls a form's private event handler, as a click on its control (or the given event) does.</summary>
        public static void Click(object form, string handler, object sender = null, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(form, new[] { sender, e ?? EventArgs.Empty });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        /// <summary>The last open form of type T (the dialog a button has just opened).</summary>
        public static T Abierto<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

        /// <summary>Answers the length dialog of the duct drawing.</summary>
        public static void Longitud(string metros)
        {
            var d = Abierto<Longitud_dg>();
            d.tbLongitud.Text = metros;
            d.btnAceptar.PerformClick();
        }

        /// <summary>Ends the current branch of the duct drawing with a terminal of that airflow and no model.</summary>
        public static void Difusor(CalculoConductos calculo, string caudal)
        {
            Click(calculo, "btnFinal_Click");
            var d = Abierto<DIFUS_Q>();
            d.tbCaudal.Text = caudal;
            d.btnAceptar.PerformClick();
        }

        public static string PdfText(string path)
        {
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
    }
}
