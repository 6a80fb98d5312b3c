/*
 * Loads a Shift_JIS text file of key=value lines (.exo) and shows the frame rate built from its
 * rate and scale entries. It then saves a copy with a new rate and with its start and end frame
 * numbers rescaled and shifted. A file reaches OpenExoFile from the command line, a drop or the
 * open dialog. ExoFile splits it into lines, and each line becomes an Item. The opened file stays
 * in orgexo and fills the text boxes. On save, a fresh copy gets SetFPS and TimeExpand from those
 * boxes and is written with CRLF line ends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace AviUtl_ExoExpander
{
    public partial class AEE_Main : Form
    {
        /// <summary>
        /// Holds the window caption and version text; GetInfo joins them as title, a space and
        /// version, then the editor on a second line for the version dialog.
        /// </summary>
        private static class Info
        {
            public const string Title = "Exo Expander";
            public const string Version = "0.01";
            public const string Editor = "exo-dev";

            public static string GetInfo()
            {
                return new StringBuilder()
                    .Append(Title)
                    .Append(" ").Append(Version)
                    .Append("\n").Append(Editor)
                    .ToString();
            }
        }

        /// <summary>
        /// Path used by overwrite-save and to prefill the save dialog; either dialog sets it on OK,
        /// and each successful open or save sets it again.
        /// </summary>
        private string LastFile;

        /// <summary>
        /// Keeps one file as two arrays indexed alike: Data holds the raw lines and ItemList the
        /// parsed entry for each line, with Length as the line count.
        /// </summary>
        private class ExoFile
        {
            // ファイル読み書きに使う
            private static System.Text.Encoding FileEncoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            private string[] Data;
            public Item[] ItemList;
            public int Length { get; private set; }

            /// <summary>
            /// Returns false before Data, ItemList or Length are assigned if the read throws; the
            /// constructor ignores this result, so callers test ItemList instead.
            /// </summary>
            private bool ReadFile(string file)
            {
                string text;
                try
                {
                    text = File.ReadAllText(file, FileEncoding);
                }
                catch (Exception)
                {
                    return false;
                }
                // Each entry keeps the '\r' of a CRLF line until Item strips it from the name or value.
                Data = text.Split('\n');
                // A text ending in a newline gives a trailing empty entry, e.g. "a\r\nb\r\n" gives
                // three, and that empty entry puts the final CRLF back on write.
                this.Length = Data.Length;

                ItemList = new Item[Length];
                DataToItems();

                return true;
            }

            /// <summary>
            /// Rebuilds every line from its Item, so changes made through Value reach the file, in
            /// the order the lines were read; returns false if the write throws.
            /// </summary>
            public bool WriteFile(string file)
            {
                ItemsToData();
                int i;
                for (i = 0; i < ItemList.Length; i++)
                {
                    Data[i] = ItemList[i].ToString();
                }

                // Lines are rejoined with CRLF because names and values were stored without '\r'.
                string text = String.Join("\r\n", Data);
                try
                {
                    File.WriteAllText(file, text, FileEncoding);
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }

            private void DataToItems()
            {
                int i;
                for (i = 0; i < Data.Length; i++)
                {
                    ItemList[i] = new Item(Data[i]);
                }
            }

            private void ItemsToData()
            {
                int i;
                for (i = 0; i < Data.Length; i++)
                {
                    Data[i] = ItemList[i].ToString();
                }
            }

            // get-method
            public double GetFPS()
            {
                // A key missing from the file keeps its default of 30 or 1, so a file with neither
                // reads as 30 fps; rate 30000 with scale 1001 gives about 29.97. GetInt throws on
                // a non-integer value.
                int rate = 30;
                int scale = 1;
                bool rateflag = false, scaleflag = false;
                foreach (Item item in ItemList)
                {
                    switch (item.Name)
                    {
                        case "rate":
                            rate = item.GetInt();
                            rateflag = true;
                            break;
                        case "scale":
                            scale = item.GetInt();
                            scaleflag = true;
                            break;
                    }
                    if (rateflag && scaleflag)
                    {
                        break;
                    }
                }
                return (double)rate / scale;
            }

            // set-method
            public void SetFPS(double FPS)
            {
                // Builds rate from the whole part and up to four decimal digits of FPS, multiplying
                // scale by ten per digit, then divides once after the loop. For example, 59.5
                // gives rate 595 and scale 100, then 10. A whole 30 gives 30/1. The digits are
                // taken from a decimal, which holds 29.97 exactly where a double does not.
                int rate = 0;
                int scale = 1;
                int i;
                int add;
                decimal rest = (decimal)FPS;

                // rateとscaleを算出
                for (i = 0; i < 5; i++)
                {
                    // Five passes take the whole part and at most four decimals, and later digits
                    // are dropped: 23.976023 gives rate 239760 with scale 100000, then 10000.
                    if (rest == 0)
                    {
                        break;
                    }
                    add = (int)Math.Floor(rest);
                    rest = (rest - add) * 10;
                    rate = rate * 10 + add;
                    scale *= 10;
                }
                scale /= 10;

                // データを書き換える
                bool rateflag = false, scaleflag = false;
                // Entries are rewritten until one rate and one scale have been seen; a key absent
                // from the file is not added.
                foreach (Item item in ItemList)
                {
                    switch (item.Name)
                    {
                        case "rate":
                            item.Value = rate.ToString();
                            rateflag = true;
                            break;
                        case "scale":
                            item.Value = scale.ToString();
                            scaleflag = true;
                            break;
                    }
                    if (rateflag && scaleflag)
                    {
                        break;
                    }
                }
            }

            /// <summary>
            /// Frames are numbered from 1, so start is scaled as an offset from frame 1 and end as
            /// a count. With expand 2, clips 1–10 and 11–20 become 1–20 and 21–40, with no gap or
            /// overlap. The cast truncates toward zero, then the offset moves both start and end.
            /// </summary>
            public void TimeExpand(double expand, int add)
            {
                foreach (Item item in ItemList)
                {
                    switch(item.Name)
                    {
                        case "start":
                            // With expand 1.5, clips 1–10 and 11–20 become 1–15 and 16–30; add 5
                            // then moves them to 6–20 and 21–35.
                            int start = (int)((item.GetInt() - 1) * expand) + 1 + add;
                            item.Value = start.ToString();
                            break;
                        case "end":
                            int end = (int)(item.GetInt() * expand) + add;
                            item.Value = end.ToString();
                            break;
                    }
                }
            }

            // initializer
            public ExoFile(string file)
            {
                ReadFile(file);
            }
            // copy-initializer
            public ExoFile(ExoFile exo)
            {
                // Copies every line and Item so that SetFPS or TimeExpand on the copy leaves the
                // source unchanged; the source must have been read successfully.
                int len = exo.Length;
                this.Length = len;
                Data = new string[len];
                ItemList = new Item[len];
                for (int i = 0; i < len; i++)
                {
                    this.Data[i] = String.Copy(exo.Data[i]);
                    this.ItemList[i] = Item.Copy(exo.ItemList[i]);
                }
            }
        }
        /// <summary>
        /// One line split at its first '=' into Name and Value, both without the trailing '\r';
        /// "rate=30\r" gives rate and 30, and "[0]\r" gives [0] with a null Value.
        /// </summary>
        private class Item
        {
            // Property
            public string Name { get; private set; }
            public string Value { get; set; }

            private string GetItemName(string Line)
            {
                int index = Line.IndexOf('=');
                if (index < 0)
                {
                    // A line without '=' keeps no '\r' either, as WriteFile adds the CRLF back.
                    index = Line.TrimEnd('\r').Length;
                }
                return Line.Substring(0, index);
            }
            private string GetItemValue(string Line)
            {
                // Value runs from after the first '=' to the first '\r', or to the end when there
                // is none; "x=" yields an empty string, not null, so it is written back as "x=".
                int len = Line.Length;
                int start = Line.IndexOf('=');
                int end = Line.IndexOf('\r');
                if (start < 0)
                {
                    return null;
                }
                start++;
                len = len - start;
                if (end >= 0)
                {
                    len = len - (Line.Length - end);
                }
                return Line.Substring(start, len);
            }

            /// <summary>
            /// Returns false instead of throwing when Value is null or is not an integer, using the
            /// same parse as GetInt.
            /// </summary>
            public bool isInt()
            {
                try
                {
                    int.Parse(Value);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            public int GetInt()
            {
                return int.Parse(Value);
            }

            // Override
            public override string ToString()
            {
                // A null Value, from a line with no '=', writes back the bare name, so such lines
                // round-trip without gaining an '='.
                if (Value != null)
                {
                    return Name + "=" + Value;
                }
                return Name;
            }

            // initializer
            public Item(string Data)
            {
                Name = GetItemName(Data);
                Value = GetItemValue(Data);
            }
            // copy-initializer
            public Item(Item item)
            {
                Name = String.Copy(item.Name);
                // Leaving Value null when the source has none keeps the copy's ToString output the
                // same as the source's.
                if (item.Value != null)
                {
                    Value = String.Copy(item.Value);
                }
            }
            public static Item Copy(Item item)
            {
                return new Item(item);
            }
        }
        /// <summary>
        /// The file as opened; it is null until the first successful open, and the save items stay
        /// disabled until then, so SaveExoFile, reached only through them, copies a loaded file.
        /// </summary>
        ExoFile orgexo;

        // Constructer
        public AEE_Main()
        {
            // InitializeComponent must run first, because Init and a command-line open set
            // properties on the controls it creates.
            InitializeComponent();
            Init();
            CommandlineArg();
        }

        private void Init()
        {
            this.Text = Info.Title;
            Menu_Main_File_Save.Enabled = false;
            Menu_Main_File_SaveAs.Enabled = false;
        }

        private void CommandlineArg()
        {
            // Element 0 is the program path, so args[1] is the first user argument; any further
            // arguments are ignored.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                OpenExoFile(args[1]);
            }
        }

        // Menu-Item EventHandler
        private void Menu_Main_File_Open_Click(object sender, EventArgs e)
        {
            OpenExoFile();
        }
        private void Menu_Main_File_SaveAs_Click(object sender, EventArgs e)
        {
            SaveExoFile();
        }
        private void Menu_Main_File_Save_Click(object sender, EventArgs e)
        {
            SaveExoFile(LastFile);
        }
        private void Menu_Main_File_Exit_Click(object sender, EventArgs e)
        {
            // Ends the whole process at once with exit code 0.
            System.Environment.Exit(0);
        }
        private void Menu_Main_Help_Version_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Info.GetInfo(), Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // EventHandler
        private void Form_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only file drops; for other dragged data the effect is None, so a drop is not
            // accepted.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Form_DragDrop(object sender, DragEventArgs e)
        {
            string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only the first dropped file is opened.
            OpenExoFile(FileList[0]);
        }

        // 変更後FPSから時間倍率を算出
        private void Form_Main_Text_Item_After_FPS_TextChanged(object sender, EventArgs e)
        {
            // Keeps the expand box following the FPS box as after/prev, e.g. 30 to 60 gives 2,
            // until a key is typed in the expand or add box; text that does not parse leaves the
            // expand box unchanged.
            if (is_TimeExpand_Changeing) return;
            double prev, after;
            if (!double.TryParse(Form_Main_Text_Item_Prev_FPS.Text, out prev)) return;
            if (!double.TryParse(Form_Main_Text_Item_After_FPS.Text, out after)) return;
            double expand = after / prev;
            Form_Main_Text_Item_After_TimeExpand.Text = expand.ToString();
        }

        /// <summary>
        /// Set by the KeyPress handler shared by the expand and add boxes, and cleared on each
        /// open, so typed values are not replaced by later FPS edits.
        /// </summary>
        private bool is_TimeExpand_Changeing = false;
        private void Form_Main_Text_Item_After_TimeExpand_KeyPress(object sender, KeyPressEventArgs e)
        {
            is_TimeExpand_Changeing = true;
        }

        // not EventHandler
        // Menu-Item
        private void OpenExoFile()
        {
            OpenExoFile(OpenExoFileDialog());
        }

        private bool OpenExoFile(string file)
        {
            // Null comes from a cancelled dialog, and nothing changes.
            if (file == null)
            {
                return false;
            }
            ExoFile exo = new ExoFile(file);
            // A file that cannot be read leaves ItemList null; the file already open stays.
            if (exo.ItemList == null)
            {
                MessageBox.Show("ファイルを開けませんでした。\n" + file, Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            orgexo = exo;
            ExoFileOnOpened();
            LastFile = file;
            return true;
        }

        private void SaveExoFile()
        {
            SaveExoFile(SaveExoFileDialog());
        }

        private bool SaveExoFile(string file)
        {
            if (file == null)
            {
                return false;
            }
            // Each save starts from a fresh copy of the opened file, so saving twice with expand 2
            // doubles the timing once, not twice.
            ExoFile savedexo = new ExoFile(orgexo);
            ExoFileOnSave(savedexo);
            if (!savedexo.WriteFile(file))
            {
                MessageBox.Show("ファイルを保存できませんでした。\n" + file, Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            LastFile = file;
            return true;
        }

        // Exo Expander
        private string OpenExoFileDialog()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Exedit Object File|*.exo";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.CheckPathExists = true;

            // On OK the chosen path is also stored in LastFile; a cancel returns null, which
            // OpenExoFile treats as doing nothing.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LastFile = dialog.FileName;
                return dialog.FileName;
            }

            return null;
        }

        private string SaveExoFileDialog()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string tmp = null;
            // Only the name part of the last path prefills the box; RestoreDirectory puts the
            // current directory back afterwards, and OverwritePrompt asks before a file is
            // replaced.
            if (LastFile != null)
            {
                tmp = GetFileName(LastFile);
            }
            dialog.FileName = tmp;
            dialog.Filter = "Exedit Object File|*.exo";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.CheckPathExists = true;
            dialog.OverwritePrompt = true;

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LastFile = dialog.FileName;
                return dialog.FileName;
            }

            return null;
        }

        private void ExoFileOnOpened()
        {
            // The prev box is filled before the after box because setting the after box raises
            // TextChanged, which reads the prev box; the flag is cleared first so that handler
            // runs, and the expand box is then set to 1 anyway.
            Menu_Main_File_Save.Enabled = true;
            Menu_Main_File_SaveAs.Enabled = true;
            is_TimeExpand_Changeing = false;
            double prevfps = orgexo.GetFPS();
            Form_Main_Text_Item_Prev_FPS.Text = prevfps.ToString();
            Form_Main_Text_Item_After_FPS.Text = prevfps.ToString();
            Form_Main_Text_Item_After_TimeExpand.Text = "1";
            Form_Main_Text_Item_After_TimeAdd.Text = "0";
            Form_Main_Text_Item_After_FPS.Enabled = true;
            Form_Main_Text_Item_After_TimeExpand.Enabled = true;
            Form_Main_Text_Item_After_TimeAdd.Enabled = true;
        }

        private void ExoFileOnSave(ExoFile exo)
        {
            // The boxes are read with the current culture, and the new rate is applied before the
            // frames are rescaled; the add box takes whole frames only, so "1.5" falls back to 0.
            double prevfps = ToDouble(Form_Main_Text_Item_Prev_FPS.Text, 0);
            // Unparsable text falls back to the second argument, so an unreadable new FPS keeps
            // the old rate and an unreadable expand keeps the timing.
            double afterfps = ToDouble(Form_Main_Text_Item_After_FPS.Text, prevfps);
            double expand = ToDouble(Form_Main_Text_Item_After_TimeExpand.Text, 1);
            int add = ToInt(Form_Main_Text_Item_After_TimeAdd.Text, 0);
            exo.SetFPS(afterfps);
            exo.TimeExpand(expand, add);
        }

        // Private method
        private static string GetFileName(string path)
        {
            // Cuts after the last '\' or '/'; with neither, the index is -1 and the whole string
            // is returned, e.g. C:\a\b.exo gives b.exo.
            int lastBackslash = path.LastIndexOf('\\');
            int lastSlash = path.LastIndexOf('/');
            int index = Math.Max(lastBackslash, lastSlash);
            return path.Substring(index + 1);
        }

        // 文字列をdoubleに直す
        private double ToDouble(string str, double missed = 0)
        {
            // Parses with the current culture and returns missed on any failure, including null or
            // empty text.
            try
            {
                return double.Parse(str);
            }
            catch (Exception)
            {
                return missed;
            }
        }
        // 文字列をintに直す
        private int ToInt(string str, int missed = 0)
        {
            try
            {
                return int.Parse(str);
            }
            catch (Exception)
            {
                return missed;
            }
        }
    }
}
