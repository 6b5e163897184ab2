using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PhraseEditor
{
    public partial class EditorForm
    {
        /// <summary>
        /// The trimmed text with only the characters that have a reading; "" for null or when none
        /// is left.
        /// </summary>
        public static string ValidatedString(string text)
        {
            if (text == null)
                return "";

            return new string(text.Trim().Where(c => PhraseDBService.ReadingsForCharacter(new string(c, 1)).Count > 0).ToArray());
        }

        /// <summary>
        /// Reads "phrase reading" lines, as Export writes them, and adds each phrase with its
        /// readings as a ykeykey:// link does; other lines are skipped.
        /// </summary>
        private void ImportMenuItemOnClick(object sender, EventArgs e)
        {
            if (u_importDialog.ShowDialog(this) != DialogResult.OK)
                return;

            this.RunFileTask(delegate
            {
                foreach (string line in File.ReadAllLines(u_importDialog.FileName, Encoding.UTF8))
                {
                    string[] fields = line.Split(' ');
                    if (fields.Length == 2)
                        UrlPhraseHandler.AddPhraseAndReading(fields[0], fields[1]);
                }
                PhraseDBService.Save();
                this.InitData();
            },
            new string[] { "The phrases were imported.", "詞彙已匯入。", "词汇已导入。" },
            new string[] { "The file could not be read.", "無法讀取檔案。", "无法读取文件。" });
        }

        /// <summary>
        /// Writes each phrase and its reading on a line, as Copy does.
        /// </summary>
        private void ExportMenuItemOnClick(object sender, EventArgs e)
        {
            if (u_exportDialog.ShowDialog(this) != DialogResult.OK)
                return;

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < PhraseDBService.NumberOfRow(); ++i)
            {
                KeyValuePair<string, string> row = PhraseDBService.DataAtRow(i);
                text.Append(row.Key + " " + row.Value + "\r\n");
            }

            this.RunFileTask(delegate { File.WriteAllText(u_exportDialog.FileName, text.ToString(), Encoding.UTF8); },
                new string[] { "The phrases were exported.", "詞彙已匯出。", "词汇已导出。" },
                new string[] { "The file could not be written.", "無法寫入檔案。", "无法写入文件。" });
        }

        /// <summary>
        /// Runs a task on a file and tells the user, in English, zh-TW or zh-CN, whether it worked.
        /// </summary>
        private void RunFileTask(Action task, string[] doneTexts, string[] failedTexts)
        {
            string[] texts = doneTexts;
            try
            {
                task();
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                texts = failedTexts;
            }

            string localeName = CultureInfo.CurrentUICulture.Name;
            string text = texts[0];
            if (localeName.Equals("zh-TW"))
                text = texts[1];
            else if (localeName.Equals("zh-CN"))
                text = texts[2];

            MessageBox.Show(this, text, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
