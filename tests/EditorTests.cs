using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using MELDADEX.APP.ResMgr;
using MELDADEX.APP.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResMgr.Tests
{
    public class EditorTests : IDisposable
    {
        public EditorTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(Editor.Objx("Strings"));
            File.Delete(Editor.Objx("Titles"));
        }

        [Fact]
        public void StartShowsTheResourceManagerGroupWithLoadOnlyEnabled()
        {
            using (Editor editor = new Editor())
            {
                Assert.Equal("Resource Manager", editor.Tool("RESOURCE_LOD").Owner.Items[0].Text);
                Assert.True(editor.Tool("RESOURCE_LOD").Enabled);
                Assert.False(editor.Tool("RESOURCE_FIL").Enabled);
                Assert.False(editor.Tool("Export").Enabled);
                Assert.False(editor.Tool("save").Enabled);
                Assert.Null(editor.Tool("FltAdd"));
            }
        }

        [Fact]
        public void LoadFillsTheGridWithTheFirstFile()
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);

                Assert.Equal(new[] { "Strings", "Titles" }, ((ToolStripComboBox)editor.Tool("resourceList")).Items.Cast<object>().Select(item => item.ToString()));
                Assert.Equal(new[] { "Open a file", "Save" }, editor.Shown("NewValues").OrderBy(text => text));
                Assert.True(editor.Tool("RESOURCE_FIL").Enabled);
                Assert.True(editor.Tool("Export").Enabled);
                Assert.True(editor.Tool("save").Enabled);
            }
        }

        [Fact]
        public void LoadErrorsShowAMessageAndKeepWhatWasLoaded()
        {
            string noStrings = Path.Combine(Path.GetTempPath(), "NoStrings.dll");
            // Builds and saves a library in the temp folder whose only resource,
            // NoStrings.Numbers.resources, holds the integer One = 1. A library with resources but
            // no string entries is needed to reach the could-not-load message.
            AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("NoStrings"), AssemblyBuilderAccess.Save, Path.GetTempPath());
            builder.DefineDynamicModule("NoStrings", "NoStrings.dll").DefineResource("NoStrings.Numbers.resources", "", ResourceAttributes.Public).AddResource("One", 1);
            builder.Save("NoStrings.dll");
            using (Editor editor = new Editor())
            {
                editor.Load("", editor.Reply(DialogResult.OK));
                editor.Load(typeof(Infragistics.Win.ValueList).Assembly.Location, editor.Reply(DialogResult.OK));
                editor.Load(noStrings, editor.Reply(DialogResult.OK));

                Assert.Equal("Assembly does not contains resource file.", editor.Messages[1]);
                Assert.Equal(AppResource.MSG_COULD_NOT_LOAD_RESOURCE, editor.Messages[2]);
                Assert.False(editor.Tool("save").Enabled);

                editor.Load(Editor.Library);
                editor.Edit(0, "Neu");
                editor.Load(noStrings, editor.Reply(DialogResult.OK));
                editor.Click("save", editor.Reply(DialogResult.OK));
                Assert.Equal(AppResource.MSG_SAVED_SUCCESSFULLY, editor.Messages[4]);
            }
            File.Delete(noStrings);
        }

        [Fact]
        public void PickingAnotherFileShowsItsEntries()
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);

                ((ToolStripComboBox)editor.Tool("resourceList")).SelectedIndex = 1;

                Assert.Equal(new[] { "Close" }, editor.Shown("ValueData"));
            }
        }

        [Fact]
        public void OnlyNewValuesIsEditableAndEnterMovesDownIt()
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);
                Assert.False(editor.View.Columns["KeyName"].Visible);

                editor.Grid.ActiveCell = editor.Grid.Rows[0].Cells["ValueData"];
                Assert.NotEqual("ValueData", editor.View.CurrentCell?.OwningColumn.Name);

                editor.Edit(0, "Neu");
                Assert.Equal("Neu", editor.Grid.Rows[0].Cells["NewValues"].Text);
                Assert.Equal(System.Drawing.Color.LightGreen, editor.View["NewValues", 0].Style.BackColor);

                Message enter = Message.Create(editor.View.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                editor.View.PreProcessMessage(ref enter);
                Assert.Equal(1, editor.View.CurrentCell.RowIndex);
                Assert.Equal("NewValues", editor.Grid.ActiveCell.Column.Key);
            }
        }
        [Fact]
        public void FilterShowsModifiedOrUnmodifiedRows()
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);
                editor.Edit(0, "Neu");
                string edited = editor.Grid.Rows[0].Cells["ValueData"].Text;
                string other = editor.Grid.Rows[1].Cells["ValueData"].Text;

                editor.Click("RESOURCE_FIL", Filter(filterType.Modified));
                Assert.Equal(new[] { edited }, editor.Shown("ValueData"));
                editor.Click("RESOURCE_FIL", Filter(filterType.UnModified));
                Assert.Equal(new[] { other }, editor.Shown("ValueData"));
                editor.Click("RESOURCE_FIL", Filter(filterType.All));
                Assert.Equal(2, editor.Shown("ValueData").Count);
            }
        }

        private static Action<Form> Filter(filterType type)
        {
            return dialog =>
            {
                ((UltraComboEditor)dialog.Controls["cmbFilter"]).Value = type;
                ((Button)dialog.Controls["btnLoad"]).PerformClick();
            };
        }

        [Fact]
        public void SavedEditsAreRestoredOnLoadInTheirOwnFileOnly()
        {
            using (Editor editor = new Editor())
            {
                SaveTitle(editor, Editor.Library);
                Assert.Equal(AppResource.MSG_SAVED_SUCCESSFULLY, editor.Messages.Single());
            }
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);

                Assert.Equal("Speichern", editor.Grid.Rows.Single(row => row.Cells["KeyName"].Text == "Title").Cells["NewValues"].Text);
                ((ToolStripComboBox)editor.Tool("resourceList")).SelectedIndex = 1;
                Assert.Equal(new[] { "Close" }, editor.Shown("NewValues"));
            }
        }

        /// <summary>
        /// Loads the library, types "Speichern" for the key Title of its first file and saves.
        /// </summary>
        private static void SaveTitle(Editor editor, string library)
        {
            editor.Load(library);
            editor.Edit(editor.Shown("KeyName").IndexOf("Title"), "Speichern");
            editor.Click("save", editor.Reply(DialogResult.OK));
        }

        [Fact]
        public void SaveWritesNothingWithoutChanges()
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);
                editor.Click("save");
                string original = editor.Grid.Rows[0].Cells["ValueData"].Text;
                editor.Edit(0, "Neu");
                editor.Edit(0, original);
                editor.Click("save", editor.Reply(DialogResult.OK));

                Assert.False(File.Exists(Editor.Objx("Strings")));
            }
        }

        [Fact]
        public void ExportBuildsTheSatelliteLibraryAndClearsSavedEdits()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string library = Path.Combine(folder, Path.GetFileName(Editor.Library));
            File.Copy(Editor.Library, library);
            using (Editor editor = new Editor())
            {
                // Al.exe refuses the invariant culture: the export shows its error and ends.
                editor.Load(library, "");
                editor.Click("Export", editor.Reply(DialogResult.OK));
                Assert.StartsWith("Al.exe", editor.Messages[0], StringComparison.Ordinal);

                SaveTitle(editor, library);

                editor.Click("Export", editor.Reply(DialogResult.OK));

                Assert.StartsWith(AppResource.MSG_RESOURCE_FILE_GENERATED, editor.Messages[2], StringComparison.Ordinal);
                Assert.False(File.Exists(Editor.Objx("Strings")));
            }
            Assembly satellite = Assembly.LoadFile(Path.Combine(folder, "de", "ResMgr.Tests.resources.dll"));
            using (ResourceReader reader = new ResourceReader(satellite.GetManifestResourceStream("ResMgr.Tests.Strings.de.resources")))
                Assert.Equal("Speichern", reader.Cast<System.Collections.DictionaryEntry>().Single(entry => (string)entry.Key == "Title").Value);
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Cancel)]
        public void ClosingWithEditsAsksToSave(DialogResult answer)
        {
            using (Editor editor = new Editor())
            {
                editor.Load(Editor.Library);
                editor.Edit(0, "Neu");

                editor.Modal(editor.Form.Close, editor.Reply(answer));

                Assert.Equal(AppResource.MSG_CONFIRM_SAVE_CHANGES, editor.Messages.Single());
                Assert.Equal(answer == DialogResult.Cancel, editor.Form.Visible);
                Assert.Equal(answer == DialogResult.Yes, File.Exists(Editor.Objx("Strings")));
            }
        }
    }
}
