using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELDADEX.APP.ResMgr;
using Xunit;

namespace ResMgr.Tests
{
    /// <summary>
    /// Drives the editor's main window as a user does: its ribbon tools, its grid and the modal
    /// windows they open, each answered from a timer on the test's thread.
    /// </summary>
    internal sealed class Editor : IDisposable
    {
        public static readonly string Library = typeof(Editor).Assembly.Location;

        public readonly frmResEditor Form = new frmResEditor();
        public readonly List<string> Messages = new List<string>();

        public Editor()
        {
            Form.Show();
        }

        public UltraGrid Grid { get { return (UltraGrid)Form.Controls.Find("ultraGrid", true)[0]; } }

        public DataGridView View { get { return (DataGridView)Grid.Controls[0]; } }

        public ToolStripItem Tool(string key)
        {
            return Form.Controls.OfType<ToolStrip>().Single(strip => !(strip is StatusStrip)).Items[key];
        }

        /// <summary>
        /// Texts of a column in the rows the grid shows.
        /// </summary>
        public List<string> Shown(string column)
        {
            return Grid.Rows.Where(row => !row.Hidden).Select(row => row.Cells[column].Text).ToList();
        }

        /// <summary>
        /// Clicks a ribbon tool; each window it opens modally is handed in turn to the next answer.
        /// </summary>
        public void Click(string key, params Action<Form>[] answers)
        {
            Modal(() => Tool(key).PerformClick(), answers);
        }

        /// <summary>
        /// Load, with the library and culture "de" picked in the Load dialog.
        /// </summary>
        public void Load(string library, params Action<Form>[] answers)
        {
            Load(library, "de", answers);
        }

        /// <summary>
        /// Load, with the library and the culture picked in the Load dialog.
        /// </summary>
        public void Load(string library, string culture, params Action<Form>[] answers)
        {
            Action<Form> pick = dialog =>
            {
                dialog.Controls["txtFile"].Text = library;
                ((UltraComboEditor)dialog.Controls["cmbCulture"]).Value = culture;
                ((Button)dialog.Controls["btnLoad"]).PerformClick();
            };
            Click("RESOURCE_LOD", new[] { pick }.Concat(answers).ToArray());
        }

        /// <summary>
        /// Types a text into the NewValues cell of a row.
        /// </summary>
        public void Edit(int row, string text)
        {
            View.CurrentCell = View["NewValues", row];
            View.BeginEdit(true);
            View.EditingControl.Text = text;
            View.EndEdit();
        }

        /// <summary>
        /// Answers a message box with the given button and records its text.
        /// </summary>
        public Action<Form> Reply(DialogResult result)
        {
            return box =>
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                box.DialogResult = result;
            };
        }

        public void Modal(Action action, params Action<Form>[] answers)
        {
            int next = 0;
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                    if (open == null || answered.Contains(open) || next == answers.Length)
                        return;
                    answered.Add(open);
                    Action<Form> answer = answers[next++];
                    open.BeginInvoke((Action)(() => answer(open)));
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, next);
        }

        public static string Objx(string file)
        {
            return Path.Combine(DocResourceEditor.GetWorkFolder(), string.Format("ResMgr.Tests.{0}.de.objx", file));
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
