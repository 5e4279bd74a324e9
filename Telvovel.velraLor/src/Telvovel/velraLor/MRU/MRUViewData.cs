namespace Telvovel.velraLor.MRU
{
    /// <summary>
    /// What the controller hands the dialog before it opens, and what it reads after it closes.
    /// </summary>
    internal class MRUViewData
    {
        public bool IsBrowseButtonVisible { get; set; }
        public bool IsCancelButtonVisible { get; set; }
        public bool IsNewButtonVisible { get; set; }
        public string WindowTitle { get; set; } = "";
        public MRUEntries MRUList { get; set; } = new MRUEntries();

        public MRUButtons ButtonClicked { get; set; }
        public MRUEntry SelectedMRUEntry { get; set; }
    }
}
