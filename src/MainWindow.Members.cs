using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Aspose.Email.Clients.Imap;

namespace PSTConverterWizard
{
    public partial class MainWindow
    {
        // The run's input, copied from the window by Start. Paths are written with '\'.
        private List<string> srcMboxFiles = new List<string>();
        private string strSourceDirectory = string.Empty;
        private string strImapHost;
        private int imapPort;
        private string strUserName;
        private string strPassword;
        private int c4e9a081d3c732452def753a33a1cdf8f;      // provider code
        private int imapClientType;                 // 0 Aspose, else MailBee
        private bool writeImapSessionLog;           // MailBee only

        // Folder-to-mailbox mapping: folder -> target mailbox, and mailbox -> password.
        private List<string> mappedFolderNames = new List<string>();
        private List<string> mappedMailboxes = new List<string>();
        private List<string> mailboxNames = new List<string>();
        private List<string> mailboxPasswords = new List<string>();

        private bool c1a07acab1a8d619bcad9354d0acce229;     // stop requested
        private bool prefixedFolderLayout;
        private bool messageNotUploaded;            // in this run
        private List<string> msgReport = new List<string>(); // a line per file

        // The current source path and the current session of each client.
        private string currentSourcePath;
        private Chilkat.Imap currentChilkatImap;
        private ImapClient currentImapClient;
        private MailBee.ImapMail.Imap currentMailBeeImap;

        // The output folder, ending in a separator, and its log folder.
        internal string outputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PSTConverterWizard") + Path.DirectorySeparatorChar;

        internal string logFolder
        {
            get { return outputFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30819); }
        }

        private string messageBoxCaption
        {
            get { return this.Text; }
        }

        public MainWindow()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.c1a07acab1a8d619bcad9354d0acce229 = false;
            this.msgReport.Clear();
            this.messageNotUploaded = false;

            strSourceDirectory = txtSourceFolder.Text.TrimEnd('\\', '/').Replace('/', '\\');
            srcMboxFiles = Directory.GetFiles(strSourceDirectory, "*", SearchOption.AllDirectories)
                .Select(file => file.Replace('/', '\\')).OrderBy(file => file, StringComparer.Ordinal).ToList();

            this.strImapHost = txtServer.Text.Trim();
            this.imapPort = int.Parse(txtPort.Text);
            this.strUserName = txtUserName.Text.Trim();
            this.strPassword = txtPassword.Text;
            this.c4e9a081d3c732452def753a33a1cdf8f = (int)cmbProvider.SelectedItem;
            this.imapClientType = chkMailBee.Checked ? 1 : 0;
            this.writeImapSessionLog = chkSessionLog.Checked;

            // Mapping file lines: folder,mailbox,password
            mappedFolderNames.Clear();
            mappedMailboxes.Clear();
            mailboxNames.Clear();
            mailboxPasswords.Clear();
            if (this.chkFolderMapping.Checked)
            {
                foreach (string line in File.ReadAllLines(txtMappingFile.Text))
                {
                    string[] parts = line.Split(',');
                    if (parts.Length < 3)
                        continue;

                    mappedFolderNames.Add(parts[0].Trim());
                    mappedMailboxes.Add(parts[1].Trim());
                    mailboxNames.Add(parts[1].Trim());
                    mailboxPasswords.Add(parts[2]);
                }
            }

            Directory.CreateDirectory(outputFolder);
            progressBar.Maximum = srcMboxFiles.Count;
            updateProgressBar(0);

            btnStart.Enabled = false;
            importMboxFilesToImap();
            btnStart.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.c1a07acab1a8d619bcad9354d0acce229 = true;
        }

        // -1 steps the bar by one, another value sets it.
        private void updateProgressBar(int value)
        {
            if (value == -1)
                progressBar.PerformStep();
            else
                progressBar.Value = value;

            Application.DoEvents();
        }

        private void update_ErrorInfo(string info)
        {
            File.AppendAllText(this.logFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(5917), info + Environment.NewLine);
        }

        // The prefixed folder that the retry created becomes the destination, for later files and the
        // summary.
        private void updateMBOXInnerFolderFlag(string folderPath)
        {
            this.txtDestinationFolder.Text = folderPath;
        }

        private void showMsgReport()
        {
            MainWindow.TopMostMessageBox.Show(string.Join(Environment.NewLine, this.msgReport), messageBoxCaption);
        }

        /// <summary>
        /// Type 21: uploads the messages of one MBOX file to folderPath through the client that is not
        /// null: client (Aspose), else imap (Chilkat), else newImap (MailBee). An empty folderPath is
        /// built from the file's path below the source folder, and created when missing. Adds one line
        /// to the report; each message that fails is logged and sets the second-notice flag.
        /// </summary>
        private void ReadFolderStructure(int conversionType, object parentFolder, string folderPath, string sourcePath,
            string subFolderPath, List<string> report, ImapClient client, Chilkat.Imap imap, MailBee.ImapMail.Imap newImap)
        {
            if (folderPath == string.Empty)
            {
                string[] parts = sourcePath.Substring(strSourceDirectory.Length + 1).Split('\\');
                parts[parts.Length - 1] = parts[parts.Length - 1].Replace(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27676), "");
                folderPath = string.Join(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(24526), parts);

                // As in the caller, a failed create is logged and the upload is still tried.
                try
                {
                    if (client != null)
                    {
                        if (client.ExistFolder(folderPath) == false)
                            client.CreateFolder(folderPath);
                    }
                    else if (imap != null)
                        imap.CreateMailbox(folderPath);
                    else if (newImap.DownloadFolders(false, null, folderPath).Count == 0)
                        newImap.CreateFolder(folderPath);
                }
                catch (Exception ex)
                {
                    this.update_ErrorInfo(sourcePath + " -> " + folderPath + ": " + ex.Message);
                }
            }

            // An MBOX file holds its messages one after another, each opened by a "From " line; a
            // body line that starts with ">From " had one '>' added. The "From " line added at the
            // end closes the last message.
            Encoding latin1 = Encoding.GetEncoding(28591);
            StringBuilder message = null;
            int found = 0, uploaded = 0;

            foreach (string line in File.ReadLines(sourcePath, latin1).Concat(new[] { "From " }))
            {
                if (line.StartsWith("From ") == false)
                {
                    if (message != null)
                        message.Append(line.StartsWith(">") && line.TrimStart('>').StartsWith("From ") ? line.Substring(1) : line).Append("\r\n");
                    continue;
                }

                if (message != null)
                {
                    found++;
                    bool appended = false;
                    string error = "not uploaded";
                    try
                    {
                        string text = message.ToString();
                        byte[] data = latin1.GetBytes(text);
                        if (client != null)
                        {
                            client.AppendMessage(folderPath, Aspose.Email.MailMessage.Load(new MemoryStream(data)));
                            appended = true;
                        }
                        else if (imap != null)
                            appended = imap.AppendMime(folderPath, text);
                        else
                            appended = newImap.UploadMessage(MailBee.Mime.MailMessage.LoadMessage(data), folderPath);
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }

                    if (appended)
                        uploaded++;
                    else
                    {
                        this.update_ErrorInfo(sourcePath + " (" + found + ") -> " + folderPath + ": " + error);
                        this.messageNotUploaded = true;
                    }

                    // Keep the window answering, so Stop can end the file here.
                    Application.DoEvents();
                    if (this.c1a07acab1a8d619bcad9354d0acce229)
                        break;
                }

                message = new StringBuilder();
            }

            report.Add(sourcePath + " -> " + folderPath + ": " + uploaded + "/" + found);
        }

        /// <summary>A message box above every window.</summary>
        internal static class TopMostMessageBox
        {
            internal static DialogResult Show(string text, string caption)
            {
                using (Form topMostOwner = new Form())
                {
                    topMostOwner.TopMost = true;
                    return MessageBox.Show(topMostOwner, text, caption);
                }
            }
        }
    }
}
