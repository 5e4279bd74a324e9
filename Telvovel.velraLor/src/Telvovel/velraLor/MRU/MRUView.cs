/*
 * Builds the recent-projects dialog in code and returns the user's choice through the controller's
 * shared MRUViewData. The constructor clears the result fields, lists the controller's valid files
 * and adds the buttons. Each closing action writes ButtonClicked, and for Open or Browse also
 * SelectedMRUEntry, then sets DialogResult, which closes the modal form. Help records its click
 * but leaves the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Telvovel.velraLor.MRU
{
    /// <summary>
    /// The "Open Project" dialog: the controller's valid recent files, and the buttons that open
    /// one, start a new project, browse for a file, cancel or show help.
    /// </summary>
    internal class MRUView : Form
    {
        private readonly MRUController controller;
        private readonly ListView fileList = new ListView { Name = "fileList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };

        public MRUView(MRUController controller, int height, int width)
        {
            this.controller = controller;
            // The result is cleared first, so nothing already in the controller's view data reads
            // as this dialog's choice.
            this.ViewData.ButtonClicked = MRUButtons.None;
            this.ViewData.SelectedMRUEntry = null;

            this.Text = this.ViewData.WindowTitle;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // By default the three columns and the row of buttons fit; a saved size still wins.
            this.ClientSize = new System.Drawing.Size(640, 360);
            // A saved height or width applies only when it is positive; zero or a negative value
            // keeps the default client size.
            if (height > 0) this.Height = height;
            if (width > 0) this.Width = width;

            this.fileList.Columns.Add("Name", 200);
            this.fileList.Columns.Add("Location", 250);
            this.fileList.Columns.Add("Last Modified", 150);
            foreach (var entry in controller.GetValidFileList())
            {
                // Tag holds the entry itself, so OpenSelected can return it without matching the
                // row's text.
                var item = new ListViewItem(new[] { entry.Name(), entry.Location(), entry.LastModified() }) { Tag = entry };
                this.fileList.Items.Add(item);
            }
            // The first row is selected so that Enter (the Open accept button) or a click on Open
            // works at once.
            if (this.fileList.Items.Count > 0) this.fileList.Items[0].Selected = true;
            this.fileList.DoubleClick += (s, e) => this.OpenSelected();

            // Open and Help are always visible; New, Browse and Cancel follow the controller's
            // flags.
            var openButton = this.AddButton("openButton", "&Open", true, (s, e) => this.OpenSelected());
            this.AddButton("newButton", "&New", this.ViewData.IsNewButtonVisible, (s, e) => this.Finish(MRUButtons.New, DialogResult.OK));
            this.AddButton("browseButton", "&Browse...", this.ViewData.IsBrowseButtonVisible, (s, e) => this.Browse());
            var cancelButton = this.AddButton("cancelButton", "Cancel", this.ViewData.IsCancelButtonVisible, (s, e) => this.Finish(MRUButtons.Cancel, DialogResult.Cancel));
            this.AddButton("helpButton", "&Help", true, (s, e) => this.ShowHelp());
            this.AcceptButton = openButton;
            this.CancelButton = cancelButton;

            // The list is added before the bottom-docked panel, so docking places the panel first
            // and the list fills only the space left above the buttons.
            this.Controls.Add(this.fileList);
            this.Controls.Add(this.buttonPanel);
        }

        private MRUViewData ViewData => this.controller.ViewData;

        private Button AddButton(string name, string text, bool visible, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Visible = visible };
            button.Click += click;
            this.buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so ButtonClicked must be written before
        /// this line.
        /// </summary>
        private void Finish(MRUButtons button, DialogResult result)
        {
            this.ViewData.ButtonClicked = button;
            this.DialogResult = result;
        }

        private void OpenSelected()
        {
            // MultiSelect is off, so at most one row is selected. With no selection, for example
            // an empty list, Open does nothing and the dialog stays open.
            var selected = this.fileList.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (selected == null) return;
            this.ViewData.SelectedMRUEntry = (MRUEntry)selected.Tag;
            this.Finish(MRUButtons.Open, DialogResult.OK);
        }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog { CheckFileExists = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // A browsed file becomes a new entry holding only Filespec. Cancelling the file
                // dialog leaves this dialog open with its result unchanged.
                this.ViewData.SelectedMRUEntry = new MRUEntry { Filespec = dialog.FileName };
                this.Finish(MRUButtons.Browse, DialogResult.OK);
            }
        }

        private void ShowHelp()
        {
            this.ViewData.ButtonClicked = MRUButtons.Help;
            // The help topic is the controller's HelpID passed as a string topic id.
            Help.ShowHelp(this, this.controller.HelpFilespec, HelpNavigator.TopicId, this.controller.HelpID.ToString());
        }
    }
}
