/*
 * Covers the say-as dictionary screen: CSV export of the selected entries and import into another
 * list, the select-all header state, text validation, and save, cancel and reload. Loaded builds a
 * view model, loads it from the current store and appends entries from its arguments.
 */
using System.IO;
using System.Linq;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class SayAsViewModelTests
    {
        private static SayAsViewModel Loaded(params string[] textsAndSayAs)
        {
            var viewModel = new SayAsViewModel();
            viewModel.Load();
            // The arguments are read in pairs, a text and then its say-as, so their count must be
            // even.
            for (var i = 0; i < textsAndSayAs.Length; i += 2)
                viewModel.Entries.Add(new SayAsEntry { Text = textsAndSayAs[i], SayAs = textsAndSayAs[i + 1] });
            return viewModel;
        }

        [Fact]
        public void ExportThenImport_BringsTheSelectedEntriesBack_ReplacingTheSayAsOfAKnownText()
        {
            using (var store = new TestStore())
            using (var source = Loaded("a, \"b\"", "ay\r\nbee", "x", "ex", "skipped", "s"))
            using (var target = Loaded("x", "old", "y", "why"))
            {
                var file = Path.Combine(Directory.CreateDirectory(store.Folder).FullName, "sayas.csv");
                source.SelectAll(true);
                // Deselects the third entry, so only the first two are exported.
                source.Entries[2].IsSelected = false;
                source.Export(file);

                target.Import(file);

                // The target already has x, so its say-as becomes ex in place; the new text is
                // appended after y.
                Assert.Equal(new[] { "x=ex", "y=why", "a, \"b\"=ay\r\nbee" },
                    target.Entries.Select(e => e.Text + "=" + e.SayAs));
            }
        }

        [Fact]
        public void SelectedChanged_GivesTheHeaderStateAndWhetherExportCanRun()
        {
            using (new TestStore())
            using (var viewModel = Loaded("a", "1", "b", "2"))
            {
                viewModel.SelectAll(true);
                viewModel.Entries[0].IsSelected = false;
                viewModel.SelectedChanged();
                // With only some entries selected, the header state is neither true nor false, and
                // export can still run.
                Assert.Null(viewModel.IsAllSelected);
                Assert.True(viewModel.CanExport);

                viewModel.SelectAll(false);
                viewModel.SelectedChanged();
                Assert.False(viewModel.IsAllSelected);
                Assert.False(viewModel.CanExport);
            }
        }

        [Fact]
        public void TextsMustBeGivenAndUnique_SavedEntriesComeBack_CancelReloads()
        {
            using (new TestStore())
            {
                using (var viewModel = Loaded())
                {
                    Assert.Empty(viewModel.Entries);
                    Assert.False(viewModel.IsDirty);

                    viewModel.Entries.Add(new SayAsEntry { Text = "", SayAs = "x" });
                    viewModel.Entries.Add(new SayAsEntry { Text = "SQL", SayAs = "sequel" });
                    viewModel.Entries.Add(new SayAsEntry { Text = "SQL", SayAs = "S Q L" });
                    // The empty text and the repeated SQL give two errors, and the blocked Save
                    // leaves the model dirty.
                    Assert.Equal(2, viewModel.Errors.Count);
                    viewModel.Save();
                    Assert.True(viewModel.IsDirty);

                    viewModel.Entries.RemoveAt(2);
                    // Removing the second SQL and filling in the empty text clear both errors, so
                    // this save goes through.
                    viewModel.Entries[0].Text = "km";
                    viewModel.Save();
                    Assert.False(viewModel.IsDirty);

                    viewModel.Entries.Add(new SayAsEntry { Text = "kg", SayAs = "kilogram" });
                    viewModel.Cancel();
                    Assert.Equal(2, viewModel.Entries.Count);
                    Assert.False(viewModel.IsDirty);
                }

                using (var viewModel = Loaded())
                {
                    Assert.Equal(new[] { "km=x", "SQL=sequel" }, viewModel.Entries.Select(e => e.Text + "=" + e.SayAs));
                }
            }
        }
    }
}
