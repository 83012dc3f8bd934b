namespace PSTConverterWizard
{
    partial class MainWindow
    {
        private void InitializeComponent()
        {
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.txtDestinationFolder = new System.Windows.Forms.TextBox();
            this.lblProvider = new System.Windows.Forms.Label();
            this.cmbProvider = new System.Windows.Forms.ComboBox();
            this.lblMappingFile = new System.Windows.Forms.Label();
            this.txtMappingFile = new System.Windows.Forms.TextBox();
            this.chkFolderMapping = new System.Windows.Forms.CheckBox();
            this.chkUseChilkat = new System.Windows.Forms.CheckBox();
            this.chkKeepDirectoryTree = new System.Windows.Forms.CheckBox();
            this.chkMailBee = new System.Windows.Forms.CheckBox();
            this.chkSessionLog = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblSourceFolder
            this.lblSourceFolder.Location = new System.Drawing.Point(12, 15);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(130, 20);
            this.lblSourceFolder.TabIndex = 0;
            this.lblSourceFolder.Text = "Source folder:";
            // txtSourceFolder
            this.txtSourceFolder.Location = new System.Drawing.Point(150, 12);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new System.Drawing.Size(320, 20);
            this.txtSourceFolder.TabIndex = 1;
            // lblServer
            this.lblServer.Location = new System.Drawing.Point(12, 43);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(130, 20);
            this.lblServer.TabIndex = 2;
            this.lblServer.Text = "Server:";
            // txtServer
            this.txtServer.Location = new System.Drawing.Point(150, 40);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(320, 20);
            this.txtServer.TabIndex = 3;
            // lblPort
            this.lblPort.Location = new System.Drawing.Point(12, 71);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(130, 20);
            this.lblPort.TabIndex = 4;
            this.lblPort.Text = "Port:";
            // txtPort
            this.txtPort.Location = new System.Drawing.Point(150, 68);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(320, 20);
            this.txtPort.TabIndex = 5;
            this.txtPort.Text = "143";
            // lblUserName
            this.lblUserName.Location = new System.Drawing.Point(12, 99);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(130, 20);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.Text = "User name:";
            // txtUserName
            this.txtUserName.Location = new System.Drawing.Point(150, 96);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(320, 20);
            this.txtUserName.TabIndex = 7;
            // lblPassword
            this.lblPassword.Location = new System.Drawing.Point(12, 127);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(130, 20);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password:";
            // txtPassword
            this.txtPassword.Location = new System.Drawing.Point(150, 124);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(320, 20);
            this.txtPassword.TabIndex = 9;
            this.txtPassword.UseSystemPasswordChar = true;
            // lblDestination
            this.lblDestination.Location = new System.Drawing.Point(12, 155);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(130, 20);
            this.lblDestination.TabIndex = 10;
            this.lblDestination.Text = "Destination folder:";
            // txtDestinationFolder
            this.txtDestinationFolder.Location = new System.Drawing.Point(150, 152);
            this.txtDestinationFolder.Name = "txtDestinationFolder";
            this.txtDestinationFolder.Size = new System.Drawing.Size(320, 20);
            this.txtDestinationFolder.TabIndex = 11;
            // lblProvider
            this.lblProvider.Location = new System.Drawing.Point(12, 183);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(130, 20);
            this.lblProvider.TabIndex = 12;
            this.lblProvider.Text = "Provider code:";
            // cmbProvider
            this.cmbProvider.Location = new System.Drawing.Point(150, 180);
            this.cmbProvider.Name = "cmbProvider";
            this.cmbProvider.Size = new System.Drawing.Size(320, 20);
            this.cmbProvider.TabIndex = 13;
            this.cmbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProvider.Items.AddRange(new object[] { 13, 15, 27, 28, 29, 30 });
            this.cmbProvider.SelectedIndex = 1;
            // lblMappingFile
            this.lblMappingFile.Location = new System.Drawing.Point(12, 211);
            this.lblMappingFile.Name = "lblMappingFile";
            this.lblMappingFile.Size = new System.Drawing.Size(130, 20);
            this.lblMappingFile.TabIndex = 14;
            this.lblMappingFile.Text = "Mapping file:";
            // txtMappingFile
            this.txtMappingFile.Location = new System.Drawing.Point(150, 208);
            this.txtMappingFile.Name = "txtMappingFile";
            this.txtMappingFile.Size = new System.Drawing.Size(320, 20);
            this.txtMappingFile.TabIndex = 15;
            // chkFolderMapping
            this.chkFolderMapping.Location = new System.Drawing.Point(150, 236);
            this.chkFolderMapping.Name = "chkFolderMapping";
            this.chkFolderMapping.Size = new System.Drawing.Size(320, 22);
            this.chkFolderMapping.TabIndex = 16;
            this.chkFolderMapping.Text = "Map folders to mailboxes (mapping file)";
            // chkUseChilkat
            this.chkUseChilkat.Location = new System.Drawing.Point(150, 262);
            this.chkUseChilkat.Name = "chkUseChilkat";
            this.chkUseChilkat.Size = new System.Drawing.Size(320, 22);
            this.chkUseChilkat.TabIndex = 17;
            this.chkUseChilkat.Text = "Use the Chilkat client";
            // chkKeepDirectoryTree
            this.chkKeepDirectoryTree.Location = new System.Drawing.Point(150, 288);
            this.chkKeepDirectoryTree.Name = "chkKeepDirectoryTree";
            this.chkKeepDirectoryTree.Size = new System.Drawing.Size(320, 22);
            this.chkKeepDirectoryTree.TabIndex = 18;
            this.chkKeepDirectoryTree.Text = "Keep the directory tree";
            // chkMailBee
            this.chkMailBee.Location = new System.Drawing.Point(150, 314);
            this.chkMailBee.Name = "chkMailBee";
            this.chkMailBee.Size = new System.Drawing.Size(320, 22);
            this.chkMailBee.TabIndex = 19;
            this.chkMailBee.Text = "Use the MailBee client";
            // chkSessionLog
            this.chkSessionLog.Location = new System.Drawing.Point(150, 340);
            this.chkSessionLog.Name = "chkSessionLog";
            this.chkSessionLog.Size = new System.Drawing.Size(320, 22);
            this.chkSessionLog.TabIndex = 20;
            this.chkSessionLog.Text = "Write the IMAP session log";
            // progressBar
            this.progressBar.Location = new System.Drawing.Point(12, 372);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(458, 22);
            this.progressBar.TabIndex = 21;
            this.progressBar.Step = 1;
            // btnStart
            this.btnStart.Location = new System.Drawing.Point(290, 404);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(85, 26);
            this.btnStart.TabIndex = 22;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // btnStop
            this.btnStop.Location = new System.Drawing.Point(385, 404);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(85, 26);
            this.btnStop.TabIndex = 23;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // MainWindow
            this.ClientSize = new System.Drawing.Size(484, 442);
            this.Controls.Add(this.lblSourceFolder);
            this.Controls.Add(this.txtSourceFolder);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.txtDestinationFolder);
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.cmbProvider);
            this.Controls.Add(this.lblMappingFile);
            this.Controls.Add(this.txtMappingFile);
            this.Controls.Add(this.chkFolderMapping);
            this.Controls.Add(this.chkUseChilkat);
            this.Controls.Add(this.chkKeepDirectoryTree);
            this.Controls.Add(this.chkMailBee);
            this.Controls.Add(this.chkSessionLog);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.Text = "MBOX to IMAP";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSourceFolder;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.TextBox txtDestinationFolder;
        private System.Windows.Forms.Label lblProvider;
        private System.Windows.Forms.ComboBox cmbProvider;
        private System.Windows.Forms.Label lblMappingFile;
        private System.Windows.Forms.TextBox txtMappingFile;
        private System.Windows.Forms.CheckBox chkFolderMapping;
        private System.Windows.Forms.CheckBox chkUseChilkat;
        private System.Windows.Forms.CheckBox chkKeepDirectoryTree;
        private System.Windows.Forms.CheckBox chkMailBee;
        private System.Windows.Forms.CheckBox chkSessionLog;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
    }
}
