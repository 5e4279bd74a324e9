/*
 * Keeps a most-recently-used list of file paths and shows it in a modal picker dialog, exposed to
 * COM so a VB6 host can drive it. MRUController owns an MRUEntries list, which holds MRUEntry
 * objects newest first. AddFile, RemoveFile and Clear edit that list, and ShowDialog hands the
 * same list object, plus the controller's display settings, to the dialog through ViewData. After
 * the dialog closes, the controller reads the chosen button and entry back from ViewData and keeps
 * the dialog's final size for the next call. Entries whose files no longer exist are dropped from
 * the list while GetValidFileList is being enumerated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections;

namespace Telvovel.velraLor.MRU
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("169D9217-AF1C-4AF0-B93C-3861087407F9")]
    [ComVisible(true)]
    public class MRUController
    {
        
        public int HelpID { get; set; }
        public string HelpFilespec { get; set; }
        public bool IsBrowseButtonVisible { get; set; }
        public bool IsCancelButtonVisible { get; set; }
        public bool IsNewButtonVisible { get; set; }
        public string WindowTitle { get; set; }
        internal MRUViewData ViewData { get; } = new MRUViewData();

        public MRUEntries MRUList { get; set; } = new MRUEntries();

        public int DialogHeight { get; set; }
        public int DialogWidth { get; set; }

        public MRUController()
        {
            HelpID = 0;
            HelpFilespec = "";
            IsBrowseButtonVisible = true;
            IsCancelButtonVisible = true;
            IsNewButtonVisible = true;
            WindowTitle = "Open Project";
            MRUList.Clear();
        }

        /// <summary>
        /// ViewData is filled before the dialog is constructed with this controller, so the values
        /// are in place when it is created. A Cancel result overrides whatever button ViewData
        /// held. selectedFilespec becomes an empty string unless the selected entry's file exists
        /// on disk. The window's final height and width are stored so the next call opens at that
        /// size.
        /// </summary>
        public MRUButtons ShowDialog(int parentHwndVB, ref string selectedFilespec)
        {
            ViewData.IsBrowseButtonVisible = this.IsBrowseButtonVisible;
            ViewData.IsCancelButtonVisible = this.IsCancelButtonVisible;
            ViewData.IsNewButtonVisible = this.IsNewButtonVisible;
            ViewData.WindowTitle = this.WindowTitle;
            ViewData.MRUList = this.MRUList;

            using (MRUView dialog = new MRUView(this, this.DialogHeight, this.DialogWidth))
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                // Wraps the host's raw window handle so the modal dialog is owned by the VB6
                // window and centred over it.
                Win32Window parent = new Win32Window(parentHwndVB);

                if (dialog.ShowDialog(parent) == DialogResult.Cancel)
                    ViewData.ButtonClicked = MRUButtons.Cancel;

                selectedFilespec = GetSelectedFilespec();
                this.DialogHeight = dialog.Height;
                this.DialogWidth = dialog.Width;

                return ViewData.ButtonClicked;
            }
        }

        private string GetSelectedFilespec()
        {
            if (IsMRUEntryValid(ViewData.SelectedMRUEntry))
                return ViewData.SelectedMRUEntry.Filespec;

            return "";
        }

        /// <summary>
        /// Removing first means a path already in the list moves to the front instead of appearing
        /// twice. A path whose file does not exist is removed and not re-added.
        /// </summary>
        public void AddFile(string filespec)
        {
            RemoveFile(filespec);

            if (!File.Exists(filespec))
                return;

            MRUList.Add(filespec);
        }

        public void RemoveFile(string filespec)
        {
            MRUList.Remove(filespec);
        }

        public void Clear()
        {
            MRUList.Clear();
        }

        /// <summary>
        /// A lazy iterator over a snapshot of the entries. Each entry whose file is missing is
        /// removed from the real list as it is reached, so pruning goes only as far as the caller
        /// enumerates. Copying with ToList keeps the removals from invalidating the enumeration.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<MRUEntry> GetValidFileList()
        {
            foreach (var entry in MRUList.Entries.ToList())
            {
                if (IsMRUEntryValid(entry))
                    yield return entry;
                else
                    MRUList.Entries.Remove(entry);
            }
        }

       internal bool IsMRUEntryValid(MRUEntry mruEntry)
        {
            bool isValid = false;
            if (mruEntry != null)
                isValid = File.Exists(mruEntry.Filespec);

            return isValid;
        }

        #region Visual Basic 6 Compatibility Methods

        /// <summary>
        /// VB6 uses list index to access items.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [Obsolete("For COM interop only")]
        [ComVisible(true)]
        public MRUEntry GetListEntryVB6(int index)
        {
            // The index is zero-based with the newest entry first, and an index outside the list
            // throws ArgumentOutOfRangeException.
            return MRUList.Entries[index];
        }

        /// <summary>
        /// VB6 uses its old collection type to access items.
        /// </summary>
        [Obsolete("For COM interop only")]
        [ComVisible(true)]
        public IEnumerable GetValidFileListVB6()
        {
            // Returned as a non-generic IEnumerable so the COM caller can enumerate it; entries
            // are pruned the same way as in GetValidFileList.
            return GetValidFileList();
        }

        #endregion
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0A7CCEDB-C691-46A7-B268-53101B0644EF")]
    [ComVisible(true)]
    public class MRUEntries
    {
        public int MaxEntries { get; set; }

        [ComVisible(false)]
        public List<MRUEntry> Entries { get; set; }

        public MRUEntries()
        {
            Entries = new List<MRUEntry>();
            SetToDefaults();
        }

        private void SetToDefaults()
        {
            MaxEntries = 300;
            Clear();
        }

        public void Clear()
        {
            Entries.Clear();
        }

        public int Count()
        {
            return Entries.Count();
        }

        public void Add(string filespec)
        {
            MRUEntry newEntry = new MRUEntry()
            {
                Filespec = filespec
            };

            // Trims the oldest entries from the end until there is room, then inserts the new path
            // at the front. With MaxEntries 3 and three entries, one is dropped and the count
            // stays 3. With MaxEntries 0, the Count > 0 guard stops the loop on an empty list, so
            // one entry is still kept.
            while (Entries.Count() > 0 && Entries.Count() >= this.MaxEntries)
                Entries.RemoveAt(Entries.Count - 1);

            Entries.Insert(0, newEntry);
        }

        public void Remove(string filespec)
        {
            // Matches ignoring case by upper-casing both sides, so C:\A.txt and c:\a.txt count as
            // the same entry; only the first match is removed.
            var entry = Entries.FirstOrDefault(e => e.Filespec.ToUpper() == filespec.ToUpper());
            if (entry != null)
                Entries.Remove(entry);
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5C7DC09F-CCEC-4721-826E-992CF7ECA3FB")]
    [ComVisible(true)]
    public class MRUEntry
    {
        public string Filespec { get; set; } = "";

        public string Name()
        {
            return Path.GetFileName(this.Filespec);
        }

        public string Location()
        {
            return Path.GetDirectoryName(this.Filespec);
        }

        public string LastModified()
        {
            string lastModified = "";

            if (File.Exists(Filespec))
            {
                FileInfo file = new FileInfo(Filespec);
                // The local last-write time, formatted with the current culture; an empty string
                // means the file was not found.
                lastModified = file.LastWriteTime.ToString();
            }

            return lastModified;
        }
    }
}
