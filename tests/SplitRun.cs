using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;

namespace SplitPstGardeLio.Tests
{
    /// <summary>
    /// Drives the main window from behind the licence step, with the form's own methods, and reads
    /// the split files back through the stand-in.
    /// </summary>
    static class SplitRun
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(SplitFirstForm form, string name)
        {
            return (T)typeof(SplitFirstForm).GetField(name, Private).GetValue(form);
        }

        public static void Call(SplitFirstForm form, string method, params object[] args)
        {
            typeof(SplitFirstForm).GetMethod(method, Private).Invoke(form, args);
        }

        /// <summary>
        /// The steps of Form1_Load that follow the licence, with the source file chosen.
        /// </summary>
        public static SplitFirstForm LoadedForm(string source = "Source.pst")
        {
            SplitFirstForm form = new SplitFirstForm();
            Field<ComboBox>(form, "drpSize").SelectedIndex = 0;
            Field<ComboBox>(form, "drpFolder").Items.Clear();
            Program.GlobalPSTName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source);
            Call(form, "FillGridview");
            return form;
        }

        public static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "split-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Clicks a button's handler on its own thread, closes the first dialog that it or its
        /// split thread shows and waits for both threads. Returns the dialog's message (its title
        /// when it is no message box), or null when none showed.
        /// </summary>
        public static string Click(SplitFirstForm form, string handler)
        {
            Thread click = new Thread(() => Call(form, handler, form, EventArgs.Empty));
            click.Start();
            Form dialog = null;
            Stopwatch watch = Stopwatch.StartNew();
            while (dialog == null && watch.Elapsed < TimeSpan.FromSeconds(60)
                && (click.IsAlive || (Field<Thread>(form, "exportthread")?.IsAlive ?? false)))
            {
                Thread.Sleep(20);
                if (Application.OpenForms.Count > 0)
                    dialog = Application.OpenForms[0];
            }
            string shown = null;
            if (dialog != null)
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
                shown = text == null ? dialog.Text : (string)text.GetValue(dialog);
                dialog.Invoke(new MethodInvoker(dialog.Close));
            }
            click.Join();
            Field<Thread>(form, "exportthread")?.Join();
            return shown;
        }

        /// <summary>
        /// Each split file of the directory by its name without the random suffix, such as
        /// "Inbox-Work" or "Year_2020".
        /// </summary>
        public static Dictionary<string, string> Files(string dir)
        {
            return Directory.GetFiles(dir).ToDictionary(f => Path.GetFileNameWithoutExtension(f).Substring(0, Path.GetFileNameWithoutExtension(f).Length - 5));
        }

        /// <summary>
        /// A file's items counted by folder path and type, such as "\Inbox:MapiMessage=3, \Notes:MapiNote=1".
        /// </summary>
        public static string Items(string file)
        {
            PersonalStorage pst = PersonalStorage.FromFile(file);
            List<string> items = new List<string>();
            Collect(pst, pst.RootFolder, items, null);
            pst.Dispose();
            return string.Join(", ", items.GroupBy(i => i).OrderBy(g => g.Key, StringComparer.Ordinal).Select(g => g.Key + "=" + g.Count()));
        }

        /// <summary>
        /// A file's folder paths, parents first.
        /// </summary>
        public static List<string> Folders(string file)
        {
            PersonalStorage pst = PersonalStorage.FromFile(file);
            List<string> folders = new List<string>();
            Collect(pst, pst.RootFolder, null, folders);
            pst.Dispose();
            return folders;
        }

        static void Collect(PersonalStorage pst, FolderInfo folder, List<string> items, List<string> folders)
        {
            foreach (MessageInfo info in folder.GetContents())
                items?.Add(folder.RetrieveFullPath() + ":" + pst.ExtractMessage(info).ToMapiMessageItem().GetType().Name);
            foreach (FolderInfo sub in folder.GetSubFolders())
            {
                folders?.Add(sub.RetrieveFullPath());
                Collect(pst, sub, items, folders);
            }
        }
    }
}
