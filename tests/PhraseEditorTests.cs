/*
 * Drives the phrase editor end to end against a phrase file in a fresh temporary folder. xUnit
 * builds a new instance for each test, so each one gets two phrases, PHRASE_EDITOR_FILE pointing
 * at that file, and a Dispose that deletes the folder. Tests reach menu items, toolbar buttons and
 * the grid through private field names by reflection, click them, and type into the grid's editing
 * control. They then compare three views that must agree: the grid, PhraseDBService's rows, and
 * the file on disk. Modal dialogs, which would otherwise block a click until closed, are answered
 * by a timer queue that runs inside the dialog's own message loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PhraseEditor;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public class PhraseEditorTests : IDisposable
{
    /// <summary>
    /// A new GUID folder per instance gives a path unlike the previous test's. The store reloads
    /// its rows only when the configured path changes, so each test starts from the two phrases
    /// written below.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    readonly string phraseFile;

    public PhraseEditorTests()
    {
        Directory.CreateDirectory(folder);
        phraseFile = Path.Combine(folder, "phrases.txt");
        // Lines use the store's own format, phrase, tab, reading, so they load as two rows.
        File.WriteAllText(phraseFile, "銀行\tyin2,hang2\n中文\tzhong1,wen2\n");
        Environment.SetEnvironmentVariable("PHRASE_EDITOR_FILE", phraseFile);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Answers the dialogs that open, in turn, from a timer, as a user would.
    /// </summary>
    sealed class Answers : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks through the UI thread's message queue, so it keeps firing
        /// while ShowDialog runs its modal loop on that thread.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<Form> Answered = new List<Form>();

        public Answers(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                // Takes the last open modal form. A dialog already answered is skipped so it is
                // not answered again while it is still closing, and each queued answer is used
                // once, in order.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                if (dialog != null && !Answered.Contains(dialog) && queue.Count > 0)
                {
                    Answered.Add(dialog);
                    queue.Dequeue()(dialog);
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Flattens the control tree depth first, each parent before its children, so controls inside
    /// panels are found too.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
    }

    static Action<Form> Press(string text)
    {
        // First throws when no button has exactly this text, so a missing button fails the test
        // instead of passing quietly.
        return form => All(form).OfType<Button>().First(button => button.Text == text).PerformClick();
    }

    static Action<Form> ChooseFile(string path, string button)
    {
        return form =>
        {
            // The file dialog's name box is found by the preset name it shows, then replaced by
            // the test's path before the button is pressed.
            All(form).OfType<ComboBox>().First(box => box.Text == "database.txt").Text = path;
            Press(button)(form);
        };
    }

    static T Get<T>(EditorForm editor, string name)
    {
        // A misspelled field name makes GetField return null and the call throw.
        return (T)typeof(EditorForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
    }

    static void Click(EditorForm editor, string item)
    {
        Get<ToolStripItem>(editor, item).PerformClick();
        // DoEvents lets messages posted by the click run before the test looks at the result.
        Application.DoEvents();
    }

    static EditorForm OpenEditor()
    {
        EditorForm editor = new EditorForm();
        editor.Show();
        Application.DoEvents();
        return editor;
    }

    static List<string> Phrases()
    {
        // Rows are formatted as phrase, space, reading, the same shape Grid produces, so the two
        // lists compare directly.
        return Enumerable.Range(0, PhraseDBService.NumberOfRow())
            .Select(row => PhraseDBService.DataAtRow(row).Key + " " + PhraseDBService.DataAtRow(row).Value).ToList();
    }

    static List<string> Grid(EditorForm editor)
    {
        return Get<DataGridView>(editor, "u_dataGridView").Rows.Cast<DataGridViewRow>()
            .Select(row => row.Cells[0].Value + " " + row.Cells[1].Value).ToList();
    }

    static string Status(EditorForm editor)
    {
        return Get<ToolStripStatusLabel>(editor, "u_toolStripStatusLabel").Text;
    }

    // Types the text into the cell being edited and ends the edit, as Enter does.
    static void Type(EditorForm editor, string text)
    {
        DataGridView grid = Get<DataGridView>(editor, "u_dataGridView");
        // Needs an edit in progress, because EditingControl is null otherwise; each caller first
        // clicks an add or edit command.
        grid.EditingControl.Text = text;
        grid.EndEdit();
        Application.DoEvents();
    }

    static void Select(EditorForm editor, params int[] rows)
    {
        DataGridView grid = Get<DataGridView>(editor, "u_dataGridView");
        // Setting CurrentCell changes the selection, so it comes first, and ClearSelection then
        // leaves exactly the listed rows selected.
        grid.CurrentCell = grid.Rows[rows[0]].Cells[0];
        grid.ClearSelection();
        foreach (int row in rows)
            grid.Rows[row].Selected = true;
        Application.DoEvents();
    }

    [Fact]
    public void StartListsThePhrasesWithTheirReadingsAndCountsThem()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            using (EditorForm editor = OpenEditor())
            {
                Assert.Equal(new[] { "銀行 yin2,hang2", "中文 zhong1,wen2" }, Grid(editor));
                Assert.Equal("2 user phrase(s).", Status(editor));
            }
            // CurrentUICulture is per thread and the status text follows it. It is restored in
            // finally so later tests on this thread still see English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
            using (EditorForm editor = OpenEditor())
                Assert.Equal("2 筆使用者自定詞", Status(editor));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            using (EditorForm editor = OpenEditor())
                Assert.Equal("2 笔使用者自定词", Status(editor));
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void AddStoresAValidPhraseWithItsDefaultReading()
    {
        using (EditorForm editor = OpenEditor())
        {
            Click(editor, "u_addNewPhraseToolStripMenuItem");
            Type(editor, "電話");

            // A phrase of several characters gets each character's most frequent reading joined by
            // commas: the two characters here give dian4 and hua4.
            Assert.Equal("電話 dian4,hua4", Grid(editor).Last());
            Assert.Equal(Grid(editor), Phrases());
            Assert.Equal("3 user phrase(s).", Status(editor));
        }
    }

    [Fact]
    public void AddOfAnInvalidPhraseSaysSoOnceAndDropsItsRow()
    {
        using (EditorForm editor = OpenEditor())
        using (Answers answers = new Answers(Press("OK"), Press("OK")))
        {
            Click(editor, "u_addToolStripButton");
            Type(editor, "abc");

            Assert.Single(answers.Answered);
            Assert.Equal(new[] { "銀行 yin2,hang2", "中文 zhong1,wen2" }, Grid(editor));
            Assert.Equal(Grid(editor), Phrases());
        }
    }

    [Fact]
    public void AnAddLeftEmptyLeavesNoUnstoredRowBehind()
    {
        using (EditorForm editor = OpenEditor())
        using (Answers answers = new Answers(Press("OK")))
        {
            DataGridView grid = Get<DataGridView>(editor, "u_dataGridView");
            // Esc: the next Add reuses the row
            Click(editor, "u_addToolStripButton");
            grid.CancelEdit();
            Click(editor, "u_addToolStripButton");
            Type(editor, "電話");
            Assert.Equal(Grid(editor), Phrases());

            // a click elsewhere: the row goes, unsaid
            Click(editor, "u_addToolStripButton");
            grid.EndEdit();
            Application.DoEvents();
            Assert.Equal(Grid(editor), Phrases());
            Assert.Empty(answers.Answered);
        }
    }

    [Fact]
    public void EditPhraseStoresItAgainWithTheDefaultReading()
    {
        using (EditorForm editor = OpenEditor())
        {
            Select(editor, 1);
            Click(editor, "u_editPhraseToolStripMenuItem");
            Type(editor, "中國");

            // Replacing the phrase also replaces the old reading with the new phrase's default
            // reading.
            Assert.Equal(new[] { "銀行 yin2,hang2", "中國 zhong1,guo2" }, Phrases());
            Assert.Equal(Phrases(), Grid(editor));

            // a cleared phrase cell, which the grid commits as DBNull: said once, and the row keeps its phrase
            using (Answers answers = new Answers(Press("OK"), Press("OK")))
            {
                Get<DataGridView>(editor, "u_dataGridView").Rows[1].Cells[0].Value = DBNull.Value;
                Assert.Single(answers.Answered);
            }
            Assert.Equal(Phrases(), Grid(editor));
        }
    }

    [Fact]
    public void EditReadingOffersEachCharactersReadingsAndStoresTheChosenOnes()
    {
        List<string> offered = null;
        Action<Form> chooseXing2 = form =>
        {
            // The second combo box in control order belongs to the second character. It starts at
            // the stored reading, hang2, and lists readings with a percentage in the dictionary
            // first.
            ComboBox second = All(form).OfType<ComboBox>().ElementAt(1);
            offered = second.Items.Cast<string>().ToList();
            Assert.Equal("hang2", second.Text);
            second.SelectedItem = "xing2";
            Press("OK")(form);
        };
        using (EditorForm editor = OpenEditor())
        using (new Answers(chooseXing2, Press("Cancel")))
        {
            Select(editor, 0);
            Click(editor, "u_editReadingtoolStripButton");
            Assert.Equal(new[] { "xing2", "hang2", "xing4" }, offered);
            Assert.Equal("銀行 yin2,xing2", Phrases()[0]);

            // The second dialog is cancelled, so the stored reading stays as the first dialog left
            // it.
            Click(editor, "u_editReadingToolStripMenuItem");
            Assert.Equal("銀行 yin2,xing2", Phrases()[0]);
            Assert.Equal(Phrases(), Grid(editor));
        }
    }

    [Fact]
    public void RemoveTakesTheSelectedRowsFromTheListAndTheStore()
    {
        // Four rows in all: selecting rows 0 and 2 removes the first and third phrases, leaving
        // two.
        File.AppendAllText(phraseFile, "電話\tdian4,hua4\n天氣\ttian1,qi4\n");
        using (EditorForm editor = OpenEditor())
        {
            Select(editor, 0, 2);
            Click(editor, "u_removeToolStripButton");
            Assert.Equal(new[] { "中文 zhong1,wen2", "天氣 tian1,qi4" }, Phrases());
            Assert.Equal(Phrases(), Grid(editor));

            Select(editor, 1);
            // With the grid, not a cell editor, active, Delete removes the selected row rather
            // than text.
            editor.ActiveControl = Get<DataGridView>(editor, "u_dataGridView");
            Click(editor, "u_deleteToolStripMenuItem");
            Assert.Equal(new[] { "中文 zhong1,wen2" }, Phrases());
            Assert.Equal(Phrases(), Grid(editor));
            Assert.Equal("1 user phrase(s).", Status(editor));
        }
    }

    [Fact]
    public void ImportAddsEachValidLineAndReloadsTheList()
    {
        string importFile = Path.Combine(folder, "import.txt");
        // Only the first line is added. The second has two fields but a phrase with no readings,
        // the third gives one reading for two characters, and the fourth has a single field that
        // the split-length check drops.
        File.WriteAllText(importFile, "電話 dian4,hua4\r\nabc x\r\n天氣 tian1\r\n天氣\r\n");
        using (EditorForm editor = OpenEditor())
        using (Answers answers = new Answers(ChooseFile(importFile, "Open"), Press("OK")))
        {
            Click(editor, "u_importToolStripMenuItem");

            // Two dialogs: the file chooser, then the message RunFileTask shows.
            Assert.Equal(2, answers.Answered.Count);
            Assert.Equal(new[] { "銀行 yin2,hang2", "中文 zhong1,wen2", "電話 dian4,hua4" }, Grid(editor));
            Assert.Equal(Grid(editor), Phrases());
            // The imported row is saved in the store's tab-separated format, not the
            // space-separated import format.
            Assert.Equal("電話\tdian4,hua4", File.ReadAllLines(phraseFile)[2]);
        }
    }

    [Fact]
    public void ExportWritesAPhraseAndItsReadingOnEachLine()
    {
        string exportFile = Path.Combine(folder, "export.txt");
        using (EditorForm editor = OpenEditor())
        using (Answers answers = new Answers(ChooseFile(exportFile, "Save"), Press("OK")))
        {
            Click(editor, "u_exportToolStripMenuItem");
            Assert.Equal(2, answers.Answered.Count);
            // Each line ends with CRLF, the last one included.
            Assert.Equal("銀行 yin2,hang2\r\n中文 zhong1,wen2\r\n", File.ReadAllText(exportFile));
        }
    }

    [Fact]
    public void CutCopyPasteAndDeleteWorkOnTheCellBeingEditedAndCopyOnRows()
    {
        using (EditorForm editor = OpenEditor())
        {
            Select(editor, 0, 1);
            Click(editor, "u_copyToolStripMenuItem");
            // Copying rows does not fix their order here, so the test compares the total length
            // and looks for one known line.
            Assert.Equal("中文 zhong1,wen2\r\n銀行 yin2,hang2\r\n".Length, Clipboard.GetText().Length);
            Assert.Contains("銀行 yin2,hang2\r\n", Clipboard.GetText());

            Select(editor, 0);
            Click(editor, "u_editPhraseToolStripButton");
            TextBox cell = (TextBox)Get<DataGridView>(editor, "u_dataGridView").EditingControl;
            editor.ActiveControl = cell;
            cell.SelectAll();
            // While a cell is being edited, copy, cut, paste and delete act on the editor's
            // selected text, not on rows.
            Click(editor, "u_copyToolStripMenuItem");
            Assert.Equal("銀行", Clipboard.GetText());
            Click(editor, "u_cutToolStripMenuItem");
            Assert.Equal("", cell.Text);
            Click(editor, "u_pasteToolStripMenuItem");
            Assert.Equal("銀行", cell.Text);
            cell.SelectAll();
            Click(editor, "u_deleteToolStripMenuItem");
            Assert.Equal("", cell.Text);
        }
    }

    [Fact]
    public void AboutShowsTheAboutDialog()
    {
        using (EditorForm editor = OpenEditor())
        using (Answers answers = new Answers(Press("OK")))
        {
            Click(editor, "u_aboutToolStripMenuItem");
            Assert.IsType<AboutForm>(Assert.Single(answers.Answered));
        }
    }

    [Fact]
    public void ExitSavesThePhrases()
    {
        using (EditorForm editor = OpenEditor())
        {
            // The change goes straight into the store without saving, so only the exit command can
            // have written it to the file.
            PhraseDBService.SetNewReadingForPhraseAtRow("yin2,xing2", 0);
            Click(editor, "u_exitToolStripMenuItem");
            Assert.Equal("銀行\tyin2,xing2", File.ReadAllLines(phraseFile)[0]);
        }
    }

    [Fact]
    public void ALinkAddsItsPhraseAndSaysSo()
    {
        using (Answers answers = new Answers(Press("OK")))
        {
            // The entry point is called as the shell would call it for a link. Main takes the link
            // branch and returns without opening the editor, and the one dialog answered is its
            // message.
            typeof(EditorForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "ykeykey://%E9%8A%80%E8%A1%8C" } });
            Assert.Single(answers.Answered);
        }
        Assert.Equal("銀行\tyin2,xing2", File.ReadAllLines(phraseFile)[2]);
    }

    [Fact]
    public void ALinkWithReadingsAddsThemAndOtherLinksChangeNothing()
    {
        UrlPhraseHandler.HandleUrl("ykeykey://天氣_tian1,qi4");
        Assert.Equal("天氣\ttian1,qi4", File.ReadAllLines(phraseFile)[2]);

        string before = File.ReadAllText(phraseFile);
        // The test expects each of these to leave both file and store unchanged: one reading for
        // two characters, a phrase with no readings, a third field, and a scheme other than
        // ykeykey.
        foreach (string link in new[] { "ykeykey://天氣_tian1", "ykeykey://abc", "ykeykey://天_tian1_x", "http://天氣" })
            UrlPhraseHandler.HandleUrl(link);
        Assert.Equal(before, File.ReadAllText(phraseFile));
        Assert.Equal(3, PhraseDBService.NumberOfRow());
    }

    [Fact]
    public void ValidatedStringKeepsOnlyCharactersWithAReading()
    {
        Assert.Equal("", EditorForm.ValidatedString(null));
        // Trimming removes the outer spaces, and the Latin letter is dropped for having no
        // reading.
        Assert.Equal("銀行", EditorForm.ValidatedString(" 銀a行 "));
        Assert.Equal("", EditorForm.ValidatedString("abc"));
    }
}
