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
        private string c8c442592ef2ae23701aa8393af5baae9;   // host
        private int caa93438c34165cfbec1732f8da38ab75;      // port
        private string c5150a28dd0125b3d7a76ee7137328d71;   // user name
        private string c44c0504d074f4f44c7e61de93d8c2318;   // password
        private int c4e9a081d3c732452def753a33a1cdf8f;      // provider code
        private int c6526295a6f074051aff2d2064a0361a9;      // client: 0 Aspose, else MailBee
        private bool cb735a547a1ae5fa3d1be36bcdabcaa23;     // write the MailBee session log

        // Folder-to-mailbox mapping: folder -> target mailbox, and mailbox -> password.
        private List<string> c2543437d6c4d1a811d939936c4bb3464 = new List<string>();
        private List<string> c6ca671f23a818d3882d019877f47e47a = new List<string>();
        private List<string> c5002014c95b875c4f64a216151dd8924 = new List<string>();
        private List<string> cd96bac3f5c113005d39da647e0d15364 = new List<string>();

        private bool c1a07acab1a8d619bcad9354d0acce229;     // stop requested
        private bool ca71b1aaa32219e482d940bfeb1e6820d;     // prefixed layout in use
        private bool cdd8eba1267bd6eef1a6e0e6902cb7abc;     // a message of this run was not uploaded
        private List<string> c5dde49fb070837ee908eae70e4cc86a5 = new List<string>(); // the run's report

        // The current source path and the current session of each client.
        private string c31741ef78113aed5f965d60e71914522;
        private Chilkat.Imap c77fde7f2b80d8bac02e21d4d184775be;
        private ImapClient c0b071748372e3964914cf6e782d5d0e5;
        private MailBee.ImapMail.Imap cd2263c2069b095979d84e6a1edd36921;

        // The output folder, ending in a separator, and its log folder.
        internal string c8fa06f197c78c4849bf6b3bd28e4c5de = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PSTConverterWizard") + Path.DirectorySeparatorChar;

        internal string c8845c6694b016cd6a597526c95095ba1
        {
            get { return c8fa06f197c78c4849bf6b3bd28e4c5de + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30819); }
        }

        // The caption of every box.
        private string c067d0c7d4a2438c075333c1cac7898a6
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
            this.c5dde49fb070837ee908eae70e4cc86a5.Clear();
            this.cdd8eba1267bd6eef1a6e0e6902cb7abc = false;

            strSourceDirectory = txtSourceFolder.Text.TrimEnd('\\', '/').Replace('/', '\\');
            srcMboxFiles = Directory.GetFiles(strSourceDirectory, "*", SearchOption.AllDirectories)
                .Select(file => file.Replace('/', '\\')).OrderBy(file => file, StringComparer.Ordinal).ToList();

            this.c8c442592ef2ae23701aa8393af5baae9 = txtServer.Text.Trim();
            this.caa93438c34165cfbec1732f8da38ab75 = int.Parse(txtPort.Text);
            this.c5150a28dd0125b3d7a76ee7137328d71 = txtUserName.Text.Trim();
            this.c44c0504d074f4f44c7e61de93d8c2318 = txtPassword.Text;
            this.c4e9a081d3c732452def753a33a1cdf8f = (int)cmbProvider.SelectedItem;
            this.c6526295a6f074051aff2d2064a0361a9 = chkMailBee.Checked ? 1 : 0;
            this.cb735a547a1ae5fa3d1be36bcdabcaa23 = chkSessionLog.Checked;

            // Mapping file lines: folder,mailbox,password
            c2543437d6c4d1a811d939936c4bb3464.Clear();
            c6ca671f23a818d3882d019877f47e47a.Clear();
            c5002014c95b875c4f64a216151dd8924.Clear();
            cd96bac3f5c113005d39da647e0d15364.Clear();
            if (this.c836ef10178add9ac9a573a425a3fdd3e.Checked)
            {
                foreach (string line in File.ReadAllLines(txtMappingFile.Text))
                {
                    string[] parts = line.Split(',');
                    if (parts.Length < 3)
                        continue;

                    c2543437d6c4d1a811d939936c4bb3464.Add(parts[0].Trim());
                    c6ca671f23a818d3882d019877f47e47a.Add(parts[1].Trim());
                    c5002014c95b875c4f64a216151dd8924.Add(parts[1].Trim());
                    cd96bac3f5c113005d39da647e0d15364.Add(parts[2]);
                }
            }

            Directory.CreateDirectory(c8fa06f197c78c4849bf6b3bd28e4c5de);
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
            File.AppendAllText(this.c8845c6694b016cd6a597526c95095ba1 + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(5917), info + Environment.NewLine);
        }

        // The prefixed folder that the retry created becomes the destination, for later files and the
        // summary.
        private void updateMBOXInnerFolderFlag(string folderPath)
        {
            this.c1ae481b83b9fdb1a4f8039208f350ef3.Text = folderPath;
        }

        private void showMsgReport()
        {
            MainWindow.TopMostMessageBox.Show(string.Join(Environment.NewLine, this.c5dde49fb070837ee908eae70e4cc86a5), c067d0c7d4a2438c075333c1cac7898a6);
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
                        this.cdd8eba1267bd6eef1a6e0e6902cb7abc = true;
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
