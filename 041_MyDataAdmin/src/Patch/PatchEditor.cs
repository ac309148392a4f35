/*
 * Provides a control for editing one Patch. The text boxes and list box hold the live values, and
 * the Patch object is synchronised only at the edges: ReadPatch after construction or loading, and
 * WritePatch before saving or showing a hash. A modified flag tracks unsaved edits. The
 * constructor hooks the name and description text changes and the editing buttons to that flag,
 * ReadPatch and SaveXml clear it, and the Modified event fires only when it actually changes. The
 * selection handler enables each command button only where the selected index makes it valid.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MyData.Admin.Patch
{
    public partial class PatchEditor : UserControl
    {
        /// <summary>
        /// Null until a load or save succeeds. isNew and the parameterless SaveXml depend on that.
        /// </summary>
        private string filename = null;
        private Patch patch;
        private bool modified;

        public PatchEditor()
        {
            InitializeComponent();
            patch = new Patch();

            // Listen for changes
            this.textBoxName.TextChanged += new EventHandler(ModificationChanged);
            this.textBoxDescription.TextChanged += new EventHandler(ModificationChanged);
            // InitializeComponent has already attached each button's own click handler, and
            // handlers run in subscription order. Each edit therefore happens before this handler
            // marks the control modified.
            this.buttonAdd.Click += new EventHandler(ModificationChanged);
            this.buttonDelete.Click += new EventHandler(ModificationChanged);
            this.buttonMoveUp.Click += new EventHandler(ModificationChanged);
            this.buttonMoveDown.Click += new EventHandler(ModificationChanged);
            this.buttonUpdate.Click += new EventHandler(ModificationChanged);

            // Load the data into the form
            ReadPatch();
        }

        private void ModificationChanged(object sender, EventArgs e)
        {
            SetModified(true);
        }

        /// <summary>
        /// Loads an XML file into a patch object.
        /// </summary>
        /// <param name="filename">The path to the xml file.</param>
        /// <returns>True if successful.</returns>
        public bool LoadXml(string filename)
        {
            // Load a patch object from the file
            this.patch = Patch.Load(filename);
            // Load did not throw if execution reaches here. When Load throws, for example on a
            // hash mismatch, the assignment above does not happen and the previous patch and
            // filename stay in place.
            ReadPatch();
            // Set only after ReadPatch has succeeded, so the name is recorded only once the
            // controls show that file's content.
            this.filename = filename;
            return true;
        }

        /// <summary>
        /// Saves the content of this editor into a known XML file.  If the file is new, this method throws an InvalidOperation exception.
        /// </summary>
        /// <returns>True if the patch was created successfully.</returns>
        public bool SaveXml()
        {
            if (isNew()) 
            {
                throw new System.InvalidOperationException();
            }
            return SaveXml(filename);
        }

        /// <summary>
        /// Saves the content of this editor into a new XML file.
        /// </summary>
        /// <param name="filename">The filename to save to.</param>
        /// <returns>True if the patch was created successfully.</returns>
        public bool SaveXml(string filename)
        {
            // Edits live only in the controls until now, so they are copied into the patch first.
            // Save then recomputes the hash from that content.
            WritePatch();
            Patch.Save(filename, this.patch);
            this.filename = filename;
            // Cleared only after the write has finished, so a save that throws leaves the control
            // marked as modified.
            SetModified(false);
            return true;
        }

        /// <summary>
        /// Gets the name of the file the content of this editor is loaded from.
        /// </summary>
        public string Filename
        {
            get 
            {
                return filename;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the command list has been modified.
        /// </summary>
        /// <returns>True if the command list has been modified since the last save.</returns>
        public Boolean isModified()
        {
            return modified;
        }

        /// <summary>
        /// Determines if the content of this editor has been loaded from an XML file.
        /// </summary>
        public bool isNew() 
        {
            return filename == null;
        }

        /// <summary>
        /// Sets the modification flag.
        /// </summary>
        /// <param name="value">True if the content of this editor has been changed.</param>
        /// <returns>Value argument.</returns>
        protected bool SetModified(bool value)
        {
            // Only a real change raises Modified. A run of keystrokes therefore raises it once,
            // and it is not raised again until a save or load clears the flag.
            if (modified != value) 
            {
                modified = value;
                OnModified();
            }
            return value;
        }

        /// <summary>
        /// Event raised when list of commands have been modified.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Method to raise the Modified event.
        /// </summary>
        protected virtual void OnModified()
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Appends after any existing commands. A null or empty array changes nothing and leaves
        /// the flag as it was. Items.Add raises none of the events hooked in the constructor, so
        /// the flag is set directly.
        /// </summary>
        public void InsertCommands(String[] commands)
        {
            if (commands != null && commands.Length > 0)
            {
                foreach (string command in commands)
                {
                    this.listBoxCommands.Items.Add(command);
                }
                // Ensure modification flag is set
                SetModified(true);
            }
        }

        /// <summary>
        /// Read the Patch object and set the values into the form.
        /// </summary>
        internal void ReadPatch()
        {
            // Read the patch object and put information into the controls
            textBoxName.Text = patch.Name;
            // Assigning Text fires TextChanged, and ModificationChanged then sets the flag. The
            // flag is cleared only after all controls are filled, so a freshly read patch counts
            // as unmodified.
            textBoxDescription.Text = patch.Description;
            // The list is cleared first so that reloading does not append to the previous
            // commands.
            this.listBoxCommands.Items.Clear();
            foreach (var cmd in patch.Commands)
            {
                this.listBoxCommands.Items.Add(cmd);
            }
            // Turn off modification flag
            SetModified(false);
        }

        /// <summary>
        /// Write the values in the form into the Patch object.
        /// </summary>
        internal void WritePatch()
        {
            patch.Name = textBoxName.Text;
            patch.Description = textBoxDescription.Text;
            int index = 0;
            // Every item is a string because only strings are added to the list, so the cast below
            // holds. The array keeps list order, which is the order in which commands are hashed
            // and stored.
            string[] newCommands = new string[listBoxCommands.Items.Count];
            foreach (Object item in listBoxCommands.Items)
            {
                newCommands[index] = (String)item;
                ++index;
            }
            // The Commands setter refills the patch's own list from this array. WritePatch leaves
            // the modified flag alone.
            patch.Commands = newCommands;
        }

        /// <summary>
        /// Responds to the compute hash button and shows the hash value of the values in the form.
        /// </summary>
        private void buttonComputeHash_Click(object sender, EventArgs e)
        {
            // Update the Patch object with the content of the form
            WritePatch();
            // Update the hash field with the new value
            textBoxHash.Text = Patch.ComputeHash(this.patch);
        }

        /// <summary>
        /// Responds to a selection in the list box and update the display field with its contents.
        /// </summary>
        private void listBoxCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example with three items: index 0 enables only Move Down, index 2 enables only Move
            // Up, and index 1 enables both. These states keep the move handlers within range.
            if (this.listBoxCommands.SelectedItems.Count > 0)
            {
                buttonMoveUp.Enabled = this.listBoxCommands.SelectedIndex > 0;
                buttonMoveDown.Enabled = this.listBoxCommands.SelectedIndex < this.listBoxCommands.Items.Count - 1;
                buttonDelete.Enabled = true;
                buttonUpdate.Enabled = true;
                buttonVerify.Enabled = true;
                textBoxCommand.Enabled = true;
                // Loads the selected command into the editing box, and Update writes the box back
                // to the same position.
                textBoxCommand.Text = (string)this.listBoxCommands.SelectedItem;
            }
            else
            {
                // With no selection the editing box keeps its last text but is disabled.
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = false;
                buttonDelete.Enabled = false;
                buttonUpdate.Enabled = false;
                buttonVerify.Enabled = false;
                textBoxCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Add a new item to the list box.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Selecting the new last item fires SelectedIndexChanged, which copies this
            // placeholder into the editing box and enables the editing buttons.
            this.listBoxCommands.Items.Add("New SQL Query");
            this.listBoxCommands.SelectedIndex = this.listBoxCommands.Items.Count - 1;

        }

        /// <summary>
        /// Delete the selected item from the patch.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Delete is enabled only with a selection, so the index is valid. Example: deleting
            // index 2 of three items leaves two, and since 2 is not below 2, index 1 is selected.
            // Deleting the only item sets -1, which clears the selection and disables the buttons.
            int index = this.listBoxCommands.SelectedIndex;
            this.listBoxCommands.Items.RemoveAt(this.listBoxCommands.SelectedIndex);
            // Ensure that we are selecting a valid value
            if (index < this.listBoxCommands.Items.Count)
            {
                this.listBoxCommands.SelectedIndex = index;
            }
            else
            {
                this.listBoxCommands.SelectedIndex = this.listBoxCommands.Items.Count - 1;
            }
        }

        /// <summary>
        /// Update the selected SQL command with the content in the text area.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Replaces the selected item in place and leaves the selection where it was.
            this.listBoxCommands.Items[this.listBoxCommands.SelectedIndex] = this.textBoxCommand.Text;
        }

        /// <summary>
        /// Moves the selected command up by one.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            int currentIndex = this.listBoxCommands.SelectedIndex;
            // Move Up is enabled only above index 0, so the target is never negative.
            int targetIndex = this.listBoxCommands.SelectedIndex - 1;
            MoveItem(currentIndex, targetIndex);
        }

        /// <summary>
        /// Moves the selected command down by one.
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            int currentIndex = this.listBoxCommands.SelectedIndex;
            // Move Down is enabled only before the last item, so the target stays within the list.
            int targetIndex = this.listBoxCommands.SelectedIndex + 1;
            MoveItem(currentIndex, targetIndex);
        }

        /// <summary>
        /// Changes the position of the two selected items in the list.
        /// </summary>
        /// <param name="currentIndex">The selected index.</param>
        /// <param name="targetIndex">The target index.</param>
        private void MoveItem(int currentIndex, int targetIndex)
        {
            // Swap the content of the two items
            string currentItem = (string)this.listBoxCommands.Items[currentIndex];
            // Example: items A, B, C with index 1 moved down become A, C, B.
            string targetItem = (string)this.listBoxCommands.Items[targetIndex];
            this.listBoxCommands.Items[currentIndex] = targetItem;
            // After the swap the selection follows the moved item to targetIndex, and the
            // selection handler recomputes the buttons. In that example index 2 is now last, so
            // Move Down is disabled.
            this.listBoxCommands.Items[targetIndex] = currentItem;
            // Select the first item
            this.listBoxCommands.SelectedIndex = targetIndex;
        }
    }
}
