/*
 * Keeps the run's shared settings as public static fields of Program, starts the first form, and
 * defines plain classes that hold record values through property pairs. Main enables visual
 * styles, sets text rendering and then blocks in Application.Run until SplitFirstForm closes. The
 * static fields have no locking or validation, so any code can change them at any time and every
 * later reader sees that change. returnValidFileName builds a file name by adding a short random
 * suffix and then removing every character the file system forbids. The record classes only store
 * values: no setter checks or converts anything, so strings stay null and integers stay 0 until
 * assigned.
 */
using System;

using System.IO;
using System.Windows.Forms;

using System.Collections;

namespace SplitPstGardeLio
{
    /// <summary>
    /// Static, so each field below exists once per process; a value set in one place is what every
    /// other place reads next, with no per-form copy.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Wraps the private field _ContactsAddedType. Unlike the other string settings, that
        /// field starts as null, not string.Empty, so readers must allow for null until it is set.
        /// </summary>
        public static string ContactsAddedType
        {
            get { return _ContactsAddedType; }
            set { _ContactsAddedType = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so an emptiness test works before anything
        /// assigns it.
        /// </summary>
        public static string GlobalPSTName = string.Empty;

        /// <summary>
        /// GetTempPath returns the user's temp folder with a trailing directory separator, so a
        /// file name can be appended directly. The value is read once when Program is first used,
        /// so later changes to the TMP or TEMP variables are not seen.
        /// </summary>
        public static string SpecialFolder = System.IO.Path.GetTempPath();

        #region " pubilc strings "
        /// <summary>
        /// Starts as string.Empty; the accepted values are not checked here, so any string can be
        /// stored.
        /// </summary>
        public static string SplitType = string.Empty;

        /// <summary>
        /// Empty until assigned; nothing here checks that the path exists or is writable.
        /// </summary>
        public static string TargetLocation = string.Empty;

        /// <summary>
        /// Declared as long, so values above int's limit of 2,147,483,647 fit; 0 is the state
        /// before anything assigns it.
        /// </summary>
        public static long SplitFileSize = 0;

        /// <summary>
        /// Starts as string.Empty, so an unset selection reads as an empty string, not null.
        /// </summary>
        public static string SelectedFolder = string.Empty;

        /// <summary>
        /// StartYear and EndYear both stay at 0 until set. Nothing here keeps StartYear at or
        /// below EndYear.
        /// </summary>
        public static int StartYear = 0;

        public static int EndYear = 0;

        /// <summary>
        /// Nullable, so null rather than DateTime.MinValue marks that no date was set. Readers must
        /// check HasValue first, because reading Value while it is null throws
        /// InvalidOperationException.
        /// </summary>
        public static DateTime? SplitDate;
        #endregion
        private static string _ContactsAddedType;

        /// <summary>
        /// ArrayList stores items as object, so every read needs a cast, and an element of the
        /// wrong type fails only at that cast. The list is created once and keeps its items until
        /// some code clears it.
        /// </summary>
        public static ArrayList arrAllFolders = new ArrayList();

        /// <summary>
        /// Separate from arrAllFolders; nothing here keeps the two lists consistent, so each must
        /// be filled and cleared on its own.
        /// </summary>
        public static ArrayList arrNoEmptyFolders = new ArrayList();

        /// <summary>
        /// Untyped like the other lists, so the element type is whatever its writers add; it starts
        /// empty and persists for the whole run.
        /// </summary>
        public static ArrayList arrYear = new ArrayList();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, or controls already built are not drawn with
            // visual styles.
            Application.EnableVisualStyles();
            // Must be called before the first window is created, otherwise it throws
            // InvalidOperationException. Passing false selects GDI-based TextRenderer drawing for
            // controls that support both modes.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until SplitFirstForm closes. The static settings below stay alive for the whole run
            // and are shared by every form.
            Application.Run(new SplitFirstForm());
        }

        /// <summary>
        /// Returns the base name with "_" and four random hex characters appended, then with every
        /// invalid file-name or path character removed. For example, "Q1/Q2" becomes something like
        /// "Q1Q2_3fa1". Each call yields a new suffix, so the same input gives a different result
        /// each time.
        /// </summary>
        public static string returnValidFileName(string filename)
        {
            try
            {
                // The default GUID text begins with eight hex digits, so Substring(0, 4) always
                // gets four hex characters and Trim has nothing to remove. With only 65,536
                // possible suffixes, two calls can still produce the same name. A null filename
                // concatenates as empty, giving just "_" plus the suffix.
                filename = filename + "_" + Guid.NewGuid().ToString().Substring(0, 4).Trim();

                // Joins both invalid-character sets into one string. Some characters appear in
                // both, which does no harm because the second Replace for that character finds
                // nothing left.
                string dfp = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                foreach (char c in dfp)
                {
                    // Characters are removed, not replaced, so the name gets shorter. The
                    // underscore and hex suffix are never in either invalid set, so they always
                    // survive; an input made only of invalid characters ends up as just "_" plus
                    // the suffix.
                    filename = filename.Replace(c.ToString(), "");
                }
                return filename;
            }
            catch
            {
                // Returns filename as it stood when the exception occurred, which may already
                // carry the suffix and be only partly cleaned.
                return filename;
            }
        }
    }


    /// <summary>
    /// Pairs a file name with a year. Nothing links the two or checks that the name is valid;
    /// FileName is null and year is 0 until set.
    /// </summary>
    public class PSTName
    {
        private string _FileName;

        private int _year;

        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }

        /// <summary>
        /// Property name kept as written; it returns the int exactly as stored, with no range
        /// check.
        /// </summary>
        public int year
        {
            get
            {
                return _year;
            }
            set
            {
                _year = value;
            }
        }
    }

    /// <summary>
    /// Holds one contact's text fields. Home and business addresses exist both as a single string
    /// and as separate city, street, postal code, state and country parts, and nothing keeps the
    /// single string and the parts in step.
    /// </summary>
    public class ContactsClass
    {
        private string _FolderType;

        /// <summary>
        /// _Incr and _SNo are independent ints, both 0 until set; nothing here increments them or
        /// relates one to the other.
        /// </summary>
        private int _Incr;

        private int _SNo;

        private string _FullName;

        private string _Company;

        private string _Email;

        private string _JobTitle;

        private string _WebPageAddress;

        private string _BusinessAddress;

        private string _BusinessPhoneNo;

        private string _HomePhoneNo;

        private string _BusinessFaxNo;

        private string _MobilePhoneNo;

        private string _HomeAddress;

        private string _WorkAddress_City;

        private string _WorkAddress_Address;

        private string _WorkAddress_Country;

        private string _WorkAddress_PostalCode;

        private string _WorkAddress_StateOrProvince;

        private string _WorkAddress_Street;

        private string _DepartmentName;

        private string _HomeAddress_City;

        private string _HomeAddress_Country;

        private string _HomeAddress_PostalCode;

        private string _HomeAddress_StateOrProvince;

        private string _HomeAddress_Street;

        private string _HomeFax;

        /// <summary>
        /// FolderType is free text; no setter restricts it to a fixed set of values.
        /// </summary>
        public string FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }

        public int Incr
        {
            get
            {
                return _Incr;
            }
            set
            {
                _Incr = value;
            }
        }

        public int SNo
        {
            get
            {
                return _SNo;
            }
            set
            {
                _SNo = value;
            }
        }

        public string FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                _FullName = value;
            }
        }

        public string Company
        {
            get
            {
                return _Company;
            }
            set
            {
                _Company = value;
            }
        }

        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
            }
        }

        public string JobTitle
        {
            get
            {
                return _JobTitle;
            }
            set
            {
                _JobTitle = value;
            }
        }

        public string WebPageAddress
        {
            get
            {
                return _WebPageAddress;
            }
            set
            {
                _WebPageAddress = value;
            }
        }

        public string BusinessAddress
        {
            get
            {
                return _BusinessAddress;
            }
            set
            {
                _BusinessAddress = value;
            }
        }

        public string BusinessPhoneNo
        {
            get
            {
                return _BusinessPhoneNo;
            }
            set
            {
                _BusinessPhoneNo = value;
            }
        }

        public string HomePhoneNo
        {
            get
            {
                return _HomePhoneNo;
            }
            set
            {
                _HomePhoneNo = value;
            }
        }

        public string BusinessFaxNo
        {
            get
            {
                return _BusinessFaxNo;
            }
            set
            {
                _BusinessFaxNo = value;
            }
        }

        public string MobilePhoneNo
        {
            get
            {
                return _MobilePhoneNo;
            }
            set
            {
                _MobilePhoneNo = value;
            }
        }

        public string HomeAddress
        {
            get
            {
                return _HomeAddress;
            }
            set
            {
                _HomeAddress = value;
            }
        }

        public string WorkAddress_City
        {
            get
            {
                return _WorkAddress_City;
            }
            set
            {
                _WorkAddress_City = value;
            }
        }

        public string WorkAddress_Address
        {
            get
            {
                return _WorkAddress_Address;
            }
            set
            {
                _WorkAddress_Address = value;
            }
        }

        public string WorkAddress_Country
        {
            get
            {
                return _WorkAddress_Country;
            }
            set
            {
                _WorkAddress_Country = value;
            }
        }

        public string WorkAddress_PostalCode
        {
            get
            {
                return _WorkAddress_PostalCode;
            }
            set
            {
                _WorkAddress_PostalCode = value;
            }
        }

        public string WorkAddress_StateOrProvince
        {
            get
            {
                return _WorkAddress_StateOrProvince;
            }
            set
            {
                _WorkAddress_StateOrProvince = value;
            }
        }

        public string WorkAddress_Street
        {
            get
            {
                return _WorkAddress_Street;
            }
            set
            {
                _WorkAddress_Street = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return _DepartmentName;
            }
            set
            {
                _DepartmentName = value;
            }
        }

        public string HomeAddress_City
        {
            get
            {
                return _HomeAddress_City;
            }
            set
            {
                _HomeAddress_City = value;
            }
        }

        public string HomeAddress_Country
        {
            get
            {
                return _HomeAddress_Country;
            }
            set
            {
                _HomeAddress_Country = value;
            }
        }

        public string HomeAddress_PostalCode
        {
            get
            {
                return _HomeAddress_PostalCode;
            }
            set
            {
                _HomeAddress_PostalCode = value;
            }
        }

        public string HomeAddress_StateOrProvince
        {
            get
            {
                return _HomeAddress_StateOrProvince;
            }
            set
            {
                _HomeAddress_StateOrProvince = value;
            }
        }

        public string HomeAddress_Street
        {
            get
            {
                return _HomeAddress_Street;
            }
            set
            {
                _HomeAddress_Street = value;
            }
        }

        public string HomeFax
        {
            get
            {
                return _HomeFax;
            }
            set
            {
                _HomeFax = value;
            }
        }
    }

    /// <summary>
    /// Holds one item's To, From, Subject, Body, Header and Additional text as plain strings.
    /// Recipient lists, if any, stay as one unsplit string.
    /// </summary>
    public class InBoxJournalClass
    {
        private string _FolderType;

        private int _Incr;

        private int _SNo;


        private string _To;

        private string _From;

        private string _Subject;

        /// <summary>
        /// GUID is kept as a string, not System.Guid, so its format is whatever the setter received
        /// and equality is ordinal string comparison.
        /// </summary>
        private string _GUID;

        private string _Body;

        private string _Header;

        private string _Additional;

        /// <summary>
        /// The date is a string, not DateTime, so sorting or comparing by it is textual unless the
        /// reader parses it first.
        /// </summary>
        private string _DDate;

        public string FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }

        public int Incr
        {
            get
            {
                return _Incr;
            }
            set
            {
                _Incr = value;
            }
        }

        public int SNo
        {
            get
            {
                return _SNo;
            }
            set
            {
                _SNo = value;
            }
        }

        public string To
        {
            get
            {
                return _To;
            }
            set
            {
                _To = value;
            }
        }

        public string From
        {
            get
            {
                return _From;
            }
            set
            {
                _From = value;
            }
        }

        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        public string GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                _GUID = value;
            }
        }

        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
            }
        }

        public string Header
        {
            get
            {
                return _Header;
            }
            set
            {
                _Header = value;
            }
        }

        public string Additional
        {
            get
            {
                return _Additional;
            }
            set
            {
                _Additional = value;
            }
        }

        public string DDate
        {
            get
            {
                return _DDate;
            }
            set
            {
                _DDate = value;
            }
        }
    }

    /// <summary>
    /// Keeps a subject, body and string date alongside the shared FolderType, Incr and SNo fields;
    /// all strings are null until assigned.
    /// </summary>
    public class NotesClass
    {
        private string _FolderType;

        private int _Incr;

        private int _SNo;

        private string _Subject;

        private string _Body;

        private string _DDate;

        public string FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }

        public int Incr
        {
            get
            {
                return _Incr;
            }
            set
            {
                _Incr = value;
            }
        }

        public int SNo
        {
            get
            {
                return _SNo;
            }
            set
            {
                _SNo = value;
            }
        }


        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
            }
        }

        public string DDate
        {
            get
            {
                return _DDate;
            }
            set
            {
                _DDate = value;
            }
        }
    }

    /// <summary>
    /// Same shape as TasksClass plus a GUID string; SenderName and DDate are stored as given, with
    /// no parsing.
    /// </summary>
    public class CalendarClass
    {
        private string _FolderType;

        private int _Incr;

        private int _SNo;

        private string _Subject;

        private string _SenderName;

        private string _Body;

        private string _DDate;

        /// <summary>
        /// Stored as text with no format check, so two values that name the same GUID in different
        /// letter case are unequal strings.
        /// </summary>
        private string _GUID;

        public string FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }

        public int Incr
        {
            get
            {
                return _Incr;
            }
            set
            {
                _Incr = value;
            }
        }

        public int SNo
        {
            get
            {
                return _SNo;
            }
            set
            {
                _SNo = value;
            }
        }

        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        public string SenderName
        {
            get
            {
                return _SenderName;
            }
            set
            {
                _SenderName = value;
            }
        }

        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
            }
        }

        public string DDate
        {
            get
            {
                return _DDate;
            }
            set
            {
                _DDate = value;
            }
        }

        public string GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                _GUID = value;
            }
        }
    }

    /// <summary>
    /// Has the same members as CalendarClass except GUID, so code that copies between the two must
    /// leave that field out.
    /// </summary>
    public class TasksClass
    {
        private string _FolderType;

        private int _Incr;

        private int _SNo;


        private string _Subject;

        private string _SenderName;

        private string _Body;

        /// <summary>
        /// Date kept as a string, so an unset value is null rather than a default date.
        /// </summary>
        private string _DDate;

        public string FolderType
        {
            get
            {
                return _FolderType;
            }
            set
            {
                _FolderType = value;
            }
        }

        public int Incr
        {
            get
            {
                return _Incr;
            }
            set
            {
                _Incr = value;
            }
        }

        public int SNo
        {
            get
            {
                return _SNo;
            }
            set
            {
                _SNo = value;
            }
        }

        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                _Subject = value;
            }
        }

        public string SenderName
        {
            get
            {
                return _SenderName;
            }
            set
            {
                _SenderName = value;
            }
        }

        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
            }
        }

        public string DDate
        {
            get
            {
                return _DDate;
            }
            set
            {
                _DDate = value;
            }
        }
    }

    /// <summary>
    /// One entry of the folder list: the text shown and the folder's full path as its value.
    /// </summary>
    public class ComboboxItem
    {
        private string _Text;

        private object _Value;

        /// <summary>
        /// ComboboxItem does not override ToString, so a list control shows Text only when its
        /// DisplayMember is set to "Text"; otherwise it shows the type name.
        /// </summary>
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }

        /// <summary>
        /// Typed as object, so readers must cast it back to the stored type; a null Value is
        /// allowed.
        /// </summary>
        public object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
    }

    /// <summary>
    /// Parent holds the parent folder's name as text, not a reference, so finding the parent means
    /// looking that name up again, and two folders with the same name cannot be told apart this
    /// way.
    /// </summary>
    public class FolderInfoClass
    {
        private string _FolderName;

        private string _Parent;

        public string FolderName
        {
            get
            {
                return _FolderName;
            }
            set
            {
                _FolderName = value;
            }
        }

        /// <summary>
        /// Null until set, so a null Parent cannot be told apart from a top-level folder without a
        /// separate check.
        /// </summary>
        public string Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }
    }
}
