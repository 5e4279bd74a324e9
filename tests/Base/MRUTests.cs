/*
 * Tests MRUController against real files in a fresh temporary folder: adding, reordering and
 * evicting entries, pruning entries whose files are gone, the VB6 helpers, and the modal dialog.
 * ShowAndAnswer runs the dialog on its own STA thread, where a timer finds the open form and
 * clicks through it. It then hands the chosen button and file back to the test thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telvovel.velraLor.MRU;
using Xunit;

namespace Telvovel.Tests.Base
{
    public class MRUTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's files apart; xUnit creates one instance per
        /// test, and Dispose deletes the folder with its contents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mru-" + Guid.NewGuid().ToString("N"));

        public MRUTests() => Directory.CreateDirectory(folder);

        public void Dispose() => Directory.Delete(folder, true);

        private string NewFile(string name)
        {
            // The file is really written because the controller drops entries whose files do not
            // exist.
            string file = Path.Combine(folder, name);
            File.WriteAllText(file, name);
            return file;
        }

        [Fact]
        public void AddFileMovesToTopAndDropsMissingFiles()
        {
            var controller = new MRUController();
            string a = NewFile("a.prj"), b = NewFile("b.prj");
            controller.AddFile(a);
            controller.AddFile(b);
            // Re-adding a moves it back to the top rather than listing it twice.
            controller.AddFile(a);
            Assert.Equal(new[] { a, b }, controller.MRUList.Entries.Select(e => e.Filespec));

            File.Delete(b);
            // Adding a file that no longer exists removes its old entry and does not add it again.
            controller.AddFile(b);
            Assert.Equal(new[] { a }, controller.MRUList.Entries.Select(e => e.Filespec));

            // Removal matches the path regardless of case.
            controller.RemoveFile(a.ToUpper());
            Assert.Equal(0, controller.MRUList.Count());
        }

        [Fact]
        public void OldestEntriesAreEvictedAndMissingFilesPruned()
        {
            var controller = new MRUController();
            controller.MRUList.MaxEntries = 2;
            string a = NewFile("a.prj"), b = NewFile("b.prj"), c = NewFile("c.prj");
            controller.AddFile(a);
            controller.AddFile(b);
            // With two slots, adding c evicts a, the oldest entry.
            controller.AddFile(c);
            Assert.Equal(new[] { c, b }, controller.MRUList.Entries.Select(e => e.Filespec));

            File.Delete(c);
            // GetValidFileList also removes the missing c from the stored list, not just from its
            // result.
            Assert.Equal(new[] { b }, controller.GetValidFileList().Select(e => e.Filespec));
            Assert.Equal(1, controller.MRUList.Count());

#pragma warning disable CS0618 // the VB6 helpers are what the application calls
            Assert.Equal("b.prj", controller.GetListEntryVB6(0).Name());
            Assert.Equal(folder, controller.GetListEntryVB6(0).Location());
            Assert.NotEqual("", controller.GetListEntryVB6(0).LastModified());
            Assert.Single(controller.GetValidFileListVB6().Cast<MRUEntry>());
            Assert.Throws<ArgumentOutOfRangeException>(() => controller.GetListEntryVB6(1));
#pragma warning restore CS0618

            // With no room at all the list empties and the new entry is still inserted.
            controller.MRUList.MaxEntries = 0;
            controller.MRUList.Add(a);
            Assert.Equal(new[] { a }, controller.MRUList.Entries.Select(e => e.Filespec));
        }

        /// <summary>
        /// Shows the dialog modally; a timer on the same thread answers it once it is open.
        /// </summary>
        private static MRUButtons ShowAndAnswer(MRUController controller, Action<Form> answer, out string selected)
        {
            MRUButtons button = MRUButtons.None;
            string file = null;
            Exception failure = null;
            // WinForms dialogs need a single-threaded apartment, so the dialog runs on a new STA
            // thread rather than on the test thread.
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    // This Forms timer ticks on the dialog's thread through the modal message loop
                    // that ShowDialog runs, so the answer can touch the form directly.
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            // The dialog is recognized as a visible open form whose caption equals
                            // the controller's WindowTitle; until it appears, the tick does
                            // nothing.
                            var view = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Text == controller.WindowTitle);
                            if (view == null) return;
                            timer.Stop();
                            try
                            {
                                answer(view);
                            }
                            catch (Exception answerFailure)
                            {
                                failure = answerFailure;
                                // Setting DialogResult closes the modal dialog, so a failed
                                // assertion inside the answer ends ShowDialog instead of leaving
                                // it open until the join times out.
                                view.DialogResult = DialogResult.Abort;
                            }
                        };
                        timer.Start();
                        button = controller.ShowDialog(0, ref file);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // If nothing answers the dialog within 60 seconds, the test fails instead of hanging.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the dialog was not answered");
            // A failure on the dialog thread, including a failed assertion, is rethrown here so
            // that it fails the test.
            if (failure != null) throw failure;
            selected = file;
            return button;
        }

        /// <summary>
        /// Searches child controls recursively; Single fails unless exactly one control has that
        /// name.
        /// </summary>
        private static T Find<T>(Form view, string name) where T : Control => (T)view.Controls.Find(name, true).Single();

        [Fact]
        public void DialogListsRecentFilesAndAnswersOpenAndCancel()
        {
            var controller = new MRUController { WindowTitle = "Open Test Project", IsNewButtonVisible = false };
            string a = NewFile("a.prj"), b = NewFile("b.prj");
            controller.AddFile(a);
            controller.AddFile(b);

            int listed = 0;
            bool newVisible = true, fits = false;
            var button = ShowAndAnswer(controller, view =>
            {
                var list = Find<ListView>(view, "fileList");
                listed = list.Items.Count;
                newVisible = Find<Button>(view, "newButton").Visible;
                Assert.Equal("b.prj", list.Items[0].Text);
                // With no saved size the three columns and the row of buttons fit.
                fits = list.ClientSize.Width >= list.Columns.Cast<ColumnHeader>().Sum(c => c.Width)
                    && Find<Button>(view, "helpButton").Top == Find<Button>(view, "openButton").Top;
                // Entries are listed newest first, so item 1 is a; the controller stores the new
                // size when the dialog closes.
                list.Items[1].Selected = true;
                view.Size = new System.Drawing.Size(640, 360);
                Find<Button>(view, "openButton").PerformClick();
            }, out string selected);

            Assert.Equal(MRUButtons.Open, button);
            Assert.Equal(a, selected);
            Assert.Equal(2, listed);
            Assert.False(newVisible);
            Assert.True(fits);
            Assert.Equal(640, controller.DialogWidth);
            Assert.Equal(360, controller.DialogHeight);

            var shownSize = System.Drawing.Size.Empty;
            button = ShowAndAnswer(controller, view =>
            {
                shownSize = view.Size;
                Find<Button>(view, "cancelButton").PerformClick();
            }, out selected);
            // The second showing reopens at the stored 640 by 360 size.
            Assert.Equal(new System.Drawing.Size(640, 360), shownSize);
            Assert.Equal(MRUButtons.Cancel, button);
            // Cancel leaves the selected file as an empty string, not null.
            Assert.Equal("", selected);

            controller.IsNewButtonVisible = true;
            button = ShowAndAnswer(controller, view => Find<Button>(view, "newButton").PerformClick(), out selected);
            Assert.Equal(MRUButtons.New, button);
            Assert.Equal("", selected);
        }
    }
}
