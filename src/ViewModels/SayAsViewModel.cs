using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Microsoft.Win32;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Resources;
using Telerik.Windows.Controls;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    /// <summary>
    /// View model for the pronunciations screen: edits the entries, and exports the selected ones to
    /// or imports entries from a CSV file (a line an entry: text, then say-as).
    /// </summary>
    public class SayAsViewModel : BaseViewModel
    {
        private const string FileFilter = "CSV (*.csv)|*.csv";

        private SayAsDictionary _model;

        private bool? _isAllSelected = false;

        private bool _canExport;

        public SayAsDictionaryRepository Repository { get; set; } = new SayAsDictionaryRepository();

        public ObservableCollection<SayAsEntry> Entries => _model?.Entries;

        /// <summary> The header box: true when every row is selected, false when none, null when some. </summary>
        public bool? IsAllSelected
        {
            get => _isAllSelected;
            private set => SetProperty(ref _isAllSelected, value);
        }

        public bool CanExport
        {
            get => _canExport;
            private set => SetProperty(ref _canExport, value);
        }

        public ICommand ExportCommand => new DelegateCommand(o => StartExport());

        public override void Load()
        {
            IsDirty = false;
            _model = Repository.GetDefault() ?? new SayAsDictionary();
            _model.ModelChanged += (sender, args) =>
            {
                IsDirty = true;
                ValidateModel();
                // Rows may have been added or deleted.
                SelectedChanged();
            };

            OnPropertyChanged(nameof(Entries));
            ValidateModel();
            SelectedChanged();

            base.Load();
        }

        public override void Save()
        {
            ValidateModel();

            if (HasErrors) return;

            Repository.Save(_model);
            IsDirty = false;

            base.Save();
        }

        public override void Cancel()
        {
            Load();

            base.Cancel();
        }

        public override void ValidateModel()
        {
            Errors.Clear();

            if (Entries.Any(e => string.IsNullOrWhiteSpace(e.Text)))
            {
                Errors.Add(Strings.Error_SayAsTextEmpty);
            }

            foreach (var text in Entries.Where(e => !string.IsNullOrWhiteSpace(e.Text))
                         .GroupBy(e => e.Text).Where(g => g.Count() > 1).Select(g => g.Key))
            {
                Errors.Add(string.Format(Strings.Error_SayAsTextDuplicated, text));
            }
        }

        public void SelectAll(bool isSelected)
        {
            foreach (var entry in Entries) entry.IsSelected = isSelected;
        }

        /// <summary> Works out the header box's state and whether Export can run from the rows' selection. </summary>
        public void SelectedChanged()
        {
            var count = Entries.Count(e => e.IsSelected);

            IsAllSelected = count == 0 ? false : count == Entries.Count ? true : null;
            CanExport = count > 0;
        }

        public void Export(string path)
        {
            var text = new StringBuilder();
            foreach (var entry in Entries.Where(e => e.IsSelected))
            {
                text.Append(Quote(entry.Text)).Append(',').Append(Quote(entry.SayAs)).Append("\r\n");
            }

            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        /// <summary> Adds the file's entries; one whose text is already listed replaces that entry's SayAs. </summary>
        public void Import(string path)
        {
            foreach (var fields in Parse(File.ReadAllText(path)))
            {
                var sayAs = fields.Count > 1 ? fields[1] : "";
                var entry = Entries.FirstOrDefault(e => e.Text == fields[0]);

                if (entry == null) Entries.Add(new SayAsEntry { Text = fields[0], SayAs = sayAs });
                else entry.SayAs = sayAs;
            }
        }

        public void StartImport()
        {
            var dialog = new OpenFileDialog { Filter = FileFilter };
            if (dialog.ShowDialog() == true) Run(() => Import(dialog.FileName));
        }

        private void StartExport()
        {
            var dialog = new SaveFileDialog { Filter = FileFilter };
            if (dialog.ShowDialog() == true) Run(() => Export(dialog.FileName));
        }

        /// <summary> A failure is logged and shown. </summary>
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                Dialog?.ShowError(e.Message);
            }
        }

        /// <summary> A CSV field: quoted, with quotes doubled, when it holds a comma, a quote or a line break. </summary>
        private static string Quote(string field) =>
            field != null && field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0
                ? "\"" + field.Replace("\"", "\"\"") + "\""
                : field;

        /// <summary> The CSV text's lines as lists of fields; blank lines are skipped. </summary>
        private static List<List<string>> Parse(string text)
        {
            var lines = new List<List<string>>();
            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;

            for (var i = 0; i <= text.Length; i++)
            {
                var c = i < text.Length ? text[i] : '\n';

                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',' || c == '\n')
                {
                    fields.Add(field.ToString());
                    field.Clear();

                    if (c == ',') continue;
                    if (fields.Count > 1 || fields[0].Length > 0) lines.Add(fields);
                    fields = new List<string>();
                }
                else if (c != '\r') field.Append(c);
            }

            return lines;
        }
    }
}
