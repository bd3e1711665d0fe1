/*
 * Runs the main window's folder list, output choice, split-mode switches and splits against the
 * Source.pst store through SplitRun, then reads the written files back to check folder paths, item
 * types and counts. Every split here takes the demo path, so the dialog Click meets first is
 * DemoNotice, and at most ten items of a folder are copied. The tests read and write Program's
 * static fields (GlobalPSTName, TargetLocation, arrAllFolders), which is one reason StartTests
 * turns off parallel runs for the assembly. Each split writes to a fresh temporary directory, so
 * Files sees only that run's output.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SplitPstGardeLio.Tests.SplitRun;

namespace SplitPstGardeLio.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Compared exactly, line break included, with the text Click returns from the message box
        /// a demo split shows.
        /// </summary>
        const string DemoNotice = "As you are using demo version, so maximum 10 items per folder will get processed.\nClick on buy to purchase the full version.";

        [Fact]
        public void FolderListShowsAllFoldersFirstThenEachFolderByPathWithoutSuggestedContacts()
        {
            using (SplitFirstForm form = LoadedForm())
            {
                ComboBox list = Field<ComboBox>(form, "drpFolder");
                // Display texts differ from values: a subfolder is indented and starred, "\NOTES"
                // shows as "Notes", and each value is the full path; the Year_2020 check further
                // down finds a Suggested Contacts folder that this list leaves out.
                string[] paths = { "\\Inbox", "\\Inbox\\Work", "\\Contacts", "\\Calendar", "\\Tasks", "\\NOTES", "\\Journal", "\\Deleted Items" };
                Assert.Equal(new[] { "All Folders", "Inbox", "        ***Work", "Contacts", "Calendar", "Tasks", "Notes", "Journal", "Deleted Items" },
                    list.Items.Cast<ComboboxItem>().Select(i => i.Text));
                Assert.Equal(new[] { "All Folders" }.Concat(paths), list.Items.Cast<ComboboxItem>().Select(i => i.Value));
                // arrAllFolders keeps the same paths in list order, without the All Folders entry.
                Assert.Equal(paths, Program.arrAllFolders.Cast<string>());
            }
        }

        [Fact]
        public void FolderListStaysEmptyWhenTheChosenFileIsNoStore()
        {
            // The test assembly stands in for a file that is no store: the list gets not even All
            // Folders, which LoadedForm cleared before the load.
            using (SplitFirstForm form = LoadedForm("SplitPstGardeLio.Tests.dll"))
            {
                Assert.Empty(Field<ComboBox>(form, "drpFolder").Items);
                // arrAllFolders is static and outlives each form, so this also requires the load
                // to keep no paths from an earlier source.
                Assert.Empty(Program.arrAllFolders);
            }
        }

        [Fact]
        public void OutputDirectoryComesFromBrowseAndSplitNowWithoutOneStartsNoSplit()
        {
            using (SplitFirstForm form = LoadedForm())
            {
                // TargetLocation is static and an earlier test may have set it, so it is cleared
                // before the no-directory case.
                Program.TargetLocation = string.Empty;
                // The expected text has two spaces; the handler stops before creating
                // exportthread, which stays null.
                Assert.Equal("Please enter  output directory", Click(form, "btnSplitNow_Click"));
                Assert.Null(Field<Thread>(form, "exportthread"));
                Assert.Equal(string.Empty, Program.TargetLocation);

                string dir = NewDirectory();
                // btnTarget_Click_1 copies the dialog's SelectedPath into txtFolder and
                // TargetLocation.
                Field<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = dir;
                Click(form, "btnTarget_Click_1");
                Assert.Equal(dir, Field<TextBox>(form, "txtFolder").Text);
                Assert.Equal(dir, Program.TargetLocation);
            }
        }

        [Fact]
        public void SplitModeShowsItsPanelAndEnablesTheContactsOptionsInByYearOnly()
        {
            using (SplitFirstForm form = LoadedForm())
            {
                // Shown first because WinForms reports a child control as not visible while its
                // form is hidden, which would make the Visible checks meaningless.
                form.Show();
                Panel size = Field<Panel>(form, "pnlSize"), folder = Field<Panel>(form, "pnlFolder");
                RadioButton every = Field<RadioButton>(form, "rdContactsEvery");

                // Year mode hides both option panels and enables the three contacts choices; size
                // and folder modes each show only their own panel and disable those choices.
                Field<RadioButton>(form, "rdYear").Checked = true;
                Assert.False(size.Visible || folder.Visible);
                Assert.True(every.Enabled && Field<RadioButton>(form, "rdContactsFirst").Enabled && Field<RadioButton>(form, "rdContactsIgnore").Enabled);

                Field<RadioButton>(form, "rdSize").Checked = true;
                Assert.True(size.Visible && !folder.Visible && !every.Enabled);

                Field<RadioButton>(form, "rdFolder").Checked = true;
                Assert.True(folder.Visible && !size.Visible && !every.Enabled);
                // The two panels share one place on the form, one replacing the other.
                Assert.Equal(size.Location, folder.Location);
            }
        }

        [Fact]
        public void SplitOneFolderWritesItsPathAndFirstTenItemsToOneFile()
        {
            string dir = NewDirectory();
            using (SplitFirstForm form = LoadedForm())
            {
                Field<TextBox>(form, "txtFolder").Text = dir;
                // Index 1 is Inbox, the first entry after All Folders.
                Field<ComboBox>(form, "drpFolder").SelectedIndex = 1;

                Assert.Equal(DemoNotice, Click(form, "btnSplitNow_Click"));

                // The split takes its output directory from txtFolder into TargetLocation.
                Assert.Equal(dir, Program.TargetLocation);
                string file = Files(dir)["Inbox"];
                Assert.Equal(new[] { "\\Inbox" }, Folders(file));
                // Inbox holds more than ten mails (the year tests leave two out), so ten here is
                // the demo cap.
                Assert.Equal("\\Inbox:MapiMessage=10", Items(file));
                // Separators are turned into backslashes on both sides, so either form in listBox1
                // matches.
                Assert.Equal(new[] { file.Replace('/', '\\') }, Field<ListBox>(form, "listBox1").Items.Cast<string>().Select(f => f.Replace('/', '\\')));
                Assert.Equal("PST has been split.", Field<TextBox>(form, "lblMessage").Text);
                Assert.Equal("10 messages processed", Field<TextBox>(form, "lblSubMessage").Text);
            }
        }

        [Fact]
        public void SplitAllFoldersWritesOneFilePerListedFolderWithTypedItems()
        {
            string dir = NewDirectory();
            using (SplitFirstForm form = LoadedForm())
            {
                Field<TextBox>(form, "txtFolder").Text = dir;

                Assert.Equal(DemoNotice, Click(form, "btnSplitNow_Click"));

                Dictionary<string, string> files = Files(dir);
                // A file name is the folder path without its leading backslash and with inner
                // backslashes turned into hyphens, so "\Inbox\Work" gives "Inbox-Work".
                Assert.Equal(new Dictionary<string, string>
                {
                    { "Inbox", "\\Inbox:MapiMessage=10" },
                    { "Inbox-Work", "\\Inbox\\Work:MapiMessage=1" },
                    { "Contacts", "\\Contacts:MapiContact=2" },
                    { "Calendar", "\\Calendar:MapiCalendar=1" },
                    { "Tasks", "\\Tasks:MapiTask=1" },
                    { "NOTES", "\\NOTES:MapiNote=1" },
                    { "Journal", "\\Journal:MapiJournal=1" },
                    { "Deleted Items", "\\Deleted Items:MapiMessage=1" },
                }, files.ToDictionary(f => f.Key, f => Items(f.Value)));
                Assert.Equal(8, Field<ListBox>(form, "listBox1").Items.Count);
                // 18 is 10 from Inbox plus 2 contacts plus one item in each of the other six
                // folders.
                Assert.Equal("18 messages processed", Field<TextBox>(form, "lblSubMessage").Text);
            }
        }

        /// <summary>
        /// Runs a by-year split with one contacts option and the deleted-items choice, checks that
        /// it finished, and returns the written files by name.
        /// </summary>
        static Dictionary<string, string> SplitByYear(string contactsOption, bool ignoreDeleted)
        {
            string dir = NewDirectory();
            using (SplitFirstForm form = LoadedForm())
            {
                Field<TextBox>(form, "txtFolder").Text = dir;
                Field<RadioButton>(form, "rdYear").Checked = true;
                Field<RadioButton>(form, contactsOption).Checked = true;
                Field<CheckBox>(form, "chkIgnoreDeletedYear").Checked = ignoreDeleted;

                Assert.Equal(DemoNotice, Click(form, "btnSplitNow_Click"));
                Assert.Equal("PST has been split.", Field<TextBox>(form, "lblMessage").Text);
            }
            return Files(dir);
        }

        [Fact]
        public void SplitByYearPutsEachItemInTheFileOfItsYearAndContactsInEveryFile()
        {
            Dictionary<string, string> files = SplitByYear("rdContactsEvery", false);

            // Mail goes by DeliveryTime, else ClientSubmitTime (2022); the two mails past the
            // tenth of Inbox (2018) are left out.
            Assert.Equal(new Dictionary<string, string>
            {
                { "Year_2019", "\\Contacts:MapiContact=2, \\Deleted Items:MapiMessage=1" },
                { "Year_2020", "\\Calendar:MapiCalendar=1, \\Contacts:MapiContact=2, \\Inbox:MapiMessage=3, \\NOTES:MapiNote=1" },
                { "Year_2021", "\\Contacts:MapiContact=2, \\Inbox:MapiMessage=6, \\Inbox\\Work:MapiMessage=1, \\Journal:MapiJournal=1, \\Tasks:MapiTask=1" },
                { "Year_2022", "\\Contacts:MapiContact=2, \\Inbox:MapiMessage=1" },
            }, files.ToDictionary(f => f.Key, f => Items(f.Value)));
            // Each year file gets the whole folder tree, folders without items included; it holds
            // both "\Notes" and "\NOTES", and the note item lies in "\NOTES".
            Assert.Equal(new[] { "\\Inbox", "\\Inbox\\Work", "\\Contacts", "\\Calendar", "\\Tasks", "\\Notes", "\\NOTES", "\\Journal", "\\Deleted Items", "\\Suggested Contacts" },
                Folders(files["Year_2020"]));
        }

        [Fact]
        public void SplitByYearPutsContactsInTheLatestFileOnlyAndCanLeaveDeletedItemsOut()
        {
            Dictionary<string, string> files = SplitByYear("rdContactsFirst", true);

            // With contacts only in the latest year and Deleted Items left out, 2019 has nothing
            // left and gets no file.
            Assert.Equal(new[] { "Year_2020", "Year_2021", "Year_2022" }, files.Keys.OrderBy(k => k));
            Assert.Equal("\\Contacts:MapiContact=2, \\Inbox:MapiMessage=1", Items(files["Year_2022"]));
            Assert.DoesNotContain("Contacts", Items(files["Year_2021"]));
        }

        [Fact]
        public void SplitByYearCanIgnoreContacts()
        {
            Dictionary<string, string> files = SplitByYear("rdContactsIgnore", false);

            // Still four files, because 2019 keeps its Deleted Items mail.
            Assert.Equal(4, files.Count);
            Assert.All(files.Values, f => Assert.DoesNotContain("Contacts", Items(f)));
        }

        [Fact]
        public void SplitByYearAgainIntoAnotherDirectoryWritesTheSameFilesThere()
        {
            string first = NewDirectory(), second = NewDirectory();
            using (SplitFirstForm form = LoadedForm())
            {
                Field<RadioButton>(form, "rdYear").Checked = true;
                Field<TextBox>(form, "txtFolder").Text = first;
                Click(form, "btnSplitNow_Click");
                Field<TextBox>(form, "txtFolder").Text = second;
                Assert.Equal(DemoNotice, Click(form, "btnSplitNow_Click"));
            }
            // A second run from the same form writes the full set again, with the same counts as
            // the first.
            Assert.Equal(4, Files(second).Count);
            Assert.Equal(Files(first).ToDictionary(f => f.Key, f => Items(f.Value)), Files(second).ToDictionary(f => f.Key, f => Items(f.Value)));
        }

        [Fact]
        public void SplitBySizeOnlyShowsTheFullVersionNotice()
        {
            string dir = NewDirectory();
            using (SplitFirstForm form = LoadedForm())
            {
                Field<TextBox>(form, "txtFolder").Text = dir;
                Field<RadioButton>(form, "rdSize").Checked = true;

                // Size mode stops at this notice and writes nothing.
                Assert.Equal("This functionality is available in full version only.", Click(form, "btnSplitNow_Click"));
                Assert.Empty(Directory.GetFiles(dir));
            }
        }
    }
}
