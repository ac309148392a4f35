namespace MyData.MyWork.Modules.DataExchange
{
    partial class MappingGridsXtraScrollableUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.generalMappingRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.generalMappingRepositoryItemComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.generalMappingRepositoryItemComboBox});
            // 
            // generalMappingRepositoryItemComboBox
            // 
            this.generalMappingRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.generalMappingRepositoryItemComboBox.Name = "generalMappingRepositoryItemComboBox";
            this.generalMappingRepositoryItemComboBox.Sorted = true;
            this.generalMappingRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.generalMappingRepositoryItemComboBox.EditValueChanged += new System.EventHandler(this.generalMappingRepositoryItemComboBox_EditValueChanged);
            this.generalMappingRepositoryItemComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.generalMappingRepositoryItemComboBox_KeyUp);
            // 
            // MappingGridsXtraScrollableUserControl
            // 
            ((System.ComponentModel.ISupportInitialize)(this.generalMappingRepositoryItemComboBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox generalMappingRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
    }
}
