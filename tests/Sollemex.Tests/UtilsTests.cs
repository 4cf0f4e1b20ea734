/*
 * Exercises the shared utility library, one group of helpers per xUnit fact, by asserting the
 * results it expects for chosen inputs. Tests that write files each get a fresh folder from
 * TempDir, so they don't collide. Several library settings are static and shared across tests
 * (CommandKey.CmdKeyToStringType, appLogFileMaxSize, the FileIOCB paths), so a test that changes
 * one sets it back or sets every value it reads. The XML persistence check depends on Ui to press
 * a modal message box, and the answer must be armed before the call that shows the box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;
using Range = Sollemex.Utils.Range;

namespace Sollemex.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Makes a new, empty folder under the system temp path, named with a GUID in "N" form (32
        /// hex digits, no hyphens), so runs and tests never share files.
        /// </summary>
        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sollemex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ShortcutKeysAndCommandKeys()
        {
            ShortcutKey key = new ShortcutKey();
            key.Key = Keys.D5;
            key.IsCtrlSet = true;
            key.IsShiftSet = true;
            Assert.Equal("Shift, Control+D5", key.ToString());
            Assert.Equal(Keys.Control | Keys.Shift | Keys.D5, key.KeysEquivalentGet());
            key.IsShiftSet = false;
            Assert.Equal(KeyModifier.Ctrl, key.Modifiers);
            List<ShortcutKey> keys = new List<ShortcutKey> { new ShortcutKey(), key };
            Assert.Equal(1, ShortcutKey.ShortcutKeyFindIndex("Control+D5", keys));
            Assert.Equal(-1, ShortcutKey.ShortcutKeyFindIndex("Alt+D5", keys));
            // FindKeyboardKeyIndex returns a position in the array from
            // Enum.GetValues(typeof(Keys)), so indexing that array must give back D5.
            Assert.Equal(Keys.D5, (Keys)Enum.GetValues(typeof(Keys)).GetValue(SSUtils.FindKeyboardKeyIndex(Keys.D5)));

            CommandKey.CommandNamesSet(new[] { "None", "Save", "Open" });
            List<CommandKey> commands = CommandKey.GetListOfAllCommands();
            Assert.Equal(3, commands.Count);
            commands[1].Shortcut = key;
            List<CommandKey> copy = CommandKey.CloneListOfCommands(commands);
            Assert.NotSame(commands[1].Shortcut, copy[1].Shortcut);
            Assert.Equal("Save", copy[1].CommandName);
            // Command ids follow their position in the name list given to CommandNamesSet, so
            // "Open" is id 2 and found at index 2.
            Assert.Equal(2, CommandKey.FindCmdKeyIdInList(2, copy));
            Assert.Equal(2, CommandKey.RemoveCmdFromListById(2, copy));
            Assert.Equal(-1, CommandKey.FindCmdKeyIdInList(2, copy));
            Assert.Equal("Save, \t\tControl+D5", CommandKey.GetSummary(copy).ToString().Split('\n')[1].TrimEnd('\r'));
            CommandKey.CmdKeyToStringType = CommandKey.ToStringIsCommandNamePlusShortcut;
            Assert.Equal("Save, Control+D5", commands[1].ToString());
            CommandKey.CmdKeyToStringType = CommandKey.ToStringIsName;
            // In name mode ToString shows the command's Name, which stays empty until it is set
            // below.
            Assert.Equal("", commands[1].ToString());
            commands[1].Name = "Save As";
            Assert.Equal("Save As", commands[1].ToString());
            // The setting is static, so it is set to the command-name mode before leaving, and
            // other tests that print a CommandKey don't see the name mode.
            CommandKey.CmdKeyToStringType = CommandKey.ToStringIsCommandName;
        }

        [Fact]
        public void IdsAndNamesAreUniqueInAList()
        {
            List<NameId2Pair> list = new List<NameId2Pair> { new NameId2Pair("Item", 5), new NameId2Pair("Item.1", 9) };
            // "Item" and "Item.1" are both taken, so the next free name is expected to be
            // "Item.2"; a name not in the list comes back unchanged.
            Assert.Equal("Item.2", Identify.NameGetUnique("Item", list));
            Assert.Equal("Other", Identify.NameGetUnique("Other", list));
            int id = Identify.Id2GetUnique(list);
            Assert.True(id > 0 && id != 5 && id != 9);
            Assert.Equal(1, Identify.FindInListReturnIndex(9, list));
            Assert.Equal(-1, Identify.FindInListReturnIndex(7, list));
            Assert.Equal(new[] { "Item", "Item.1" }, Identify.GetNamesArrayFromIIdentifyList(list));
            Assert.Equal(4, SSUtils.GetStandardStringIdShort().Length);
            Assert.Equal(8, SSUtils.GetStandardStringId().Length);
            Assert.True(SSUtils.GetStandardIdInt() > 0);

            ArrayList pairs = new ArrayList { new NameIntValuePair("b", 2), new NameIntValuePair("a", 1) };
            pairs.Sort();
            Assert.Equal(new[] { "a", "b" }, NameIntValuePair.GetNameArray(pairs));
            Assert.Equal(new[] { 1, 2 }, NameIntValuePair.GetIntValueArray(pairs));
            ((NameIntValuePair)pairs[0]).UseAscendingSort = false;
            ((NameIntValuePair)pairs[1]).UseAscendingSort = false;
            // With UseAscendingSort cleared on both pairs, the same sort is expected to put "b"
            // first.
            pairs.Sort();
            Assert.Equal("b, 2", pairs[0].ToString());
            ArrayList objects = new ArrayList { new NameObjectValuePair("y", 1), new NameObjectValuePair("x", "s") };
            objects.Sort();
            Assert.Equal("x, s", objects[0].ToString());
        }

        [Fact]
        public void RangesCountersAndParsing()
        {
            // Only the expected results are checked: the first Bump gives 0, a reverse bump from 0
            // wraps to 9, and setting 15, which is out of range, leaves 0.
            RangeCounter counter = new RangeCounter(0, 9, 0, 3, 8);
            Assert.Equal(0, counter.Bump());
            Assert.Equal(9, counter.BumpInReverse());
            counter.Value = 15;
            Assert.Equal(0, counter.Value);
            counter.Reset();
            Assert.Equal(0, counter.Value);

            // The bounds are given high-first, yet ToString prints them low-first, and 12 clamps
            // to the upper bound 10.
            Range range = new Range(10, 0);
            Assert.Equal("[0 to 10]", range.ToString());
            Assert.True(range.IsInRange(0));
            Assert.Equal(10, range.ClosestInRangeValue(12));

            RangeDoubleCounter dc = new RangeDoubleCounter(0, 10);
            dc.BumpIncrement = 3;
            dc.Value = 9;
            dc.BumpMethod = RangeDoubleCounter.BUMP_METHOD_CONTINUOUS;
            // Continuous mode wraps: 9 + 3 = 12, which is past the upper limit 10 by 2, so the
            // expected result is 2.
            Assert.Equal(2, dc.BumpValue());
            dc.Value = 9;
            dc.BumpMethod = RangeDoubleCounter.BUMP_METHOD_STOP_AT_LIMITS;
            // Stop-at-limits mode clamps the same 9 + 3 = 12 to 10.
            Assert.Equal(10, dc.BumpValue());
            dc.BumpMethod = RangeDoubleCounter.BUMP_METHOD_AUTOREV_LIMITS;
            // Starting from 10 in auto-reverse mode, the test expects the value to hold at 10 and
            // then step back by the increment: 10 − 3 = 7.
            Assert.Equal(10, dc.BumpValue());
            Assert.Equal(7, dc.BumpValue());
            Assert.True(new RangeDouble(1.5, 0.5).IsInRange(1.0));

            Assert.Equal(2.5, new DoubleFromString("2.5").DoubleValue);
            Assert.False(new DoubleFromString("x").HasValue);
            Assert.Equal(42, new IntegerFromString(" 42 ".Trim()).ValueInt32);
            Assert.False(new IntegerFromString("4x").HasValue);
            Assert.Equal(17, SSUtils.ConvertStringToInt("17", false));
            // Unparsable text is expected to give -1 rather than an exception, for ints and
            // doubles alike.
            Assert.Equal(-1, SSUtils.ConvertStringToInt("z", false));
            Assert.Equal(-1, SSUtils.ConvertStringToDouble("z", false));
            // The bounds may come in either order: 5 lies in 1..9, while 0 is outside it.
            Assert.True(SSUtils.IsInRange(5, 9, 1));
            Assert.False(SSUtils.IsInRange(0, 1, 9));
            Assert.Equal(9, SSUtils.ValidRangeCheck(12, 1, 9));
        }

        [Fact]
        public void SkusAndVersionsParseAndCompare()
        {
            SKU sku = new SKU("3. 2 .1.7");
            Assert.True(sku.IsValid);
            Assert.Equal("3.2.1.7", sku.ToString());
            Assert.Equal("Pro", sku.EditionName);
            Assert.False(new SKU("1.x.1.1").IsValid);
            Assert.False(new SKU("1.1.1").IsValid);
            Assert.Equal(1, sku.CompareTo(new SKU("3.2.1.6")));
            Assert.Equal(-1, sku.CompareTo(new SKU("3.2.2.0")));
            Assert.Equal(0, sku.CompareTo(new SKU("9.9.1.7")));

            VersionRelease vr = new VersionRelease("4.2");
            Assert.Equal(1, vr.CompareTo(new VersionRelease("4.1")));
            Assert.Equal(-1, vr.CompareTo(new VersionRelease("5.0")));

            // With no configuration attribute on the entry assembly the SKU is built from "911.0".
            Assert.True(SSUtils.ApplicationSKU.IsValid);
            Assert.Equal("911", SSUtils.ApplicationSKU.ProductId);
            Assert.Contains("Application Version: " + SSUtils.ApplicationSKU.Version + ".0", SSUtils.GetDiagnostics());
        }

        /// <summary>
        /// Plain public type with public fields, marked Serializable, used for both the binary and
        /// the XML round trips below.
        /// </summary>
        [Serializable]
        public class Record
        {
            public string Name = "";
            public int Value;
        }

        [Fact]
        public void FilesAndPersistence()
        {
            string dir = TempDir();
            Record rec = new Record { Name = "game", Value = 7 };
            // The "sub" folder doesn't exist yet, so the expected true means SerializeToFile makes
            // the folder itself.
            string binFile = Path.Combine(dir, "sub", "rec.dat");
            Assert.True(SSUtils.SerializeToFile(binFile, rec));
            Record back = (Record)SSUtils.DeserializeFromFile(binFile);
            Assert.Equal("game", back.Name);
            Assert.Equal(7, back.Value);
            Assert.Null(SSUtils.DeserializeFromFile(Path.Combine(dir, "none.dat")));

            string xmlFile = Path.Combine(dir, "rec.xml");
            Assert.True(SSUtils.SerializeToXMLFile(rec, typeof(Record), xmlFile));
            Assert.Equal(7, ((Record)SSUtils.DeSerializeFromXMLFile(typeof(Record), xmlFile, false)).Value);
            // The box is modal and the next call doesn't return until it is pressed, so the answer
            // is armed first. Ui's 20 ms timer runs while the box pumps messages, and finds and
            // presses OK.
            Ui.AnswerMessageBox(DialogResult.OK);
            // A Dictionary can't go through the framework's XmlSerializer, so the call is expected
            // to fail, return false and show the box answered above.
            Assert.False(SSUtils.SerializeToXMLFile(new Dictionary<string, int>(), typeof(Dictionary<string, int>), Path.Combine(dir, "map.xml")));

            string textFile = Path.Combine(dir, "text.txt");
            Assert.True(SSUtils.WriteStringToFile(textFile, "one", false));
            // The two-argument call adds to the file rather than replacing it, so both lines are
            // read back in order.
            SSUtils.WriteStringToFile(textFile, "two");
            Assert.Equal(new ArrayList { "one", "two" }, SSUtils.ReadTextFile(textFile));

            SSUtils.WriteMessageToAppLog("log line");
            // The log name is built with backslashes; turning them into forward slashes lets it
            // open on a system that separates paths with '/'.
            Assert.Contains("log line", File.ReadAllText(SSUtils.appLogFileName.Replace('\\', '/')));
            int maxSize = SSUtils.appLogFileMaxSize;
            // A limit of 1 byte makes the log, which now holds a line, too big, so it is expected
            // to be deleted. The static limit is set back before the second call, which is then
            // expected to return false.
            SSUtils.appLogFileMaxSize = 1;
            Assert.True(SSUtils.DeleteAppLogIfExceedsMaxSize());
            SSUtils.appLogFileMaxSize = maxSize;
            Assert.False(SSUtils.DeleteAppLogIfExceedsMaxSize());

            // Each character that isn't allowed in a file name, here '/' and '\0', becomes a
            // space.
            Assert.Equal("a b c.txt", SSUtils.GetValidFileNameFromString("a/b\0c.txt"));
            // The result is exactly 10 characters: "abcd" (4) + "..." (3) + "mp3" (3), which keeps
            // the extension readable.
            Assert.Equal("abcd...mp3", SSUtils.GetTruncatedFilename("abcdefghij.mp3", 10));
            Assert.Equal(1, SSUtils.FileSpecTypeGet("\\\\server\\share"));
            Assert.Equal(2, SSUtils.FileSpecTypeGet("http://host/x"));
            Assert.Equal(0, SSUtils.FileSpecTypeGet("c:"));

            // These FileIOCB settings are static. DocumentPath is empty, so the new-document name
            // is built from UserDocsPath, joined with a backslash.
            FileIOCB.UserDocsPath = dir;
            FileIOCB.DocumentPath = "";
            FileIOCB.DocumentTypeExtension = "gam";
            FileIOCB.DocumentTypeName = "Game";
            FileDialogParms parms = FileIOCB.FileDialogParmsGetNew();
            Assert.Equal(dir + "\\New Document.gam", parms.FileName);
            Assert.Equal("Game (*.gam)|*.gam", parms.Filter);
            Assert.Equal("Game (.gam)", parms.Title);
        }

        [Fact]
        public void HttpUriExistsAgainstALocalServer()
        {
            HttpListener listener = new HttpListener();
            // A random port in 18000–18999 makes a clash with another run or a leftover listener
            // unlikely.
            int port = 18000 + new Random().Next(1000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                // The server answers exactly two requests, one for each http: check below:
                // "/there" gets 200 and any other path gets 404.
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/there" ? 200 : 404;
                    ctx.Response.Close();
                }
            });
            server.Start();
            try
            {
                Assert.Equal(0, SSUtils.HttpURIExists("http://127.0.0.1:" + port + "/there", false));
                Assert.Equal(-3, SSUtils.HttpURIExists("http://127.0.0.1:" + port + "/missing", false));
                // The file: and malformed URIs are expected to give 1 and -1, so only the two
                // http: checks count toward the server's two requests.
                Assert.Equal(1, SSUtils.HttpURIExists("file:///tmp", false));
                Assert.Equal(-1, SSUtils.HttpURIExists("not a uri", false));
            }
            finally
            {
                // The wait is bounded so a request that never arrives can't hold the run; Stop
                // then closes the listener.
                server.Join(5000);
                listener.Stop();
            }
        }

        [Fact]
        public void BackgroundWorkRunsAndCallsBack()
        {
            ManualResetEvent slept = new ManualResetEvent(false);
            SSUtils.SleeperThreadCreateAndStart(10, () => slept.Set());
            Assert.True(slept.WaitOne(5000));

            int runs = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            // runs is read only after done is set, and the event's wait orders that read after the
            // worker's increment.
            SSUtils.ThreadGenericCreateAndStart(() => runs++, () => done.Set(), false);
            Assert.True(done.WaitOne(5000));
            Assert.Equal(1, runs);

            int rc = 0;
            ManualResetEvent checkedUpdates = new ManualResetEvent(false);
            // This overload hands the worker's return value, 42, to the callback.
            SSUtils.ThreadGenericCreateAndStart(() => 42, r => { rc = r; checkedUpdates.Set(); });
            Assert.True(checkedUpdates.WaitOne(5000));
            Assert.Equal(42, rc);
        }

        [Fact]
        public void OutsideProgramsRunAndAreFound()
        {
            string dir = TempDir();
            string made = Path.Combine(dir, "made.txt");
            List<ExternalProgram> programs = new List<ExternalProgram>
            {
                new ExternalProgram("Touch", "/usr/bin/touch", 3),
                new ExternalProgram("Missing", Path.Combine(dir, "nothing"), 4),
            };
            ExternalProgram touch = SSUtils.ExternalProgramFind(programs, 3);
            // Touch runs as a separate process and a return of 0 comes back at once, so the file
            // may appear later; the loop below polls for up to 5 seconds.
            Assert.Equal(0, SSUtils.ExternalProgramRun(touch, made));
            DateTime giveUp = DateTime.Now.AddSeconds(5);
            while (!File.Exists(made) && DateTime.Now < giveUp)
                Thread.Sleep(10);
            Assert.True(File.Exists(made));
            // The program's path doesn't exist, which is expected to give return code 2.
            Assert.Equal(2, SSUtils.ExternalProgramRun(programs[1]));
            Assert.Equal("Missing", SSUtils.ExternalProgramGetName(programs, 4));
            // Id 8 isn't in the list, so a lookup is expected to give an error text naming the id.
            Assert.StartsWith("External Program Not found. Invalid Target Id=8", SSUtils.ExternalProgramGetName(programs, 8));
        }

        [Fact]
        public void SoundPlaysAWaveFile()
        {
            string wav = Path.Combine(TempDir(), "beep.wav");
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                int samples = 800;
                // A minimal PCM WAV header: the RIFF size is 36 header bytes plus the data, and
                // each 16-bit sample takes 2 bytes, so 800 samples give 1600 data bytes.
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                // fmt chunk: 16-byte body, format 1 (PCM), 1 channel, 8000 samples per second,
                // 16000 bytes per second (8000 × 2), 2-byte blocks, 16 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples * 2);
                // A sine wave with amplitude 8000, well inside the 16-bit range of ±32767.
                for (int i = 0; i < samples; i++) w.Write((short)(Math.Sin(i / 4.0) * 8000));
            }
            // Through the null sound device (stubs/asound.conf) each play returns at once.
            SSUtils.SoundPlay(wav, SoundPlayMode.Repeat, 2);
            // Mono's player can crash when one asynchronous play starts or stops within moments
            // of another, so the test leaves each a little time.
            SSUtils.SoundPlay(wav, SoundPlayMode.PlayOnce, 0);
            Thread.Sleep(100);
            SSUtils.SoundPlay(wav, SoundPlayMode.Loop, 0);
            Thread.Sleep(100);
            SSUtils.SoundStop();
            Thread.Sleep(100);
        }

        [Fact]
        public void TextNumberAndColourHelpers()
        {
            string s = SSUtils.GetRandomString(10, SSUtils.STRING_TYPE_NUMERIC, false);
            Assert.Equal(10, s.Length);
            // There are only ten digits, so ten distinct characters means each digit appears once.
            Assert.Equal(10, new HashSet<char>(s).Count);
            Assert.Equal(6, SSUtils.IdGetRandom().Length);
            Assert.Equal("a,b,c", SSUtils.ArrayToCSV(new[] { "a", "b", "c" }));
            Assert.Equal(new[] { "a", "b" }, SSUtils.CSVToArray(" a,b "));
            // The hex text is padded to 8 digits, one for each nibble of a 32-bit int: 42 becomes
            // "0000002A".
            Assert.Equal("0000002A", SSUtils.GetHexStringFromInt(42));
            Assert.Equal(255, SSUtils.ConvertHexStringToInt("FF"));
            Assert.True(SSUtils.IsHexadecimal("0aF1"));
            Assert.Equal(12, SSUtils.GetRandomHexString(12).Length);
            uint flags = SSUtils.BitFlagSet(0u, 3, true);
            Assert.True(SSUtils.IsBitSet(flags, 3));
            // Clearing the same bit 3 takes the flags back to 0.
            Assert.Equal(0u, SSUtils.BitFlagSet(flags, 3, false));
            Assert.Equal(new[] { 1, 0, 0 }, SSUtils.ResizeIntArray(new[] { 1 }, 3, 0));
            Assert.Equal(new[] { "a", "b" }, SSUtils.CombineArrays(new[] { "a" }, new[] { "b" }));
            Assert.Equal(2, SSUtils.GetArrayListFromGenericList(new List<int> { 1, 2 }).Count);
            SSUtils.HorzRule_Length = 6;
            // The rule character is replaced with '-' so the check depends only on the length, 6,
            // and not on the character.
            Assert.Equal("------", SSUtils.horzRule.Replace(SSUtils.HorzRuleChar, '-'));
            Assert.Equal(3, SSUtils.horzRuleShort.Length);
            // The colour (140, 0, 0) lies closest to the named colour DarkRed (139, 0, 0), printed
            // with a space.
            Assert.Equal("Dark Red", SSUtils.ColorNearestNamed(Color.FromArgb(140, 0, 0)));

            string dir = TempDir();
            string xsl = Path.Combine(dir, "t.xsl");
            // The stylesheet counts the item elements in its input and writes the count inside
            // <out>; the input below has two.
            File.WriteAllText(xsl, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
                + "<xsl:template match='/'><out><xsl:value-of select='count(//item)'/></out></xsl:template></xsl:stylesheet>");
            string outFile = Path.Combine(dir, "out.xml");
            SSUtils.XMLTransformWithXSL(xsl, outFile, "<items><item/><item/></items>");
            Assert.Contains("<out>2</out>", File.ReadAllText(outFile));
        }
    }
}
