/*
 * Loads an Outlook PST with Aspose.Email, lists its folders and copies items into new PST files,
 * either one file per chosen folder or one file per item year. On load it applies a license
 * decoded from Config.txt, asks for the source file, and a background thread fills the folder
 * drop-down and Program.arrAllFolders. Split Now stores the chosen mode in Program fields and
 * starts one worker thread that runs SplitByFolderALL or SplitByYear; the size mode only shows a
 * message. Workers reach controls only through the Set* helpers, which hop onto the UI thread with
 * Invoke. TargetPSTGlobal holds the most recently created target store, listPst maps years to
 * output files, and count is the running item tally. Every copy loop reads at most the first 10
 * items of each source folder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;
using Aspose.Email;
using Aspose.Email.Outlook;

namespace SplitPstGardeLio
{
    /// <summary>
    /// The form does its work in Program's static fields: GlobalPSTName, SelectedFolder, SplitType,
    /// TargetLocation and arrAllFolders are written here and read again by the worker methods.
    /// Because of this, only one split may run at a time, and btnSplitNow_Click enforces that.
    /// </summary>
    public class SplitFirstForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These are designer-created controls. Worker threads must not touch them directly; they
        /// go through SetMessage, SetSubMessage, SetListBox, SetGridView or SetProgressBar.
        /// </summary>
        private System.Windows.Forms.Panel pnlFolder;
        private System.Windows.Forms.ComboBox drpFolder;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button btnSplitNow;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnTarget;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.TextBox lblMess;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.RadioButton rdContactsIgnore;
        private System.Windows.Forms.RadioButton rdContactsFirst;
        private System.Windows.Forms.RadioButton rdContactsEvery;
        private System.Windows.Forms.CheckBox chkIgnoreDeletedYear;
        private System.Windows.Forms.Panel pnlYear;
        private System.Windows.Forms.RadioButton rdSize;
        private System.Windows.Forms.RadioButton rdFolder;
        private System.Windows.Forms.RadioButton rdYear;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox drpSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Panel pnlSize;
        private System.Windows.Forms.TextBox lblMessage;
        private System.Windows.Forms.TextBox lblSubMessage;
        private System.Windows.Forms.ProgressBar progressBar1;

        String TargetFile = string.Empty;
        /// <summary>
        /// Holds the full path of the destination folder whose items PstSplit_OnItemMoved is
        /// counting. Null means no folder is being counted yet.
        /// </summary>
        String currentFolder=string.Empty;
        String PSTFileName = string.Empty;
        String TargetFolder = string.Empty;
        String selectedFolderDropDown = string.Empty;

        /// <summary>
        /// This is the worker thread of the current split. btnSplitNow_Click ignores clicks while
        /// it is alive, so two splits never share the Program statics.
        /// </summary>
        System.Threading.Thread exportthread = null;
        /// <summary>
        /// When true, SplitByFolderALL skips any folder whose path contains "deleted items" in any
        /// letter case.
        /// </summary>
        private bool IsIgnoreDeleted = false;
        /// <summary>
        /// Running total of copied items for one Split Now run. It is reset in btnSplitNow_Click
        /// and incremented by every copy loop across all folders, so the sub-message shows a
        /// cumulative count.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Highest year accepted by AddPSTYear. The "Latest" contacts mode writes every contact
        /// into the file recorded for this year.
        /// </summary>
        private int MAXYEAR = 0;

        /// <summary>
        /// Filled by AddPSTYear and cleared by btnSplitNow_Click, so each year split writes its
        /// own files.
        /// </summary>
        List<PSTName> listPst = new List<PSTName>();
        /// <summary>
        /// Snapshot of chkIgnoreDeletedYear taken when Split Now is clicked. When true, SplitByYear
        /// skips only the top-level path "\Deleted Items".
        /// </summary>
        private bool IsIgnoreDeletedYear = false;
        ArrayList arrYear = new ArrayList();

        /// <summary>
        /// The target store most recently opened by PersonalStorage.Create in CreateFoldersPST. It
        /// is disposed before the next target is created and after each folder or year file is
        /// prepared, so the file is closed before later code reopens it by path.
        /// </summary>
        PersonalStorage TargetPSTGlobal = null;
        /// <summary>
        /// Incremented for every target file created. Its value becomes part of the name only when
        /// CreateFoldersPST receives an empty file name.
        /// </summary>
        int filecount = 1;
        /// <summary>
        /// Number of consecutive moved items counted for currentFolder by PstSplit_OnItemMoved.
        /// PstSplit_OnStorageProcessed resets it.
        /// </summary>
        int messageCount = 0;
        private IContainer components = null;

        public SplitFirstForm()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Reads Config.txt from the current working directory, XORs every byte with a fixed key
        /// and hands the result to Aspose's License.SetLicense through a memory stream. This method
        /// has no catch of its own, so a missing or unreadable file throws into Form1_Load's catch.
        /// In that case the file dialog and the folder listing that follow it are skipped.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {

            byte[] data = File.ReadAllBytes("Config.txt");
            // Config.txt must have been written with this same key. XOR with one fixed byte undoes
            // itself, so the same routine both encodes and decodes.
            int method = 94;
            byte[] decryptedContent = EncryptDecryptLicense(File.ReadAllBytes("Config.txt"), method);

            // SetLicense reads from a stream here, so the decoded bytes never need to be written
            // to disk.
            System.IO.MemoryStream licenceStream = new System.IO.MemoryStream(decryptedContent);
            Aspose.Email.License lic = new Aspose.Email.License();

            lic.SetLicense(licenceStream);
        }
        /// <summary>
        /// Returns a new array of the same length in which each byte is the input byte XOR key.
        /// Applying the same key twice gives back the original, for example 0x00 ^ 94 = 94 and 94 ^
        /// 94 = 0x00. An empty input returns an empty array. Convert.ToByte throws
        /// OverflowException if a result falls outside 0..255, which can only happen when key
        /// itself is outside that range.
        /// </summary>
        public byte[] EncryptDecryptLicense(byte[] licBytes, int key)
        {
            byte[] licBytesProcessed = new byte[licBytes.Length];
            for (int i = 0; i < licBytes.Length; i++)
                licBytesProcessed[i] = Convert.ToByte(licBytes[i] ^ key);
            return licBytesProcessed;
        }

        /// <summary>
        /// This is the shared CheckedChanged handler for all three mode radio buttons, so it runs
        /// for both the button losing its check and the one gaining it. It first resets everything
        /// to the hidden or disabled state, then enables only what belongs to the button that is
        /// checked now. The final layout therefore follows whichever button is checked at the last
        /// call.
        /// </summary>
        private void rdSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlSize.Visible = false;
                pnlFolder.Visible = false;
                
                // pnlFolder is moved onto pnlSize's position so that the size and folder panels
                // occupy the same spot and only one of them shows at a time.
                pnlFolder.Location = new System.Drawing.Point(pnlSize.Location.X, pnlSize.Location.Y);

                // The contacts placement options matter only to the year split, so they stay
                // disabled in the other two modes.
                rdContactsEvery.Enabled = false;
                rdContactsFirst.Enabled = false;
                rdContactsIgnore.Enabled = false;
                // In year mode neither panel is shown; only the contact radios are turned back on.
                if (rdSize.Checked)
                {
                    pnlSize.Visible = true;
                }
                else if (rdFolder.Checked)
                {
                    pnlFolder.Visible = true;
                    pnlFolder.Location = new System.Drawing.Point(pnlSize.Location.X, pnlSize.Location.Y);
                }
                else if (rdYear.Checked)
                {
                    rdContactsEvery.Enabled = true;
                    rdContactsFirst.Enabled = true;
                    rdContactsIgnore.Enabled = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The order of steps matters here. The license is applied before any PST is opened. The
        /// drop-down is then cleared, because its designer placeholder is a plain string and
        /// SetGridView re-adds "All Folders" as a ComboboxItem. After that the source file is
        /// chosen, and only then is the folder listing started.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                ReadEncodedLicenceRead();
                pnlFolder.Location = new System.Drawing.Point(pnlSize.Location.X, pnlSize.Location.Y);
                // Index 0 of drpSize is "MB", as listed in the designer items.
                drpSize.SelectedIndex = 0;
                Program.SelectedFolder = string.Empty;
                drpFolder.Items.Clear();
                // The dialog result is not checked. Whatever FileName holds afterwards becomes the
                // source path, and FillGridview's catch absorbs an unopenable one.
                openFileDialog1.ShowDialog();
                Program.GlobalPSTName = openFileDialog1.FileName;
                // FillGridview runs off the UI thread so the window stays responsive while the
                // store is opened and walked. It reaches drpFolder only through SetGridView.
                System.Threading.Thread th = new System.Threading.Thread(FillGridview);
                th.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnSource_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills drpFolder and Program.arrAllFolders from the source store. "All Folders" always
        /// goes first, so it lands at index 0, which PreMethod treats as the whole store. Each
        /// top-level folder follows with a display name in fixed capitalisation and its full path
        /// as the value, and its subfolders are added depth-first by AddSubFolderList. Any
        /// exception ends the listing silently, keeping whatever was added so far.
        /// </summary>
        private void FillGridview()
        {
            try
            {
                // Clearing first ensures a second listing does not append duplicate paths that
                // SplitByFolderALL and SplitByYear would then process twice.
                Program.arrAllFolders.Clear();

                PersonalStorage pstFile = PersonalStorage.FromFile(Program.GlobalPSTName);
                FolderInfoCollection infoCol = pstFile.RootFolder.GetSubFolders();

                // arrAllFolders does not receive this entry, because SetGridView excludes the "All
                // Folders" text.
                SetGridView("All Folders", "All Folders");
                
                foreach (FolderInfo fInfo in infoCol)
                {
                    string strFolder = string.Empty;
                    // Names are compared in lower case, so "Suggested Contacts" is skipped in any
                    // capitalisation and never appears as a choice or as a path in arrAllFolders.
                    if (fInfo.DisplayName.ToLower() == "suggested contacts")
                        continue;

                    // Well-known folder names are given fixed capitalisation for display only. The
                    // stored value is still RetrieveFullPath, so later path lookups use the real
                    // name.
                    if (fInfo.DisplayName.ToLower() == "contacts")
                        strFolder = "Contacts";
                    else if (fInfo.DisplayName.ToLower() == "calendar")
                        strFolder = "Calendar";
                    else if (fInfo.DisplayName.ToLower() == "drafts")
                        strFolder = "Drafts";
                    else if (fInfo.DisplayName.ToLower() == "inbox")
                        strFolder = "Inbox";
                    else if (fInfo.DisplayName.ToLower() == "journal")
                        strFolder = "Journal";
                    else if (fInfo.DisplayName.ToLower() == "notes")
                        strFolder = "Notes";
                    else if (fInfo.DisplayName.ToLower() == "outbox")
                        strFolder = "Outbox";
                    else if (fInfo.DisplayName.ToLower() == "sent items")
                        strFolder = "Sent Items";
                    else if (fInfo.DisplayName.ToLower() == "tasks")
                        strFolder = "Tasks";
                    else
                        strFolder = fInfo.DisplayName;

                    // The full path, such as "\Inbox", is what the split methods later split on
                    // '\' to walk down from the root.
                    SetGridView(strFolder, fInfo.RetrieveFullPath());
                    
                    if (fInfo.HasSubFolders)
                    {
                        AddSubFolderList(fInfo, 1);
                    }
                }
                // The source store is closed once listing ends, because each split method opens
                // its own instance from Program.GlobalPSTName.
                pstFile.Dispose();
                
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Adds every descendant of SFolder to the drop-down, indented by eight spaces per level
        /// and marked with "***". For example, a folder two levels below a top-level folder is
        /// shown as 16 spaces, then "***", then its name. The value stays the unindented full path.
        /// </summary>
        private void AddSubFolderList(FolderInfo SFolder, int level)
        {
            try
            {
                // A run of eight spaces is repeated once per level.
                string strAdd = "        ";
                string indent = string.Empty;
                for (int i = 1; i <= level; i++)
                    indent += strAdd;

                foreach (FolderInfo fInfo in SFolder.GetSubFolders())
                {
                    // Subfolder names are shown as they are, without the fixed capitalisation
                    // applied to top-level names.
                    SetGridView(indent + "***" + fInfo.DisplayName, fInfo.RetrieveFullPath());

                    if (fInfo.HasSubFolders)
                    {
                        AddSubFolderList(fInfo, level + 1);
                    }
                }
            }
            catch
            { 
            }
        }


        /// <summary>
        /// Copies the radio and drop-down choices into Program statics before a worker starts. It
        /// always returns true; even an exception falls through to the final return.
        /// </summary>
        private bool PreMethod()
        {
            try
            {
                // Both years are zeroed on each run. SplitFolderYearOnlyContacts uses them when it
                // must create year files for contacts before any other year file exists.
                Program.StartYear = 0;
                Program.EndYear = 0;

                // The three radio buttons share one group box, so at most one of these assignments
                // takes effect.
                if (rdSize.Checked)
                    Program.SplitType = "Size";
                else if (rdFolder.Checked)
                    Program.SplitType = "Folder";

                if (rdYear.Checked)
                    Program.SplitType = "Year";

                // Index 0 is the "All Folders" entry added first by FillGridview. Any other index
                // holds a ComboboxItem whose Value is a full folder path.
                if (drpFolder.SelectedIndex == 0)
                    Program.SelectedFolder = "All Folders";
                else
                {
                    ComboboxItem item = (ComboboxItem)drpFolder.SelectedItem;
                    Program.SelectedFolder = item.Value.ToString();
                }
            }
            catch
            { }
            return true;
        }
        /// <summary>
        /// Validates the size entry: a whole number from 5 to 20480 when MB is selected, or from 1
        /// to 20 when GB is selected. 20480 MB equals 20 GB, so both units share the same upper
        /// limit. Text that does not parse leaves Size at 0, which fails either range. A null
        /// selection throws inside the inner try, and the method returns false.
        /// </summary>
        private bool IsValidSize()
        {
            try
            {
                bool isValid = false;
                int Size;
                try
                {
                    // TryParse ignores nothing but the trimmed spaces, so "10.5" or "10MB" is
                    // rejected.
                    isValid = int.TryParse(txtSize.Text.Trim(), out Size);

                    if (drpSize.SelectedItem.ToString() == "MB")
                    {
                        if (Size < 5 || Size > 20480) isValid = false;
                    }
                    else
                    {
                        if (Size < 1 || Size > 20) isValid = false;
                    }
                }
                catch
                {
                    isValid = false;
                }
                return isValid;

            }
            catch
            {
                return false;
            }
            
        }
        private void SplitFirstForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {

            }
            catch
            { }
        }

        /// <summary>
        /// Copies the dialog's SelectedPath into both the read-only text box and
        /// Program.TargetLocation, whatever the dialog result is. btnSplitNow_Click reads the text
        /// box again before starting, so the text box is what counts.
        /// </summary>
        private void btnTarget_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                folderBrowserDialog1.ShowDialog();
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
                Program.TargetLocation = folderBrowserDialog1.SelectedPath;
            }
            catch
            { 
            }
        }
        /// <summary>
        /// The Set* delegates below exist so that a worker thread can have the matching method
        /// re-run on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void _SetProgressBar(bool show);
        /// <summary>
        /// Swaps the two progress bars that sit almost on top of each other. True shows the marquee
        /// bar progressBar1 while work runs, and false returns to the idle progressBar2. Invoke is
        /// synchronous, so the calling worker waits until the UI thread has made the change.
        /// </summary>
        private void SetProgressBar(bool show)
        {
            try
            {
                if (progressBar2.InvokeRequired)
                {
                    _SetProgressBar SFinish = new _SetProgressBar(SetProgressBar);
                    this.Invoke(SFinish, new object[] { show });
                }
                else
                {
                    if (show)
                    {
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                        
                    }
                    else
                    {
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts a split on a new worker thread after resetting the per-run state. It returns
        /// early if a worker is still alive, if PreMethod reports failure or if no output directory
        /// is set.
        /// </summary>
        private void btnSplitNow_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (exportthread != null && exportthread.IsAlive)
                    return;
                // The file list, item counter and year-to-file map are reset so that one run's
                // results do not mix with the next.
                listBox1.Items.Clear();
                count = 0;
                listPst.Clear();

                bool isValid = PreMethod();
                if (!isValid)
                    return;

                // The output directory is required because every target file name is built as
                // TargetLocation + "\" + name.
                if (txtFolder.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter  output directory");
                    return;
                }
                // The trimmed text overrides any value btnTarget_Click_1 stored, so edits or
                // whitespace in the box are reflected.
                Program.TargetLocation = txtFolder.Text.Trim();

                // Size mode runs SplitPSTALLAspose, which only shows a message and creates no
                // files.
                if (Program.SplitType == "Size")
                {
                    exportthread = new System.Threading.Thread(() => SplitPSTALLAspose());
                    exportthread.Start();

                }
                else if (Program.SplitType == "Folder")
               {
                    // This line runs on the UI thread, so the label is set directly rather than
                    // through SetMessage.
                    lblMessage.Text = "wait processing...";

                    exportthread = new System.Threading.Thread(() => SplitByFolderALL());

                    exportthread.Start();

                }
                else if (Program.SplitType == "Year")
                {
                    // These are the contact placement modes read by SplitFolderYearOnlyContacts.
                    // "All" copies each contact into every year file, "Latest" copies it into the
                    // highest year's file, and "Ignore" copies none.
                    if (rdContactsEvery.Checked)
                        Program.ContactsAddedType = "All";
                    else if (rdContactsFirst.Checked)
                        Program.ContactsAddedType = "Latest";
                    else if (rdContactsIgnore.Checked)
                        Program.ContactsAddedType = "Ignore";
                    // The checkbox is read here on the UI thread, so the worker uses the value as
                    // it was at click time.
                    IsIgnoreDeletedYear = chkIgnoreDeletedYear.Checked;

                    exportthread = new System.Threading.Thread(() => SplitByYear());

                    exportthread.Start();
                }
            }
            catch
            {
            }
        }

        private delegate void _SetGridView(string folder, string path);
        /// <summary>
        /// Adds one drop-down entry, with folder as the visible Text and path as the Value, and
        /// records the path in Program.arrAllFolders unless it is the "All Folders" placeholder.
        /// arrAllFolders therefore lists paths in the same depth-first order as the drop-down.
        /// </summary>
        private void SetGridView(string folder,string path)
        {
            try
            {
                if (drpFolder.InvokeRequired)
                {
                    _SetGridView SFinish = new _SetGridView(SetGridView);
                    this.Invoke(SFinish, new object[] { folder, path });
                }
                else
                {
                    ComboboxItem item = new ComboboxItem();
                    item.Text = folder;
                    item.Value = path;

                    drpFolder.Items.Add(item);
                    // Resetting to index 0 after each add keeps "All Folders" selected while the
                    // list grows.
                    drpFolder.SelectedIndex = 0;
                    drpFolder.DisplayMember = "Text";
                    drpFolder.ValueMember = "Value";
                    if(folder!="All Folders")
                        Program.arrAllFolders.Add(path);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on the worker thread for size mode and shows a message without reading or writing
        /// any PST.
        /// </summary>
        private void SplitPSTALLAspose()
        {
            try
            {
                
                MessageBox.Show("This functionality is available in full version only.");

            }
            catch
            {
            }
        }
        private delegate void _SetDropDown(string Text);
        /// <summary>
        /// Adds a plain string item to drpFolder on the UI thread and keeps the first entry
        /// selected.
        /// </summary>
        private void SetDropDown(string Text)
        {
            try
            {
                if (drpFolder.InvokeRequired)
                {
                    _SetDropDown SFinish = new _SetDropDown(SetDropDown);
                    this.Invoke(SFinish, new object[] { Text });
                }
                else
                {
                    drpFolder.Items.Add(Text);
                    drpFolder.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        private delegate void _SetMessage(string Text);
        /// <summary>
        /// Replaces lblMessage's text on the UI thread. Each call overwrites the previous status,
        /// so only the latest one stays visible.
        /// </summary>
        private void SetMessage(string Text)
        {
            try
            {
                if (lblMessage.InvokeRequired)
                {
                    _SetMessage SFinish = new _SetMessage(SetMessage);
                    this.Invoke(SFinish, new object[] { Text });
                }
                else
                {
                    lblMessage.Text = Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Worker for folder mode. For "All Folders" it calls SplitPSTFolder once per path in
        /// arrAllFolders, so every folder, subfolders included, gets its own output file. Otherwise
        /// it calls it once for the chosen folder. An exception ends the loop and skips the closing
        /// message.
        /// </summary>
        private void SplitByFolderALL()
        {
            try
            {
                SetProgressBar(true);

                // This compares against the string PreMethod stores for index 0, not against a
                // path.
                if (Program.SelectedFolder == "All Folders")
                {
                    foreach (string folder in Program.arrAllFolders)
                    {
                        {
                            // The check is case-insensitive and uses Contains, so folders nested
                            // under Deleted Items are skipped as well.
                            if (IsIgnoreDeleted)
                            {
                                if (folder.ToLower().Contains("deleted items"))
                                    continue;
                            }
                        }
                        // SplitPSTFolder and CreateFoldersPST both read the folder from
                        // Program.SelectedFolder, so it must be overwritten before each call.
                        // After the loop it still holds the last path.
                        Program.SelectedFolder = folder;
                        SplitPSTFolder();
                    }
                }
                else
                    SplitPSTFolder();

                // The progress bars switch back and the final status is posted only after every
                // folder has been handled.
                SetProgressBar(false);
                SetMessage("PST has been split.");
                MessageBox.Show("As you are using demo version, so maximum 10 items per folder will get processed." + Environment.NewLine
                     + "Click on buy to purchase the full version.");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies one source folder, named by Program.SelectedFolder, into a new PST under
        /// TargetLocation. The file name joins the path segments with '-'. For example,
        /// "\Inbox\Work" splits into {"", "Inbox", "Work"}, gives FName "Inbox-Work" and becomes
        /// "&lt;target&gt;\Inbox-Work.pst" after returnValidFileName. Both stores are disposed at
        /// the end, so the next folder starts fresh.
        /// </summary>
        public void SplitPSTFolder()
        {
            try
            {
                string PstFile = Program.GlobalPSTName;
                SetProgressBar(true);
                
                // Only .pst or .ost paths are processed, compared in lower case. Any other
                // extension returns without creating a file.
                if (!PstFile.ToLower().EndsWith(".pst") && !PstFile.ToLower().EndsWith(".ost"))
                    return;

                PersonalStorage FromPST = PersonalStorage.FromFile(PstFile);
                string[] fArr = Program.SelectedFolder.Split('\\');

                FolderInfo fInfo = FromPST.RootFolder;
                
                FolderInfo SourceFolder = null;
                string FName = string.Empty;
                // Index 0 is the empty text before the leading '\' of a full path, so the walk
                // starts at index 1.
                for (int i = 1; i < fArr.Length; i++)
                {
                    string Folder = fArr[i];
                    // On the first segment the walk starts from the root folder and then descends
                    // one level per segment.
                    if (SourceFolder == null)
                        SourceFolder = fInfo;
                    
                    SourceFolder = SourceFolder.GetSubFolder(Folder);
                    
                    FName += Folder +"-";
                }
                if (FName.EndsWith("-"))
                    FName = FName.Substring(0,FName.Length - 1);

                FName = Program.returnValidFileName(FName);
                string ftPST = Program.TargetLocation + "\\" + FName + ".pst";
                
                // In "Folder" mode CreateFoldersPST builds the same folder chain inside the new
                // file and returns its deepest folder, which receives the copied items.
                FolderInfo TargetFolder = CreateFoldersPST(FromPST, "Folder",ftPST);
                
                SplitFolderManualWD(PstFile, TargetFolder, SourceFolder, FromPST, 2);
                FromPST.Dispose();
                try
                {
                    // This closes the target file just written. Keeping it open would leave
                    // TargetPSTGlobal holding a disposed source's companion when the next folder
                    // creates a new one.
                    TargetPSTGlobal.Dispose();
                    TargetPSTGlobal = null;
                }
                catch
                { }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies up to the first 10 items of SourceFolder into fInfo, the target folder. The item
        /// type is chosen by fInfo's title-cased name: Contacts, Calendar, Tasks, Notes and Journal
        /// items are converted with ToMapiMessageItem and added as typed items, and everything else
        /// is added as a plain MapiMessage. A failed extract, cast or add skips that item without
        /// counting it.
        /// </summary>
        private void SplitFolderManualWD(string fileName, FolderInfo fInfo, FolderInfo SourceFolder, PersonalStorage SourcePST, int Type)
        {
            try
            {
                // ToTitleCase turns names such as "CALENDAR" or "calendar" into "Calendar", so the
                // branch tests below match regardless of case.
                string fileNameFolder = ToTitleCase(fInfo.DisplayName);
                string DriveFile = returnFileName(fileName);
                SetMessage("Processing " + DriveFile + "  [" + fileNameFolder + "]");

                MessageInfoCollection ListMInfo = null;
                // Folders with more than 10 items are read only from index 0 for 10 items. Smaller
                // folders are read whole.
                if (SourceFolder.ContentCount > 10)
                    ListMInfo = SourceFolder.GetContents(0,10);
                else
                {
                    ListMInfo = SourceFolder.GetContents();
                }

                for (int i = 0; i < ListMInfo.Count; i++)
                {
                     MessageInfo minfo = ListMInfo[i];

                    // The cast throws if an item in this folder is not of the expected type. The
                    // catch then skips the item and leaves count unchanged.
                    if (fileNameFolder == "Contacts")
                    {
                       try
                        {
                            MapiContact contact = (MapiContact)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            fInfo.AddMapiMessageItem(contact);
                            // The counter is pre-incremented and shared across all folders of the
                            // run. It is formatted in the singular only for the very first item.
                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }
                    }
                    else if (fileNameFolder == "Calendar")
                    {
                        try
                        {
                            MapiCalendar calendar = (MapiCalendar)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            fInfo.AddMapiMessageItem(calendar);
                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Tasks")
                    {
                        try
                        {
                            MapiTask task = (MapiTask)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            fInfo.AddMapiMessageItem(task);
                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Notes")
                    {
                        try
                        {
                            MapiNote note = (MapiNote)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            fInfo.AddMapiMessageItem(note);
                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Journal")
                    {
                        try
                        {
                            MapiJournal journal = (MapiJournal)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            fInfo.AddMapiMessageItem(journal);
                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else
                    {
                       // In the default branch a failed extract or add skips the item, so it is
                       // not counted.
                       try
                        {
                            // An item that cannot be extracted or added hits continue, which skips
                            // the counter update below.
                            MapiMessage message = null;
                            try
                            {
                                message = SourcePST.ExtractMessage(minfo);
                                fInfo.AddMessage(message);
                            }
                            catch
                            { continue; }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        { }

                    }
                     
                }


            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Makes sure a year file exists in listPst for year. If Program.arrYear has entries and
        /// year is not among them, nothing is created; callers then find no entry and their catch
        /// skips the item. A new file gets the top-level folder tree of the source, without items,
        /// through CreateFoldersPST and is closed straight away, so callers reopen it by path for
        /// each item.
        /// </summary>
        private void AddPSTYear(int year,PersonalStorage SourcePST)
        {
            try
            {
                if (Program.arrYear.Count > 0)
                {
                    if (!Program.arrYear.Contains(year))
                        return;
                }
                
                // MAXYEAR is raised before the duplicate check, so it tracks the highest year that
                // passed the filter even when its file already exists.
                if(year > MAXYEAR)
                    MAXYEAR = year;

                // The first four characters of a new GUID keep names distinct between runs into
                // the same directory, giving for example "Year_2015_3f2a.pst".
                string fileName = Program.TargetLocation + "\\Year_" + year.ToString()+"_"+ Guid.NewGuid().ToString().Substring(0,4).Trim() +".pst";
                PSTName ptna = listPst.Find(p => p.year == year);

                // Each year gets at most one file per run. A later call for the same year returns
                // here without creating a file.
                if (ptna != null)
                    return;
 
                CreateFoldersPST(SourcePST, "Year", fileName);

                PSTName pstName = new PSTName();
                pstName.FileName = fileName;
                pstName.year = year ;

                // The entry is recorded only after the file was created. If CreateFoldersPST
                // throws, its own catch hides the error and the entry is still added.
                listPst.Add(pstName);

                try
                {
                    // The new year file is closed so the per-item PersonalStorage.FromFile calls
                    // in the year methods can open it.
                    if (TargetPSTGlobal != null)
                    {
                        TargetPSTGlobal.Dispose();
                        TargetPSTGlobal = null;
                    }
                }
                catch
                {
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Worker for year mode. It passes every listed folder to SplitPSTFolderYear, which creates
        /// year files as dated items appear, and then does a separate contacts pass. The contacts
        /// pass must come last, because "All" copies contacts into every year file already in
        /// listPst and "Latest" relies on MAXYEAR, and both are settled only after the other
        /// folders have been read.
        /// </summary>
        private void SplitByYear()
        {
            try
            {
                SetProgressBar(true);

                foreach (string folder in Program.arrAllFolders)
                {
                    {
                        // Only the exact top-level path "\Deleted Items" is skipped. Its
                        // subfolders still appear in arrAllFolders and are processed.
                        if (IsIgnoreDeletedYear)
                        {
                            if (folder == "\\Deleted Items")
                                continue;
                        }
                    }
                    Program.SelectedFolder = folder;
                    SplitPSTFolderYear(Program.GlobalPSTName,String.Empty);
                }
                // The special name "Contacts" tells SplitPSTFolderYear to run the contacts-only
                // pass instead of a folder copy.
                SplitPSTFolderYear(Program.GlobalPSTName, "Contacts");
                
                SetProgressBar(false);
                SetMessage("PST has been split.");
                MessageBox.Show("As you are using demo version, so maximum 10 items per folder will get processed." + Environment.NewLine
                     + "Click on buy to purchase the full version.");
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// With FName "Contacts" it opens the source, takes the top-level Contacts folder and hands
        /// it to SplitFolderYearOnlyContacts. Otherwise it resolves Program.SelectedFolder in the
        /// source and, if the folder has any items, calls SplitFolderYear. The source store is
        /// opened and disposed once per call.
        /// </summary>
        public void SplitPSTFolderYear(string SourceFile,string FName)
        {
            try
            {
                if (FName == "Contacts")
                {

                    PersonalStorage pstF = PersonalStorage.FromFile(SourceFile);
                    // A store without a top-level Contacts folder simply gets no contacts pass.
                    FolderInfo Source = pstF.RootFolder.GetSubFolder("Contacts");
                    if(Source != null)
                        SplitFolderYearOnlyContacts(SourceFile, Source, pstF, 2);
                    pstF.Dispose();
                    return;
                }
                string PstFile = SourceFile;
                // The extension check applies only to the non-contacts path below.
                if (!PstFile.ToLower().EndsWith(".pst") && !PstFile.ToLower().EndsWith(".ost"))
                    return;

                PersonalStorage FromPST = PersonalStorage.FromFile(PstFile);

                FolderInfo SourceFolder = getFolderInfo(FromPST, Program.SelectedFolder);

                // Empty folders are skipped, since SplitFolderYear would create nothing for them.
                if(SourceFolder.ContentCount >0)
                    SplitFolderYear(PstFile, SourceFolder, FromPST, 2);
                FromPST.Dispose();


            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks a full path such as "\Inbox\Work" from the root of SourcePST, one GetSubFolder
        /// call per segment after the empty segment 0. A path without any '\' yields a single
        /// segment, the loop never runs, and null is returned. The same helper is used on the year
        /// files; that works because AddPSTYear gives them the source's folder tree.
        /// </summary>
        private FolderInfo getFolderInfo(PersonalStorage SourcePST,string path)
        {
            string[] fArr = path.Split('\\');

            FolderInfo fInfo = SourcePST.RootFolder;

            FolderInfo SourceFolder = null;
            for (int i = 1; i < fArr.Length; i++)
            {
                string Folder = fArr[i];
                if (SourceFolder == null)
                    SourceFolder = fInfo;

                SourceFolder = SourceFolder.GetSubFolder(Folder);
            }

            return SourceFolder;
        }
        /// <summary>
        /// Copies up to 10 items of SourceFolder into per-year files. The year comes from StartDate
        /// for calendar items and tasks, CreationDate for notes, StartTime for journal entries, and
        /// DeliveryTime for everything else, falling back to ClientSubmitTime. For each item it
        /// ensures the year file exists, opens it by path, finds the folder with the same full path
        /// and adds the item, then disposes the file. Typed items are counted even if adding to the
        /// year file failed.
        /// </summary>
        private void SplitFolderYear(string fileName, FolderInfo SourceFolder, PersonalStorage SourcePST, int Type)
        {
            try
            {
                
                string fileNameFolder = ToTitleCase(SourceFolder.DisplayName);

                string DriveFile = returnFileName(fileName);
                SetMessage("Processing " + DriveFile + "  [" + fileNameFolder + "]");
                
                MessageInfoCollection ListMInfo = null;
                if (SourceFolder.ContentCount > 10)
                    ListMInfo = SourceFolder.GetContents(0, 10);
                else
                {
                    ListMInfo = SourceFolder.GetContents();
                }

                for (int i = 0; i < ListMInfo.Count; i++)
                {
                    MessageInfo minfo = ListMInfo[i];

                    // Contacts have no date to split on here. They are handled by the separate
                    // pass in SplitFolderYearOnlyContacts.
                    if (fileNameFolder == "Contacts" || fileNameFolder == "Suggested Contacts")
                    { 
                        continue;
                    }
                    else if (fileNameFolder == "Calendar")
                    {
                        try
                        {
                            MapiCalendar calendar = (MapiCalendar)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();
                            // For example, a meeting starting in March 2016 goes to the Year_2016
                            // file, creating it on first use.
                            int year = calendar.StartDate.Year;

                            AddPSTYear(year,SourcePST);

                            PersonalStorage pss = null;
                            try
                            {
                                // Find returns null when AddPSTYear filtered the year out. The
                                // FromFile call then throws and the catch skips the add.
                                PSTName ptna = listPst.Find(p => p.year == year);

                                pss = PersonalStorage.FromFile(ptna.FileName);
                                // The destination is the folder with the same full path in the
                                // year file, so "\Calendar\Team" items land in "\Calendar\Team".
                                FolderInfo destFolder = getFolderInfo(pss, SourceFolder.RetrieveFullPath());

                                destFolder.AddMapiMessageItem(calendar);
                            }
                            catch
                            { }
                            // Each year file is closed after every single item, and the next item
                            // reopens whichever file it needs.
                            try
                            {
                                pss.Dispose();
                            }
                            catch
                            { }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Tasks")
                    {
                        try
                        {
                            MapiTask task = (MapiTask)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();
                            int year = task.StartDate.Year;

                            AddPSTYear(year, SourcePST);

                            PersonalStorage pss = null;
                            try
                            {
                                PSTName ptna = listPst.Find(p => p.year == year);

                                pss = PersonalStorage.FromFile(ptna.FileName);
                                FolderInfo destFolder = getFolderInfo(pss, SourceFolder.RetrieveFullPath());

                                destFolder.AddMapiMessageItem(task);
                            }
                            catch
                            { }
                            try
                            {
                                pss.Dispose();
                            }
                            catch
                            { }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Notes")
                    {
                        try
                        {
                            MapiNote note = (MapiNote)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();
                            // Notes are split by their creation date.
                            int year = note.CreationDate.Year;

                            AddPSTYear(year, SourcePST);

                            PersonalStorage pss = null;
                            try
                            {
                                PSTName ptna = listPst.Find(p => p.year == year);

                                pss = PersonalStorage.FromFile(ptna.FileName);
                                FolderInfo destFolder = getFolderInfo(pss, SourceFolder.RetrieveFullPath());

                                destFolder.AddMapiMessageItem(note);
                            }
                            catch
                            { }
                            try
                            {
                                pss.Dispose();
                            }
                            catch
                            { }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else if (fileNameFolder == "Journal")
                    {
                        try
                        {
                            MapiJournal journal = (MapiJournal)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();
                            // Journal entries are split by StartTime.
                            int year = journal.StartTime.Year;

                            AddPSTYear(year, SourcePST);

                            PersonalStorage pss = null;
                            try
                            {
                                PSTName ptna = listPst.Find(p => p.year == year);

                                pss = PersonalStorage.FromFile(ptna.FileName);
                                FolderInfo destFolder = getFolderInfo(pss, SourceFolder.RetrieveFullPath());

                                destFolder.AddMapiMessageItem(journal);
                            }
                            catch
                            { }
                            try
                            {
                                pss.Dispose();
                            }
                            catch
                            { }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        {
                        }


                    }
                    else
                    {
                        // This branch covers mail and any folder whose title-cased name is not one
                        // of the special kinds. Unlike the typed branches, it checks listPst
                        // itself before calling AddPSTYear.
                        try
                        {
                            PSTName ptna = null;

                            int Year = 0;
                            MapiMessage message = null;
                            PersonalStorage pss = null;

                            try
                            {
                                message = SourcePST.ExtractMessage(minfo);

                                try
                                {
                                    // If reading the dates throws, Year stays 0 and the item is
                                    // filed under year 0, subject to AddPSTYear's filter.
                                    Year = message.DeliveryTime.Year;

                                    // When the delivery year reads as 0 or 1900, the client submit
                                    // time is used instead.
                                    if (Year == 0 || Year == 1900)
                                        Year = message.ClientSubmitTime.Year;
                                }
                                catch
                                { }

                                ptna = listPst.Find(p => p.year == Year);

                                if (ptna == null)
                                {
                                    AddPSTYear(Year, SourcePST);
                                    ptna = listPst.Find(p => p.year == Year);
                                }

                                pss = PersonalStorage.FromFile(ptna.FileName);
                                FolderInfo destFolder = getFolderInfo(pss, SourceFolder.RetrieveFullPath());

                                // A failure anywhere in this block skips the add, but the item is
                                // still counted below, because the counter sits outside this inner
                                // try.
                                destFolder.AddMessage(message);
                            }
                            catch
                            { }

                            try
                            {
                                pss.Dispose();
                            }
                            catch
                            { }

                            int count1 = ++count;
                            if (count1 == 1)
                                SetSubMessage(count1.ToString() + " message processed");
                            else
                                SetSubMessage(count1.ToString() + " messages processed");
                        }
                        catch
                        { }

                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies up to 10 contacts from the top-level Contacts folder into the year files,
        /// according to Program.ContactsAddedType. "Latest" writes into MAXYEAR's file, "All"
        /// writes into every file in listPst, and "Ignore" writes nothing but still counts each
        /// contact. Targets are found by the folder's display name directly under the root. An
        /// exception outside the per-item try propagates to SplitPSTFolderYear.
        /// </summary>
        private void SplitFolderYearOnlyContacts(string fileName, FolderInfo SourceFolder, PersonalStorage SourcePST, int Type)
        {
            string fileNameFolder = ToTitleCase(SourceFolder.DisplayName);

            string DriveFile = returnFileName(fileName);
            SetMessage("Processing " + DriveFile + "  [" + fileNameFolder + "]");

            MessageInfoCollection ListMInfo = null;
            if (SourceFolder.ContentCount > 10)
                ListMInfo = SourceFolder.GetContents(0, 10);
            else
            {
                ListMInfo = SourceFolder.GetContents();
            }

            for (int i = 0; i < ListMInfo.Count; i++)
            {
                MessageInfo minfo = ListMInfo[i];

                // Only a folder whose title-cased name is exactly "Contacts" is processed. Any
                // other folder passed in copies nothing.
                if (fileNameFolder == "Contacts")
                {
                    try
                    {
                        {
                            MapiContact contact = (MapiContact)SourcePST.ExtractMessage(minfo).ToMapiMessageItem();

                            if (Program.ContactsAddedType == "Latest")
                            {
                                // When no dated item created a year file, one is made for
                                // Program.EndYear. PreMethod sets EndYear to 0, so such a file is
                                // named for year 0.
                                if(listPst.Count ==0)
                                {
                                    AddPSTYear(Program.EndYear, SourcePST);
                                }

                                PersonalStorage pss = null;
                                try
                                {
                                    // MAXYEAR is the highest year accepted by AddPSTYear in this
                                    // run. If no entry matches, FromFile throws and the contact is
                                    // skipped for this file.
                                    PSTName ptna = listPst.Find(p => p.year == MAXYEAR);

                                    pss = PersonalStorage.FromFile(ptna.FileName);
                                    FolderInfo destFolder = pss.RootFolder.GetSubFolder(SourceFolder.DisplayName);

                                    destFolder.AddMapiMessageItem(contact);
                                }
                                catch
                                { }
                                try
                                {
                                    pss.Dispose();
                                }
                                catch
                                { }
                            }
                            else if (Program.ContactsAddedType == "All")
                            {
                                // With no year files yet, one file is created for each year from
                                // StartYear to EndYear inclusive. With both at 0, that is a single
                                // year-0 file.
                                if (listPst.Count == 0)
                                {
                                    for (int ys = Program.StartYear; ys <= Program.EndYear; ys++)
                                    {
                                        AddPSTYear(ys, SourcePST);
                                    }
                                }

                                // Each contact is written once per year file. For example, with
                                // files for 2014 and 2016, every contact appears in both, but
                                // count still rises by one per contact.
                                foreach (PSTName ptna in listPst)
                                {
                                    PersonalStorage pss = null;
                                    try
                                    {
                                        pss = PersonalStorage.FromFile(ptna.FileName);
                                        FolderInfo destFolder = pss.RootFolder.GetSubFolder(SourceFolder.DisplayName);

                                        destFolder.AddMapiMessageItem(contact);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        pss.Dispose();
                                    }
                                    catch
                                    { }
                                }
                            }

                        }

                        int count1 = ++count;
                        if (count1 == 1)
                            SetSubMessage(count1.ToString() + " message processed");
                        else
                            SetSubMessage(count1.ToString() + " messages processed");
                    }
                    catch
                    {
                    }
                    continue;
                }
               
            }

        }
       
        /// <summary>
        /// Returns only the file-name part of path, for example "archive.pst" from
        /// "C:\mail\archive.pst". Any exception from Path.GetFileName yields an empty string.
        /// </summary>
        private string returnFileName(string path)
        {
            try
            {
                return System.IO.Path.GetFileName(path);

            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the MD5 digest of the text as uppercase hex pairs separated by hyphens, 47
        /// characters for the 16 digest bytes. Null or empty input returns an empty string.
        /// Encoding.Default is the machine's ANSI code page, so the same text can hash differently
        /// on machines with different code pages. On any exception the input is returned unchanged.
        /// </summary>
        public static string GetMD5Hash(string TextToHash)
        {
            try
            {
                if ((TextToHash == null) || (TextToHash.Length == 0))
                {
                    return string.Empty;
                }

                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] bytHash = System.Text.Encoding.Default.GetBytes(TextToHash);

                byte[] bytes = md5.ComputeHash(bytHash);

                return BitConverter.ToString(bytes);
            }
            catch
            {
                return TextToHash;
            }
        }
        /// <summary>
        /// Lowercases the text first because TextInfo.ToTitleCase leaves words in all capitals
        /// unchanged. This way "INBOX" becomes "Inbox" and "sent items" becomes "Sent Items" under
        /// the current culture. A null argument throws inside the try and returns null.
        /// </summary>
        private string ToTitleCase(string text)
        {
            try
            {
                return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());

            }
            catch
            {
                return text;
            }

        }

       /// <summary>
       /// Creates a new Unicode PST at TargetFileName, or at "Pst Storage&lt;n&gt;.pst" under
       /// TargetLocation when the name is empty, and lists the name in the list box. In "Folder"
       /// mode it builds the folder chain of Program.SelectedFolder and returns the deepest folder.
       /// In any other mode it copies the source's top-level folder tree, without items, and
       /// returns null. The new store stays open in TargetPSTGlobal for the caller to close.
       /// </summary>
       FolderInfo CreateFoldersPST(PersonalStorage FromPST, string TYPE,string TargetFileName)
        {
            try
            {
                try
                {
                    // Any earlier target is closed first, because TargetPSTGlobal can hold only
                    // one store.
                    if (TargetPSTGlobal != null)
                    {
                        TargetPSTGlobal.Dispose();
                        TargetPSTGlobal = null;
                    }
                }
                catch
                {
                }

                string PSTFileName = TargetFileName;
                if(PSTFileName == string.Empty)
                    PSTFileName = Program.TargetLocation + "\\" + "Pst Storage" + filecount.ToString() + ".pst";
                

                // The name is logged before creation, so it appears in the list even if Create
                // then fails.
                SetListBox(PSTFileName);
                filecount++;

                TargetPSTGlobal = PersonalStorage.Create(PSTFileName, FileFormatVersion.Unicode);

                FolderInfo fInfo1 = null;
                if (TYPE == "Folder")
                {
                    // Uses the same path split as SplitPSTFolder: index 0 is the empty text before
                    // the leading '\', so the folders begin at index 1.
                    string[] fArr = Program.SelectedFolder.Split('\\');

                    FolderInfo fInfo = TargetPSTGlobal.RootFolder;

                    // The new store starts empty, so each segment is added as a child of the
                    // previous one. For "\Inbox\Work" that creates Inbox and then Work under it,
                    // and returns Work.
                    for (int i = 1; i < fArr.Length; i++)
                    {
                        FolderInfo fInfo2 = fInfo.GetSubFolder(fArr[i]);

                        if(fInfo2 == null)
                            fInfo = fInfo.AddSubFolder(fArr[i]);
                    }
                    return fInfo;
                }
                else
                {
                    // Known top-level names are recreated with CreatePredefinedFolder and their
                    // standard folder type, so, for example, Calendar stays an appointments folder
                    // in each year file.
                    foreach (FolderInfo fInfo in FromPST.RootFolder.GetSubFolders())
                    {
                        

                        if (fInfo.DisplayName.ToLower() == "contacts")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                        else if (fInfo.DisplayName.ToLower() == "calendar")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                        else if (fInfo.DisplayName.ToLower() == "drafts")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                        else if (fInfo.DisplayName.ToLower() == "inbox")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                        else if (fInfo.DisplayName.ToLower() == "journal")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                        else if (fInfo.DisplayName.ToLower() == "notes")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Notes", StandardIpmFolder.Notes);
                        else if (fInfo.DisplayName.ToLower() == "outbox")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                        else if (fInfo.DisplayName.ToLower() == "sent items")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                        else if (fInfo.DisplayName.ToLower() == "tasks")
                            fInfo1 = TargetPSTGlobal.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);

                        // A plain folder is added when none with the source's exact name exists
                        // yet. This covers any name outside the predefined list.
                        if (TargetPSTGlobal.RootFolder.GetSubFolder(fInfo.DisplayName) == null)
                            fInfo1 = TargetPSTGlobal.RootFolder.AddSubFolder(fInfo.DisplayName);
                        // When nothing was created or added for the first folder, the title-cased
                        // name is looked up instead.
                        if (fInfo1 == null)
                            fInfo1 = TargetPSTGlobal.RootFolder.GetSubFolder(ToTitleCase(fInfo.DisplayName));

                        // Subfolders are mirrored below the target folder chosen above, so
                        // getFolderInfo can later find the same full paths in the new file.
                        if (fInfo.HasSubFolders)
                            AddSubFolderPST(fInfo, fInfo1);
                    }
                }
            }
            catch
            {
            }
            // Year mode ends up here, and so does any exception, which callers receive as null.
            return null;
        }

        /// <summary>
        /// Recursively adds a child under TargetFolder for each subfolder of SourceFolder, copying
        /// folder names only and no items. An exception stops the copy at that point and leaves the
        /// rest of the tree out.
        /// </summary>
        private void AddSubFolderPST(FolderInfo SourceFolder, FolderInfo TargetFolder)
        {
            try
            {
                FolderInfo fInfo;
                foreach (FolderInfo fInfo1 in SourceFolder.GetSubFolders())
                {
                    fInfo = TargetFolder.AddSubFolder(fInfo1.DisplayName);

                    if (fInfo1.HasSubFolders)
                    {
                        AddSubFolderPST(fInfo1, fInfo);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles the end of one output chunk. It posts the item total of the last destination
        /// folder, resets the folder tracking, then posts the chunk's file name and adds it to the
        /// list box. The chunk message immediately replaces the summary in lblMessage.
        /// </summary>
        private void PstSplit_OnStorageProcessed(object sender, StorageProcessedEventArgs e)
        {
            try
            {
                // currentFolder is null when no item moved since the last chunk, so no zero-item
                // summary is posted.
                if (currentFolder != null)
                {
                    SetMessage("Added " + messageCount.ToString() + " messages to " + currentFolder);
                }

                messageCount = 0;
                currentFolder = null;

                SetMessage("*** The chunk is processed:  " + e.FileName);
                SetListBox(e.FileName);
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Counts moved items per destination folder and posts a summary when the destination
        /// changes. For example, three items into "\Inbox" followed by one into "\Sent Items" posts
        /// "Added 3 messages to \Inbox" when the fourth arrives, and the count restarts at 1 for
        /// "\Sent Items".
        /// </summary>
        private void PstSplit_OnItemMoved(object sender, ItemMovedEventArgs e)
        {
            try
            {
                // The first item after a reset claims its own folder, so the comparison below does
                // not fire on it.
                if (currentFolder == null)
                {
                    currentFolder = e.DestinationFolder.RetrieveFullPath();
                }               
                string newFolder = e.DestinationFolder.RetrieveFullPath();
                
                if (currentFolder != newFolder )
                {
                    SetMessage("    Added " + messageCount.ToString() + " messages to " + currentFolder);
                    messageCount = 0;
                    currentFolder = newFolder;
                }
                
                // The count runs after any switch, so the item that caused the switch is counted
                // toward the new folder.
                messageCount++;
            
            }
            catch
            {
            }
        }

        private delegate void _SetSubMessage(string Text);
        /// <summary>
        /// Replaces lblSubMessage's text on the UI thread. The copy loops call it once per item
        /// with the running count.
        /// </summary>
        private void SetSubMessage(string Text)
        {
            try
            {
                if (lblSubMessage.InvokeRequired)
                {
                    _SetSubMessage SFinish = new _SetSubMessage(SetSubMessage);
                    this.Invoke(SFinish, new object[] { Text });
                }
                else
                {
                    lblSubMessage.Text = Text;
                }
            }
            catch
            {
            }
        }
        private delegate void _SetListBox(string Text);
        /// <summary>
        /// Appends a line to listBox1 on the UI thread. CreateFoldersPST uses it to list each
        /// created file name.
        /// </summary>
        private void SetListBox(string Text)
        {
            try
            {
                if (listBox1.InvokeRequired)
                {
                    _SetListBox SFinish = new _SetListBox(SetListBox);
                    this.Invoke(SFinish, new object[] { Text });
                }
                else
                {
                    listBox1.Items.Add(Text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a message whenever "By Size" is clicked. The CheckedChanged handler still runs, so
        /// the size panel appears anyway.
        /// </summary>
        private void rdSize_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This functionality is available in full version only.");
        }

        /// <summary>
        /// Disposes designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitFirstForm));
            this.pnlFolder = new System.Windows.Forms.Panel();
            this.drpFolder = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.btnSplitNow = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lblList = new System.Windows.Forms.Label();
            this.lblMess = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.rdContactsIgnore = new System.Windows.Forms.RadioButton();
            this.rdContactsFirst = new System.Windows.Forms.RadioButton();
            this.rdContactsEvery = new System.Windows.Forms.RadioButton();
            this.chkIgnoreDeletedYear = new System.Windows.Forms.CheckBox();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.rdSize = new System.Windows.Forms.RadioButton();
            this.rdFolder = new System.Windows.Forms.RadioButton();
            this.rdYear = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.drpSize = new System.Windows.Forms.ComboBox();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.pnlSize = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.TextBox();
            this.lblSubMessage = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pnlFolder.SuspendLayout();
            this.pnlYear.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFolder
            // 
            this.pnlFolder.Controls.Add(this.drpFolder);
            this.pnlFolder.Controls.Add(this.label6);
            this.pnlFolder.Location = new System.Drawing.Point(99, 471);
            this.pnlFolder.Name = "pnlFolder";
            this.pnlFolder.Size = new System.Drawing.Size(269, 36);
            this.pnlFolder.TabIndex = 15;
            // 
            // drpFolder
            // 
            this.drpFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpFolder.FormattingEnabled = true;
            this.drpFolder.Items.AddRange(new object[] {
            "All Folders"});
            this.drpFolder.Location = new System.Drawing.Point(79, 7);
            this.drpFolder.Name = "drpFolder";
            this.drpFolder.Size = new System.Drawing.Size(180, 21);
            this.drpFolder.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Select Folder";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "(Pst Files) *.pst | *.pst";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(14, 351);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(646, 10);
            this.progressBar2.Step = 1;
            this.progressBar2.TabIndex = 33;
            // 
            // btnSplitNow
            // 
            this.btnSplitNow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSplitNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnSplitNow.Image = ((System.Drawing.Image)(resources.GetObject("btnSplitNow.Image")));
            this.btnSplitNow.Location = new System.Drawing.Point(294, 424);
            this.btnSplitNow.Name = "btnSplitNow";
            this.btnSplitNow.Size = new System.Drawing.Size(125, 32);
            this.btnSplitNow.TabIndex = 34;
            this.btnSplitNow.Text = "Split Now";
            this.btnSplitNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSplitNow.UseVisualStyleBackColor = true;
            this.btnSplitNow.Click += new System.EventHandler(this.btnSplitNow_Click);
            // 
            // txtFolder
            // 
            this.txtFolder.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtFolder.Location = new System.Drawing.Point(115, 52);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(436, 25);
            this.txtFolder.TabIndex = 37;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(5, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 17);
            this.label7.TabIndex = 38;
            this.label7.Text = "Output Directory";
            // 
            // btnTarget
            // 
            this.btnTarget.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTarget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnTarget.Image = ((System.Drawing.Image)(resources.GetObject("btnTarget.Image")));
            this.btnTarget.Location = new System.Drawing.Point(560, 52);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(94, 23);
            this.btnTarget.TabIndex = 39;
            this.btnTarget.Text = "Browse";
            this.btnTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTarget.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click_1);
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblList.Location = new System.Drawing.Point(14, 154);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(98, 17);
            this.lblList.TabIndex = 35;
            this.lblList.Text = "List of files split";
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.Color.LightGray;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMess.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblMess.ForeColor = System.Drawing.Color.Green;
            this.lblMess.Location = new System.Drawing.Point(10, 101);
            this.lblMess.Multiline = true;
            this.lblMess.Name = "lblMess";
            this.lblMess.ReadOnly = true;
            this.lblMess.Size = new System.Drawing.Size(440, 52);
            this.lblMess.TabIndex = 40;
            // 
            // listBox1
            // 
            this.listBox1.BackColor = System.Drawing.Color.White;
            this.listBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 17;
            this.listBox1.Location = new System.Drawing.Point(14, 172);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(650, 157);
            this.listBox1.TabIndex = 36;
            // 
            // rdContactsIgnore
            // 
            this.rdContactsIgnore.AutoSize = true;
            this.rdContactsIgnore.Enabled = false;
            this.rdContactsIgnore.Location = new System.Drawing.Point(253, 1);
            this.rdContactsIgnore.Name = "rdContactsIgnore";
            this.rdContactsIgnore.Size = new System.Drawing.Size(195, 21);
            this.rdContactsIgnore.TabIndex = 3;
            this.rdContactsIgnore.Text = "Ignore Contacts to be added";
            this.rdContactsIgnore.UseVisualStyleBackColor = true;
            // 
            // rdContactsFirst
            // 
            this.rdContactsFirst.AutoSize = true;
            this.rdContactsFirst.Enabled = false;
            this.rdContactsFirst.Location = new System.Drawing.Point(7, 22);
            this.rdContactsFirst.Name = "rdContactsFirst";
            this.rdContactsFirst.Size = new System.Drawing.Size(232, 21);
            this.rdContactsFirst.TabIndex = 4;
            this.rdContactsFirst.Text = "Merge all contacts in latest split file";
            this.rdContactsFirst.UseVisualStyleBackColor = true;
            // 
            // rdContactsEvery
            // 
            this.rdContactsEvery.AutoSize = true;
            this.rdContactsEvery.Checked = true;
            this.rdContactsEvery.Enabled = false;
            this.rdContactsEvery.Location = new System.Drawing.Point(7, 3);
            this.rdContactsEvery.Name = "rdContactsEvery";
            this.rdContactsEvery.Size = new System.Drawing.Size(232, 21);
            this.rdContactsEvery.TabIndex = 5;
            this.rdContactsEvery.TabStop = true;
            this.rdContactsEvery.Text = "Merge all contacts in every split file";
            this.rdContactsEvery.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreDeletedYear
            // 
            this.chkIgnoreDeletedYear.AutoSize = true;
            this.chkIgnoreDeletedYear.Location = new System.Drawing.Point(254, 22);
            this.chkIgnoreDeletedYear.Name = "chkIgnoreDeletedYear";
            this.chkIgnoreDeletedYear.Size = new System.Drawing.Size(155, 21);
            this.chkIgnoreDeletedYear.TabIndex = 27;
            this.chkIgnoreDeletedYear.Text = "Ignore Deleted Folder";
            this.chkIgnoreDeletedYear.UseVisualStyleBackColor = true;
            // 
            // pnlYear
            // 
            this.pnlYear.Controls.Add(this.chkIgnoreDeletedYear);
            this.pnlYear.Controls.Add(this.rdContactsEvery);
            this.pnlYear.Controls.Add(this.rdContactsFirst);
            this.pnlYear.Controls.Add(this.rdContactsIgnore);
            this.pnlYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlYear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlYear.Location = new System.Drawing.Point(14, 99);
            this.pnlYear.Name = "pnlYear";
            this.pnlYear.Size = new System.Drawing.Size(648, 46);
            this.pnlYear.TabIndex = 41;
            // 
            // rdSize
            // 
            this.rdSize.AutoSize = true;
            this.rdSize.Location = new System.Drawing.Point(20, 17);
            this.rdSize.Name = "rdSize";
            this.rdSize.Size = new System.Drawing.Size(70, 21);
            this.rdSize.TabIndex = 0;
            this.rdSize.Text = "By  Size";
            this.rdSize.UseVisualStyleBackColor = true;
            this.rdSize.CheckedChanged += new System.EventHandler(this.rdSize_CheckedChanged);
            this.rdSize.Click += new System.EventHandler(this.rdSize_Click);
            // 
            // rdFolder
            // 
            this.rdFolder.AutoSize = true;
            this.rdFolder.Checked = true;
            this.rdFolder.Location = new System.Drawing.Point(118, 15);
            this.rdFolder.Name = "rdFolder";
            this.rdFolder.Size = new System.Drawing.Size(84, 21);
            this.rdFolder.TabIndex = 2;
            this.rdFolder.TabStop = true;
            this.rdFolder.Text = "By  Folder";
            this.rdFolder.UseVisualStyleBackColor = true;
            this.rdFolder.CheckedChanged += new System.EventHandler(this.rdSize_CheckedChanged);
            // 
            // rdYear
            // 
            this.rdYear.AutoSize = true;
            this.rdYear.Location = new System.Drawing.Point(225, 15);
            this.rdYear.Name = "rdYear";
            this.rdYear.Size = new System.Drawing.Size(73, 21);
            this.rdYear.TabIndex = 3;
            this.rdYear.Text = "By  Year";
            this.rdYear.UseVisualStyleBackColor = true;
            this.rdYear.CheckedChanged += new System.EventHandler(this.rdSize_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdYear);
            this.groupBox2.Controls.Add(this.rdFolder);
            this.groupBox2.Controls.Add(this.rdSize);
            this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.groupBox2.Location = new System.Drawing.Point(4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 43);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Splitting Options";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "Enter Size";
            // 
            // drpSize
            // 
            this.drpSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpSize.FormattingEnabled = true;
            this.drpSize.Items.AddRange(new object[] {
            "MB",
            "GB"});
            this.drpSize.Location = new System.Drawing.Point(163, 9);
            this.drpSize.Name = "drpSize";
            this.drpSize.Size = new System.Drawing.Size(51, 25);
            this.drpSize.TabIndex = 12;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(68, 10);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(58, 25);
            this.txtSize.TabIndex = 11;
            // 
            // pnlSize
            // 
            this.pnlSize.Controls.Add(this.txtSize);
            this.pnlSize.Controls.Add(this.drpSize);
            this.pnlSize.Controls.Add(this.label3);
            this.pnlSize.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlSize.Location = new System.Drawing.Point(385, 7);
            this.pnlSize.Name = "pnlSize";
            this.pnlSize.Size = new System.Drawing.Size(221, 39);
            this.pnlSize.TabIndex = 13;
            this.pnlSize.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.LightGray;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblMessage.Location = new System.Drawing.Point(17, 376);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(637, 27);
            this.lblMessage.TabIndex = 42;
            this.lblMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSubMessage
            // 
            this.lblSubMessage.BackColor = System.Drawing.Color.LightGray;
            this.lblSubMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSubMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSubMessage.Location = new System.Drawing.Point(17, 424);
            this.lblSubMessage.Multiline = true;
            this.lblSubMessage.Name = "lblSubMessage";
            this.lblSubMessage.Size = new System.Drawing.Size(236, 32);
            this.lblSubMessage.TabIndex = 43;
            this.lblSubMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 350);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(646, 10);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 44;
            this.progressBar1.Visible = false;
            // 
            // SplitFirstForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(666, 462);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblSubMessage);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlYear);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.btnTarget);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.btnSplitNow);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.pnlSize);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlFolder);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitFirstForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Split Outlook PST";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplitFirstForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlFolder.ResumeLayout(false);
            this.pnlFolder.PerformLayout();
            this.pnlYear.ResumeLayout(false);
            this.pnlYear.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlSize.ResumeLayout(false);
            this.pnlSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
