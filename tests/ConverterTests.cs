/*
 * Tests that drive MainFrm through reflection, reading its private control fields, calling its
 * private drag-drop handlers and clicking its buttons. SetUp gives each test a new random folder
 * under the system temp path and a new shown form, and TearDown removes both. Tests build image
 * files in that folder, set the input and output text boxes, click Convert, and then check the
 * files written and the state of the form. Error boxes and Exit are exercised with a WinForms
 * Timer, whose Tick runs only while some message loop is pumping.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using NUnit.Framework;

namespace ImageFmtConverter.Tests
{
    /// <summary>
    /// Each job of the program, run on a MainFrm created and shown as Program.Main does, on
    /// folders and images made in a temporary folder.
    /// </summary>
    [TestFixture]
    public class ConverterTests
    {
        /// <summary>
        /// Lets the status-text check format the expected string from the program's own resource
        /// entry rather than from a copied literal.
        /// </summary>
        private static readonly ResourceManager m_strings = new ResourceManager(
            "ImageFmtConverter.Properties.Resources", typeof(MainFrm).Assembly);
        private string m_tmpDir;
        private MainFrm m_frm;

        [SetUp]
        public void SetUp()
        {
            // A random folder name keeps each test's files apart, so leftover files from an
            // earlier test cannot change the default output folder name.
            m_tmpDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_tmpDir);
            m_frm = new MainFrm();
            // The form is shown because PerformClick raises Click only when the button can be
            // selected, which needs it to be visible and enabled.
            m_frm.Show();
        }

        [TearDown]
        public void TearDown()
        {
            // A test that already closed the form leaves it disposed, and a second Dispose does
            // nothing.
            m_frm.Dispose();
            // Recursive delete also removes the Rst and other output folders that conversions
            // created.
            Directory.Delete(m_tmpDir, true);
        }

        /// <summary>
        /// Reads a private instance field by name; a misspelled name makes GetField return null and
        /// throws NullReferenceException, and a wrong T throws InvalidCastException.
        /// </summary>
        private T cntl<T>(string name)
        {
            return (T)typeof(MainFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(m_frm);
        }

        private string makeDir(string name)
        {
            // CreateDirectory returns the existing folder if the name is already taken.
            return Directory.CreateDirectory(Path.Combine(m_tmpDir, name)).FullName;
        }

        /// <summary>
        /// Writes a blank bitmap of the given size, so the size checks can tell the outputs apart.
        /// </summary>
        private static void makeImage(string path, int width, int height, ImageFormat fmt)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            {
                bmp.Save(path, fmt);
            }
        }

        private void drop(string handler, string path)
        {
            // Carries a one-path FileDrop array with zero key state and position; the handler
            // receives a null sender, so it must read only the event args.
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { path }),
                0, 0, 0, DragDropEffects.All, DragDropEffects.All);
            typeof(MainFrm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(m_frm, new object[] { null, e });
        }

        /// <summary>
        /// Clicks Convert and closes the error box if one is shown; returns whether one was.
        /// </summary>
        private bool convertClosingErrorBox()
        {
            bool shown = false;
            // PerformClick blocks while an error box runs its modal loop; that loop pumps this
            // Tick, which closes the box so the click can return. With no box, nothing pumps, Tick
            // never fires and shown stays false.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // A copy is enumerated because Close removes the form from Application.OpenForms
                // during the loop.
                foreach (Form frm in new ArrayList(Application.OpenForms))
                {
                    if (frm != m_frm)
                    {
                        shown = true;
                        frm.Close();
                    }
                }
            };
            timer.Start();
            cntl<Button>("btnConvert").PerformClick();
            // Disposing stops the timer so it cannot fire during later tests.
            timer.Dispose();
            return shown;
        }

        [Test]
        public void Start_ShowsCaptionsImagesAndIcon()
        {
            foreach (string name in new string[] { "labInPath", "labOutPath", "btnConvert", "btnStop", "btnExit", "groupBox1" })
            {
                Assert.IsNotEmpty(cntl<Control>(name).Text, name);
            }
            Assert.IsNotEmpty(m_frm.Text);
            Assert.IsNotNull(cntl<Button>("btnGetInPath").BackgroundImage);
            Assert.IsNotNull(cntl<Button>("btnGetOutPath").BackgroundImage);
            // Form.Icon falls back to one shared default icon, so a different instance proves the
            // form set its own.
            Assert.AreNotSame(new Form().Icon, m_frm.Icon);
            Assert.IsTrue(cntl<Button>("btnConvert").Enabled);
            Assert.IsFalse(cntl<Button>("btnStop").Enabled);
        }

        [Test]
        public void InputFolder_TypedOrDroppedFolderGetsFreshDefault_DroppedFileIgnored()
        {
            // An existing Rst folder makes the typed input folder default to Rst(1), the next free
            // name.
            makeDir("Rst");
            cntl<TextBox>("txtInPath").Text = m_tmpDir;
            Assert.AreEqual(Path.Combine(m_tmpDir, "Rst(1)"), cntl<TextBox>("txtOutPath").Text);

            string inDir = makeDir("in");
            drop("txtInPath_DragDrop", inDir);
            Assert.AreEqual(inDir, cntl<TextBox>("txtInPath").Text);
            // The new input folder has no Rst yet, so the plain name is chosen.
            Assert.AreEqual(Path.Combine(inDir, "Rst"), cntl<TextBox>("txtOutPath").Text);

            string file = Path.Combine(m_tmpDir, "a.png");
            makeImage(file, 4, 4, ImageFormat.Png);
            drop("txtInPath_DragDrop", file);
            // A dropped file leaves the input folder and its default unchanged.
            Assert.AreEqual(inDir, cntl<TextBox>("txtInPath").Text);
        }

        [Test]
        public void OutputFolder_DroppedOrTyped_IsWhereConvertWrites()
        {
            string inDir = makeDir("in");
            makeImage(Path.Combine(inDir, "a.png"), 4, 4, ImageFormat.Png);
            cntl<TextBox>("txtInPath").Text = inDir;

            string dropped = makeDir("dropped");
            drop("txtOutPath_DragDrop", dropped);
            cntl<Button>("btnConvert").PerformClick();
            Assert.IsTrue(File.Exists(Path.Combine(dropped, "a.bmp")));

            string typed = makeDir("typed");
            cntl<TextBox>("txtOutPath").Text = typed;
            cntl<Button>("btnConvert").PerformClick();
            Assert.IsTrue(File.Exists(Path.Combine(typed, "a.bmp")));
            // Choosing another output folder means the default Rst folder is never created.
            Assert.IsFalse(Directory.Exists(Path.Combine(inDir, "Rst")));

            // The input folder itself: its .bmp can't be copied onto itself and is skipped.
            makeImage(Path.Combine(inDir, "b.bmp"), 4, 4, ImageFormat.Bmp);
            cntl<TextBox>("txtOutPath").Text = inDir;
            cntl<Button>("btnConvert").PerformClick();
            Assert.IsTrue(File.Exists(Path.Combine(inDir, "a.bmp")));
            // Convert re-enabled shows the run finished after skipping b.bmp.
            Assert.IsTrue(cntl<Button>("btnConvert").Enabled);
        }

        [Test]
        public void Convert_WritesEachImageAsBmpInDefaultFolder()
        {
            string inDir = makeDir("in");
            makeImage(Path.Combine(inDir, "a.png"), 10, 20, ImageFormat.Png);
            makeImage(Path.Combine(inDir, "b.jpg"), 30, 40, ImageFormat.Jpeg);
            makeImage(Path.Combine(inDir, "c.bmp"), 5, 6, ImageFormat.Bmp);
            // The text file checks that non-image files are neither converted nor changed.
            File.WriteAllText(Path.Combine(inDir, "d.txt"), "text");
            cntl<TextBox>("txtInPath").Text = inDir;

            cntl<Button>("btnConvert").PerformClick();

            string outDir = Path.Combine(inDir, "Rst");
            string[] written = Directory.GetFiles(outDir);
            // GetFiles gives no fixed order; sorting by name puts a, b, c at indexes 0, 1, 2.
            Array.Sort(written);
            Assert.AreEqual(new string[] { "a.bmp", "b.bmp", "c.bmp" }, Array.ConvertAll(written, Path.GetFileName));
            using (Bitmap a = new Bitmap(written[0]), b = new Bitmap(written[1]))
            {
                Assert.AreEqual(new Size(10, 20), a.Size);
                Assert.AreEqual(ImageFormat.Bmp, a.RawFormat);
                Assert.AreEqual(new Size(30, 40), b.Size);
                Assert.AreEqual(ImageFormat.Bmp, b.RawFormat);
            }
            // Byte equality shows an existing BMP is copied, not re-encoded.
            Assert.AreEqual(File.ReadAllBytes(Path.Combine(inDir, "c.bmp")), File.ReadAllBytes(written[2]));
            Assert.AreEqual("text", File.ReadAllText(Path.Combine(inDir, "d.txt")));
            ProgressBar progBar = cntl<ProgressBar>("progBar");
            Assert.AreEqual(progBar.Maximum, progBar.Value);
            // The count 3 covers the three images only, because d.txt is excluded.
            Assert.AreEqual(string.Format(m_strings.GetString("STR_INFO00004"), 3), cntl<Label>("labStep").Text);
        }

        [Test]
        public void Convert_MissingInputOrOutputFolder_ShowsErrorAndWritesNothing()
        {
            cntl<TextBox>("txtInPath").Text = Path.Combine(m_tmpDir, "missing");
            Assert.IsTrue(convertClosingErrorBox());

            string inDir = makeDir("in");
            makeImage(Path.Combine(inDir, "a.png"), 4, 4, ImageFormat.Png);
            cntl<TextBox>("txtInPath").Text = inDir;
            cntl<TextBox>("txtOutPath").Text = Path.Combine(m_tmpDir, "out");
            // A typed output folder that does not exist is an error; it is not created.
            Assert.IsTrue(convertClosingErrorBox());

            Assert.AreEqual(new string[] { inDir }, Directory.GetDirectories(m_tmpDir));
            // Only a.png remains in the input folder, so neither error run wrote anything.
            Assert.AreEqual(1, Directory.GetFileSystemEntries(inDir).Length);
        }

        [TestCase(false)]
        [TestCase(true)]
        public void StopOrClose_DuringFirstFile_EndsRunBeforeNextFile(bool close)
        {
            string inDir = makeDir("in");
            foreach (string name in new string[] { "a.png", "b.png", "c.png" })
            {
                makeImage(Path.Combine(inDir, name), 4, 4, ImageFormat.Png);
            }
            cntl<TextBox>("txtInPath").Text = inDir;
            // Fires when the label first shows a file name; that file still completes, so exactly
            // one output is expected.
            cntl<Label>("labCurFile").TextChanged += delegate
            {
                if (close)
                    m_frm.Close();
                else
                    cntl<Button>("btnStop").PerformClick();
            };

            cntl<Button>("btnConvert").PerformClick();

            Assert.AreEqual(1, Directory.GetFiles(Path.Combine(inDir, "Rst")).Length);
            // Closing a shown modeless form disposes it, so IsDisposed matches close.
            Assert.AreEqual(close, m_frm.IsDisposed);
            Assert.IsTrue(cntl<Button>("btnConvert").Enabled);
            // The buttons are reset even after closing; their fields stay readable on a disposed
            // form.
            Assert.IsFalse(cntl<Button>("btnStop").Enabled);
        }

        [Test]
        public void Exit_EndsApplicationRun()
        {
            bool clicked = false;
            bool forced = false;
            // The first Tick clicks Exit. If Exit ends Application.Run, Run returns before a
            // second Tick. Otherwise the second Tick closes the form so the test cannot hang, and
            // forced then fails it.
            Timer timer = new Timer();
            timer.Interval = 500;
            timer.Tick += delegate
            {
                if (!clicked)
                {
                    clicked = true;
                    cntl<Button>("btnExit").PerformClick();
                }
                else
                {
                    forced = true;
                    m_frm.Close();
                }
            };
            timer.Start();
            Application.Run(m_frm);
            timer.Dispose();
            Assert.IsTrue(clicked);
            Assert.IsFalse(forced);
        }

        [Test]
        public void MakePathAndCheck_EmptyForMissingFolder_ThenRstThenNumbered()
        {
            // Returns "" for a missing parent folder. Creating each returned folder makes the next
            // call return Rst, then Rst(1), then Rst(2).
            Assert.AreEqual("", Util.MakePathAndCheck(Path.Combine(m_tmpDir, "missing"), "Rst"));
            foreach (string expected in new string[] { "Rst", "Rst(1)", "Rst(2)" })
            {
                string path = Util.MakePathAndCheck(m_tmpDir, "Rst");
                Assert.AreEqual(Path.Combine(m_tmpDir, expected), path);
                Directory.CreateDirectory(path);
            }
        }
    }
}
