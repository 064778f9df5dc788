// Stand-in for the licensing client's licence-file object (SKCLNET.LFile), which can't be had.
// It keeps the values the code sets and reads, and opens and reads licence files, but validates
// none: every licence is a demo that has expired, every code is rejected and no floating seat is
// ever taken. Written from its callers in AlroVex.Licensing and the program's licence classes.
using System;
using System.IO;
using System.Collections.Generic;

namespace SKCLNET
{
    public enum SKLFOPENFLAGS
    {
        SKLFReadOnly = 1
    }

    public class LFile
    {
        public const int SK_VAR_CUST_NUMBER = 1;
        public const int SK_VAR_CUST_PROD = 2;
        public const int SK_VAR_USER_ID = 3;

        private const int ERROR_NONE = 1;
        private const int ERROR_CANNOT_OPEN = 2;
        private const int ERROR_NOT_VALID = 3;
        private const int ERROR_CODE_REJECTED = 4;

        private readonly Dictionary<int, string> _userstrings = new Dictionary<int, string>();
        private readonly Dictionary<int, int> _usernumbers = new Dictionary<int, int>();
        private readonly Dictionary<int, string> _userdates = new Dictionary<int, string>();
        private readonly Dictionary<int, int> _varnums = new Dictionary<int, int>();
        private readonly Dictionary<int, string> _varchars = new Dictionary<int, string>();

        private readonly int _sessioncode = new Random().Next(100000, 999999);
        private string _lfname = string.Empty;

        /// <summary>
        /// startup is true when a file has just been opened and false when it was reopened.
        /// </summary>
        public event Action<bool> StatusChanged;
        public event Action Error;

        public string DateFormat { get; set; } = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        public string RegUser { get; set; } = string.Empty;
        public string RegCompany { get; set; } = string.Empty;
        public bool EZTrial { get; set; }
        public bool UseEZTrigger { get; set; }
        public string ExpireMode { get; set; } = string.Empty;
        public string LFPassword { get; set; } = string.Empty;
        public SKLFOPENFLAGS LFOpenFlags { get; set; }
        public int CPAlgorithm { get; set; }
        public int CPFlags { get; set; }
        public string SemPath { get; set; } = string.Empty;
        public string SemPrefix { get; set; } = string.Empty;

        public int LastErrorNumber { get; private set; } = ERROR_NONE;
        public string LastErrorString { get; private set; } = string.Empty;
        public bool IsLFOpen { get; private set; }

        /// <summary>
        /// No licence is ever validated here, so every licence is a demo and has expired.
        /// </summary>
        public bool IsDemo { get { return true; } }
        public bool IsExpired { get { return true; } }

        /// <summary>
        /// Changes with each licence object, as a session code does.
        /// </summary>
        public int TCSessionCode { get { return _sessioncode; } }

        /// <summary>
        /// The same on every run on one computer: derived from the computer's name.
        /// </summary>
        public int CPCompNo
        {
            get
            {
                int number = 17;
                foreach (char c in Environment.MachineName.ToUpperInvariant())
                    number = unchecked(number * 31 + c);
                return number & 0x7FFFFFFF;
            }
        }

        /// <summary>
        /// Setting the name opens the file; an unreadable file leaves the licence closed.
        /// </summary>
        public string LFName
        {
            get { return _lfname; }
            set
            {
                _lfname = value;
                Open(true);
            }
        }

        public void ReOpen()
        {
            Open(false);
        }

        public void LFClose()
        {
            IsLFOpen = false;
        }

        private void Open(bool startup)
        {
            IsLFOpen = false;
            try
            {
                File.ReadAllBytes(_lfname);
            }
            catch (Exception e)
            {
                SetError(ERROR_CANNOT_OPEN, "Cannot open the licence file. " + e.Message);
                if (Error != null)
                    Error();
                return;
            }

            IsLFOpen = true;
            SetError(ERROR_NONE, string.Empty);
            if (StatusChanged != null)
                StatusChanged(startup);
        }

        private int SetError(int number, string text)
        {
            LastErrorNumber = number;
            LastErrorString = text;
            return number;
        }

        /// <summary>
        /// Checks registration codes against the session code and computer number; returns 0 when
        /// they are rejected, which they always are here.
        /// </summary>
        public int TCode(int code1, int code2, int sessioncode, int compno, out int irc)
        {
            irc = SetError(ERROR_CODE_REJECTED, "The registration code is not valid.");
            return 0;
        }

        /// <summary>
        /// True when the root is a network share, where licence checks run slower.
        /// </summary>
        public bool Redir(string root)
        {
            return !string.IsNullOrEmpty(root) && (root.StartsWith(@"\\") || root.StartsWith("//"));
        }

        /// <summary>
        /// Takes a floating seat and returns 1 when it is held; no seat is ever given here.
        /// </summary>
        public int SemOpen()
        {
            SetError(ERROR_NOT_VALID, "No valid floating licence is open.");
            return 0;
        }

        public int SemTest()
        {
            return 0;
        }

        public int SemClose()
        {
            return 0;
        }

        /// <summary>
        /// Seats a valid licence allows; none is open here.
        /// </summary>
        public int UsersAllowed { get { return 0; } }

        /// <summary>
        /// Seats taken by other users: the seat files in the semaphore folder.
        /// </summary>
        public int SemUsed
        {
            get
            {
                if (string.IsNullOrEmpty(SemPath) || !Directory.Exists(SemPath))
                    return 0;
                return Directory.GetFiles(SemPath, SemPrefix + "*").Length;
            }
        }

        /// <summary>
        /// Prepares an empty removable device to receive a licence, by leaving a request on it that
        /// names this computer.
        /// </summary>
        public int TransferInitialise(string path)
        {
            try
            {
                File.WriteAllText(Path.Combine(path, "licence_transfer.req"), CPCompNo.ToString());
            }
            catch (Exception e)
            {
                return SetError(ERROR_CANNOT_OPEN, e.Message);
            }
            return SetError(ERROR_NONE, string.Empty);
        }

        /// <summary>
        /// Moves the open licence onto a prepared device; there is never a valid licence to move.
        /// </summary>
        public int TransferOut(string path)
        {
            return SetError(ERROR_NOT_VALID, "There is no activated licence to transfer.");
        }

        /// <summary>
        /// Takes a licence from a device into this computer's file; none on a device is valid.
        /// </summary>
        public int TransferIn(string path)
        {
            return SetError(ERROR_NOT_VALID, "The device holds no valid licence for this computer.");
        }

        public string GetUserString(int index) { return Get(_userstrings, index, string.Empty); }
        public void SetUserString(int index, string value) { _userstrings[index] = value; }
        public int GetUserNumber(int index) { return Get(_usernumbers, index, 0); }
        public void SetUserNumber(int index, int value) { _usernumbers[index] = value; }
        public string GetUserDate(int index) { return Get(_userdates, index, string.Empty); }
        public void SetUserDate(int index, string value) { _userdates[index] = value; }
        public int GetVarNum(int variable) { return Get(_varnums, variable, 0); }
        public void SetVarNum(int variable, int value) { _varnums[variable] = value; }
        public string GetVarChar(int variable) { return Get(_varchars, variable, string.Empty); }
        public void SetVarChar(int variable, string value) { _varchars[variable] = value; }

        private static T Get<T>(Dictionary<int, T> values, int key, T fallback)
        {
            T value;
            return values.TryGetValue(key, out value) ? value : fallback;
        }
    }
}
