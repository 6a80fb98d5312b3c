/*
 * Drives the AEE_Main form through reflection and checks how it opens, rescales and saves exo
 * files. Each test builds the form without its own constructor, calls the form's private methods,
 * and reads its private text boxes and menu items. Every test writes a small Shift_JIS exo file
 * into a temp folder of its own, changes the boxes, saves a copy and compares the saved text. A
 * WinForms timer closes any message box that a failing call shows, and Dispose deletes the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AviUtl_ExoExpander.Tests
{
    // Builds AEE_Main as the program does, but without the constructor's command-line step:
    // under the test host args[1] is not a file.
    public class AEE_MainTests : IDisposable
    {
        /// <summary>
        /// Test files are written with this encoding, and SaveCopy decodes the saved file with it,
        /// so text comparisons see the same characters the form handled.
        /// </summary>
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own random folder and no
        /// test sees another's in.exo or out.exo.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly AEE_Main form;

        public AEE_MainTests()
        {
            Directory.CreateDirectory(dir);
            // GetUninitializedObject runs no AEE_Main constructor and no field initializers, so
            // the base Form constructor is invoked by hand on the same object next.
            form = (AEE_Main)FormatterServices.GetUninitializedObject(typeof(AEE_Main));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            Call("InitializeComponent");
            Call("Init");
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private object Call(string name, params object[] args)
        {
            // The overload is picked from the runtime types of the arguments, so no argument may
            // be null; a name or signature with no match makes GetMethod return null and Invoke
            // throw.
            return typeof(AEE_Main).GetMethod(name, Private, null,
                Array.ConvertAll(args, a => a.GetType()), null).Invoke(form, args);
        }

        private T Field<T>(string name)
        {
            return (T)typeof(AEE_Main).GetField(name, Private).GetValue(form);
        }

        private TextBox PrevFps { get { return Field<TextBox>("Form_Main_Text_Item_Prev_FPS"); } }
        private TextBox AfterFps { get { return Field<TextBox>("Form_Main_Text_Item_After_FPS"); } }
        private TextBox Expand { get { return Field<TextBox>("Form_Main_Text_Item_After_TimeExpand"); } }
        private TextBox Offset { get { return Field<TextBox>("Form_Main_Text_Item_After_TimeAdd"); } }

        /// <summary>
        /// Each clip is "start-end", so "1-10" gives start=1 and end=10 in section [0], followed by
        /// its [0.0] text object; every line ends in CRLF.
        /// </summary>
        private static string ExoText(string rate, string scale, params string[] clips)
        {
            var text = new StringBuilder("[exedit]\r\nwidth=1280\r\nrate=" + rate + "\r\nscale=" + scale + "\r\n");
            for (int i = 0; i < clips.Length; i++)
            {
                string[] ends = clips[i].Split('-');
                text.Append("[" + i + "]\r\nstart=" + ends[0] + "\r\nend=" + ends[1] + "\r\nlayer=1\r\n")
                    .Append("[" + i + ".0]\r\n_name=テキスト\r\ntext=字幕" + i + "\r\n");
            }
            return text.ToString();
        }

        private string WriteExo(string rate, string scale, params string[] clips)
        {
            string path = Path.Combine(dir, "in.exo");
            File.WriteAllBytes(path, ShiftJis.GetBytes(ExoText(rate, scale, clips)));
            return path;
        }

        // Makes the call, closes the message box that it shows and returns the call's result.
        private object CallClosingMessageBox(string name, string arg)
        {
            bool shown = false;
            // This Timer runs on the UI thread; its ticks still fire while the blocking call waits
            // inside the modal message box's message loop.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Any open form other than the tested one is taken to be the message box.
                    if (open != form)
                    {
                        shown = true;
                        timer.Stop();
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            object result = Call(name, arg);
            timer.Dispose();
            // This fails the test if the call returned without showing a box.
            Assert.True(shown);
            return result;
        }

        private string SaveCopy()
        {
            string path = Path.Combine(dir, "out.exo");
            Assert.True((bool)Call("SaveExoFile", path));
            return ShiftJis.GetString(File.ReadAllBytes(path));
        }

        [Fact]
        public void OpeningEnablesSaveAndFillsTheBoxes()
        {
            Assert.False(Field<ToolStripMenuItem>("Menu_Main_File_Save").Enabled);
            Assert.False(Field<ToolStripMenuItem>("Menu_Main_File_SaveAs").Enabled);
            Assert.False(AfterFps.Enabled);

            // Rate 60 over scale 2 gives 30 fps, which fills both fps boxes.
            Assert.True((bool)Call("OpenExoFile", WriteExo("60", "2", "1-10")));

            Assert.Equal("30", PrevFps.Text);
            Assert.True(PrevFps.ReadOnly);
            Assert.Equal("30", AfterFps.Text);
            Assert.Equal("1", Expand.Text);
            Assert.Equal("0", Offset.Text);
            Assert.True(AfterFps.Enabled);
            Assert.True(Expand.Enabled);
            Assert.True(Offset.Enabled);
            Assert.True(Field<ToolStripMenuItem>("Menu_Main_File_Save").Enabled);
            Assert.True(Field<ToolStripMenuItem>("Menu_Main_File_SaveAs").Enabled);

            // The failed open leaves the earlier file loaded, and saving it writes rate=30,
            // scale=1.
            Assert.False((bool)CallClosingMessageBox("OpenExoFile", Path.Combine(dir, "missing.exo")));
            Assert.Equal("30", PrevFps.Text);
            Assert.Equal(ExoText("30", "1", "1-10"), SaveCopy());
        }

        [Fact]
        public void TypingNewFpsSetsExpandUntilExpandIsTyped()
        {
            Call("OpenExoFile", WriteExo("30", "1", "1-10"));

            AfterFps.Text = "60";
            // 60 new fps over 30 old fps gives an expand factor of 2.
            Assert.Equal("2", Expand.Text);

            // The key press marks the expand factor as typed, so a later fps change no longer
            // overwrites it.
            Call("Form_Main_Text_Item_After_TimeExpand_KeyPress", Expand, new KeyPressEventArgs('3'));
            Expand.Text = "3";
            AfterFps.Text = "90";
            Assert.Equal("3", Expand.Text);
        }

        [Fact]
        public void SavingWritesNewRateAndScaledFramesAndKeepsOtherLines()
        {
            Call("OpenExoFile", WriteExo("30", "1", "1-10", "11-20"));
            AfterFps.Text = "60";

            string saved = SaveCopy();

            // With factor 2, starts map as (start-1)*2+1 and ends as end*2: 1-10 becomes 1-20, and
            // 11-20 becomes 21-40.
            Assert.Equal(ExoText("60", "1", "1-20", "21-40"), saved);

            // The target folder does not exist, so the save shows a box and returns false.
            Assert.False((bool)CallClosingMessageBox("SaveExoFile", Path.Combine(dir, "missing", "out.exo")));
        }

        [Fact]
        public void SavingTwiceDoesNotCompound()
        {
            Call("OpenExoFile", WriteExo("30", "1", "1-10", "11-20"));
            AfterFps.Text = "60";
            string first = SaveCopy();

            // The menu save writes to out.exo, the last saved path; equal output shows the factor
            // is applied to the frames as opened, not to frames already scaled.
            Call("Menu_Main_File_Save_Click", form, EventArgs.Empty);

            Assert.Equal(first, ShiftJis.GetString(File.ReadAllBytes(Path.Combine(dir, "out.exo"))));
        }

        [Fact]
        public void OffsetMovesBothEndsAndAnEmptiedExpandKeepsTheFrames()
        {
            Call("OpenExoFile", WriteExo("30", "1", "1-10", "11-20"));
            Expand.Text = "2";
            Offset.Text = "5";
            // With factor 2 and offset 5, 1-10 becomes 6-25 ((0*2+1)+5, 20+5), and 11-20 becomes
            // 26-45.
            Assert.Equal(ExoText("30", "1", "6-25", "26-45"), SaveCopy());

            Call("OpenExoFile", WriteExo("30", "1", "1-10", "11-20"));
            // An empty expand box leaves the frames as if the factor were 1.
            Expand.Text = "";
            Assert.Equal(ExoText("30", "1", "1-10", "11-20"), SaveCopy());
        }

        [Fact]
        public void SavingUnchangedGivesTheFileBackByteForByte()
        {
            string path = WriteExo("30", "1", "1-10", "11-20");
            Call("OpenExoFile", path);

            string path2 = Path.Combine(dir, "out.exo");
            Call("SaveExoFile", path2);

            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(path2));
        }

        [Fact]
        public void SavingWritesRateAndScaleForTheNewFps()
        {
            // These are triples of new fps, expected rate and expected scale; for example, 59.5
            // gives 595 over 10, and a whole 30 gives 30 over 1.
            var expected = new[] { "29.97", "2997", "100", "23.976", "23976", "1000", "59.94", "5994", "100",
                "59.5", "595", "10", "30", "30", "1" };
            for (int i = 0; i < expected.Length; i += 3)
            {
                Call("OpenExoFile", WriteExo("60", "1", "1-10"));
                AfterFps.Text = expected[i];
                Assert.Contains("\r\nrate=" + expected[i + 1] + "\r\nscale=" + expected[i + 2] + "\r\n", SaveCopy());
            }

            Call("OpenExoFile", WriteExo("30000", "1001", "1-10"));
            // 30000/1001 is about 29.97003, which is written to four decimals as 299700 over
            // 10000.
            Assert.Contains("\r\nrate=299700\r\nscale=10000\r\n", SaveCopy());
        }

        [Fact]
        public void DroppedFileIsOpened()
        {
            string path = WriteExo("24", "1", "1-10");
            // Only the first dropped path exists; the second names no file.
            var data = new DataObject(DataFormats.FileDrop, new[] { path, "other.exo" });

            Call("Form_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // 24 fps shows that the existing file was opened from the drop.
            Assert.Equal("24", PrevFps.Text);
        }
    }
}
