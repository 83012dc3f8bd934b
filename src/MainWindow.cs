/*
 * Uploads every mbox file listed in srcMboxFiles to an IMAP server, opening a new connection for
 * each file. When folder mapping is on, the file's first subfolder under strSourceDirectory picks
 * a target mailbox, and that mailbox's credentials are written into strUserName and strPassword
 * before the upload. The upload then goes through Chilkat when chkUseChilkat is checked. Otherwise
 * imapClientType chooses an Aspose ImapClient or a MailBee Imap. The code builds and creates the
 * destination folder, then calls ReadFolderStructure in mode 21 with the open client, which it
 * also stores in a shared field. After the loop it builds a summary from chkKeepDirectoryTree and
 * c4e9a081d3c732452def753a33a1cdf8f, writes status lines through update_ErrorInfo, shows the
 * report and opens a log file if one exists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients;
using MailBee.ImapMail;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Runs the whole import on the calling thread and gives no result. Any stop, whether a
        /// failed unlock, a failed folder creation or an exception, shows the report through
        /// showMsgReport, except after a failed unlock, and returns without the summary.
        /// </summary>
        private void importMboxFilesToImap()
        {
            // This outer catch only sees exceptions thrown outside the per-file try, such as in
            // the summary and log-opening code after the loop.
            try
            {
                // Holds the mapped mailbox used by the previous file, so the two folder info lines
                // are written only when the target mailbox changes from one file to the next.
                string strCurrentDir = string.Empty;
                // Position of the first backslash in the relative path. It is -1 when the file
                // sits directly in the source root.
                int index = 0;

                // Loop through all the mbox files...
                for (int counter = 0; counter < srcMboxFiles.Count; counter++)
                {
                    // Mapping runs only when the checkbox is both checked and visible. Otherwise
                    // strUserName and strPassword keep the values they already had, and every file
                    // goes to that one account.
                    if (this.chkFolderMapping.Checked == true && this.chkFolderMapping.Visible == true)
                    {
                        // Update the progress bar...
                        this.updateProgressBar(-1);

                        try
                        {
                            string folderName = string.Empty;

                            // 5-27-2021; currentDirectory == parent folder and FileName == child folder, save in separate folder
                            string currentDirectory = srcMboxFiles[counter].ToString();
                            // Removes the source root and one separator. For example, root
                            // "C:\Mail" and file "C:\Mail\Sales\Inbox.mbox" give
                            // "Sales\Inbox.mbox". A path shorter than the root plus one character
                            // throws here; the empty catch skips mapping, and the file is still
                            // uploaded with the previous credentials.
                            currentDirectory = currentDirectory.Substring(strSourceDirectory.Length + 1);

                            index = currentDirectory.IndexOf('\\');

                            if (index != -1)
                            {

                                // Keeps only the first path component, so "Sales\Inbox.mbox"
                                // becomes "Sales". A file directly in the root, such as
                                // "Inbox.mbox", has no backslash and keeps its whole name as the
                                // key.
                                currentDirectory = currentDirectory.Substring(0, index);
                            }

                            // An empty key occurs when a backslash follows the root directly. This
                            // continue skips the file entirely, including the upload below, and
                            // moves to the next counter.
                            if (currentDirectory == "")
                                continue;

                            // The match ignores case, and the first matching entry wins. The same
                            // index i is then used to read the target from
                            // mappedMailboxes, so the two lists must stay
                            // aligned. A shorter second list throws, and the inner catch moves on
                            // to the next i.
                            for (int i = 0; i < mappedFolderNames.Count; i++)
                            {
                                try
                                {
                                    string sesamObFolderName = mappedFolderNames[i];

                                    // ToLower uses the current culture on both sides, so the match
                                    // follows that culture's casing rules.
                                    if (currentDirectory.ToLower().Equals(sesamObFolderName.ToLower()) == true)
                                    {
                                        // If no entry matches, folderName keeps the empty string
                                        // it started with.
                                        folderName = mappedMailboxes[i];
                                        break;
                                    }
                                }
                                catch { }
                            }

                            // A file whose mapped target equals this constant is skipped without
                            // any upload.
                            if (folderName == A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(8030))
                                continue;

                            // Check O365 Group Name based on current Directory...
                            try
                            {
                                // Only a successful match sets this flag. When it stays false, the
                                // continue below drops the file, before any connection is made.
                                bool folderFound = false;

                                // The mapped target has to appear in
                                // mailboxNames. That entry, with the value at
                                // the same index in mailboxPasswords, becomes the
                                // login pair used by every upload below for this file. If nothing
                                // matches, the file is skipped.
                                for (int i = 0; i < mailboxNames.Count; i++)
                                {
                                    // This comparison is exact and case-sensitive, unlike the
                                    // lowercased folder-name match above.
                                    if (folderName == mailboxNames[i])
                                    {
                                        folderFound = true;

                                        // Assign user name and password...
                                        strUserName = mailboxNames[i];
                                        // If mailboxPasswords is shorter than mailboxNames, this
                                        // line throws after strUserName was already changed. The
                                        // empty catch then lets the upload run with the new user
                                        // name and the previous password.
                                        strPassword = mailboxPasswords[i];

                                        break;
                                    }
                                }

                                // Continue for loop...
                                if (folderFound == false)
                                    continue;

                                // From here the mapped mailbox name stands in for the parent
                                // directory. That is what strCurrentDir is compared against.
                                string parentDirectory = folderName;

                                // Skip this loop...
                                if (parentDirectory != strCurrentDir)
                                {
                                    // The info lines are skipped for an empty name, but
                                    // strCurrentDir is still updated below.
                                    if (parentDirectory.Length > 0)
                                    {
                                        try
                                        {
                                            string folderInfoStr = string.Empty;
                                            // Builds two status lines for update_ErrorInfo: the
                                            // first ends with the source subfolder name, the
                                            // second with the mapped mailbox. Failures while
                                            // writing them are ignored.
                                            folderInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28507) + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(20613) + currentDirectory;

                                            this.update_ErrorInfo(folderInfoStr);

                                            folderInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28536) + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(20613) + parentDirectory;

                                            this.update_ErrorInfo(folderInfoStr);
                                        }
                                        catch { }
                                    }

                                    // For example, files Sales\a.mbox, Sales\b.mbox and HR\c.mbox
                                    // mapped to two different mailboxes produce info lines before
                                    // a.mbox and c.mbox only.
                                    strCurrentDir = parentDirectory; // update parentDirectory to strCurrentDir variable...
                                }
                            }
                            catch { }
                        }
                        catch { }
                    }

                    // An exception anywhere in this per-file block ends the whole run in the catch
                    // below. Later files are not processed and the summary is not shown.
                    try
                    {
                        // Chilkat path. A new Chilkat.Imap is created, unlocked, connected and
                        // logged in for every file.
                        if (this.chkUseChilkat.Checked == true)
                        {
                            Chilkat.Imap imap = null;

                            try
                            {
                                imap = new Chilkat.Imap();

                                // The component must unlock before any network call. A false
                                // result or an exception shows the same error box and returns from
                                // the method without calling showMsgReport.
                                bool bSuccess = imap.UnlockComponent(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(25321));

                                if (bSuccess != true)
                                {

                                    MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                                    MessageBox.Show(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(25376), messageBoxCaption, messageBoxButtons, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            catch
                            {
                                MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;
                                MessageBox.Show(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(25376), messageBoxCaption, messageBoxButtons, MessageBoxIcon.Error);
                                return;
                            }

                            // SSL is always on for Chilkat, using the shared imapPort and
                            // strImapHost.
                            imap.Ssl = true;
                            imap.Port = imapPort;
                            bool tlsConnected = imap.Connect(strImapHost);
                            // If Connect fails, or Login returns false below, the branch has no
                            // else. Nothing is uploaded, no message is shown, and the loop moves
                            // on to the next file.
                            bool tlsLogin = true;

                            if (tlsConnected == true)
                            {
                                tlsLogin = imap.Login(strUserName, strPassword);

                                if (tlsLogin == true)
                                {
                                    #region To Add New Folder to IMAP 10-24-2020; CURRENTDIRECTORY == PARENT FOLDER AND FILENAME == CHILD FOLDER
                                    string FileName = string.Empty;
                                    // When this flag is set, break leaves the file loop at once
                                    // and goes to the summary. The connection just opened is not
                                    // disconnected.
                                    if (this.c1a07acab1a8d619bcad9354d0acce229)
                                        break;

                                    // Get Parent Folder Path containing MBOX file...
                                    int Index = srcMboxFiles[counter].ToString().LastIndexOf('\\');
                                    // FileName is the last path component with a constant part
                                    // removed. For example, "...\Sales\Inbox.mbox" gives
                                    // "Inbox.mbox" before that removal. Without a backslash,
                                    // FileName stays empty.
                                    if (Index != -1)
                                    {
                                        FileName = srcMboxFiles[counter].ToString().Substring(Index + 1);
                                        FileName = FileName.Replace(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27676), "");
                                    }
                                    #endregion

                                    // Starts from the destination folder text typed by the user.
                                    // The branches below extend it, replace it or clear it.
                                    string folderPath = this.txtDestinationFolder.Text;

                                    try
                                    {                   

                                        // Add files to other destination directly without directory tree...
                                        // 5-27-2021; currentDirectory == parent folder and FileName == child folder, save in separate folder
                                        if (this.chkKeepDirectoryTree.Checked == false)
                                        {
                                            // Main/Inbox/sub don't add any...
                                            if (c4e9a081d3c732452def753a33a1cdf8f != 29)
                                            {
                                                // Without the directory tree, and unless
                                                // c4e9a081d3c732452def753a33a1cdf8f is 29, the
                                                // target is the destination, a constant and
                                                // FileName. For 29 no folder is created, and
                                                // tlsLogin keeps the login result.
                                                folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(24526) + FileName;

                                                // Check folder...
                                                tlsLogin = imap.CreateMailbox(folderPath);

                                                // On a false result the first attempt is given up,
                                                // and a second layout is tried: a constant prefix in
                                                // front of the destination, then FileName under it.
                                                if (tlsLogin == false)
                                                {
                                                    folderPath = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27424) + this.txtDestinationFolder.Text;

                                                    tlsLogin = imap.CreateMailbox(folderPath);

                                                    if (tlsLogin == true)
                                                    {
                                                        // This runs only when the prefixed parent was
                                                        // created. prefixedFolderLayout then makes the
                                                        // Aspose and MailBee paths for later files use the
                                                        // same joining constant; this method only ever sets
                                                        // it to true. Later Chilkat files still try the
                                                        // unprefixed layout first.
                                                        updateMBOXInnerFolderFlag(folderPath);

                                                        this.prefixedFolderLayout = true;

                                                        folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27525) + FileName;

                                                        // Check folder...
                                                        tlsLogin = imap.CreateMailbox(folderPath);
                                                    }
                                                }
                                            }
                                        }
                                        else // Add files to other destination with directory tree...
                                        {
                                            // With the directory tree kept, an empty target path
                                            // is passed on to ReadFolderStructure, and no folder
                                            // is created here.
                                            folderPath = string.Empty;
                                        }
                                    }
                                    catch
                                    {

                                    }

                                    // At this point tlsLogin holds the result of the last
                                    // CreateMailbox call, or the login result when no folder was
                                    // created. If an exception hit the folder block, it holds
                                    // whatever value it had before.
                                    if (tlsLogin == true)
                                    {
                                        // Stored before the upload so that other code reading
                                        // currentChilkatImap sees the live connection. The field
                                        // is not cleared after the disconnect.
                                        currentChilkatImap = imap;

                                        currentSourcePath = srcMboxFiles[counter].ToString();

                                        // Mode 21 with the target folder, the source file and
                                        // msgReport. The Chilkat client goes in the eighth
                                        // argument, and the Aspose and MailBee slots are null.
                                        ReadFolderStructure(21, null, folderPath, srcMboxFiles[counter].ToString(),
                                            "", msgReport, null, imap, null);

                                        // Disconnect mailserver...
                                        try
                                        {
                                            imap.Disconnect();
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // Folder creation failed. The warning depends on
                                        // c4e9a081d3c732452def753a33a1cdf8f: values 13, 28 and 15
                                        // also start a process with a constant argument, and any
                                        // other value gets no box. The report is then shown and
                                        // the whole run stops.
                                        MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;

                                        if (this.c4e9a081d3c732452def753a33a1cdf8f == 13 || this.c4e9a081d3c732452def753a33a1cdf8f == 28)
                                        {
                                            string messageText = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(25941);

                                            MessageBox.Show(messageText, messageBoxCaption, messageBoxButtons, MessageBoxIcon.Warning);

                                            System.Diagnostics.Process.Start(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(26407));
                                        }
                                        else if (this.c4e9a081d3c732452def753a33a1cdf8f == 15)
                                        {
                                            MessageBox.Show(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(26506), messageBoxCaption, messageBoxButtons, MessageBoxIcon.Warning);

                                            System.Diagnostics.Process.Start(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27012));
                                        }
                                        else if (this.c4e9a081d3c732452def753a33a1cdf8f == 29 || this.c4e9a081d3c732452def753a33a1cdf8f == 30 || this.c4e9a081d3c732452def753a33a1cdf8f == 27)
                                        {
                                            MessageBox.Show(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27127), messageBoxCaption, messageBoxButtons, MessageBoxIcon.Warning);
                                        }

                                        showMsgReport();
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-Chilkat path. The client type, the folder layout and the MailBee
                            // logging are set up per file.
                            string FileName = string.Empty;

                            ImapClient client = null;

                            MailBee.ImapMail.Imap newImap = new MailBee.ImapMail.Imap();

                            #region To Add New Folder to IMAP 10-24-2020; CURRENTDIRECTORY == PARENT FOLDER AND FILENAME == CHILD FOLDER
                            // Same flag check as the Chilkat path. Because it is tested before any
                            // connection, a break here leaves nothing open except this unused
                            // MailBee object.
                            if (this.c1a07acab1a8d619bcad9354d0acce229)
                                break;

                            // Get Parent Folder Path containing MBOX file...
                            int Index = srcMboxFiles[counter].ToString().LastIndexOf('\\');
                            // Same FileName derivation as in the Chilkat branch: the last
                            // component of the path with a constant part removed.
                            if (Index != -1)
                            {
                                FileName = srcMboxFiles[counter].ToString().Substring(Index + 1);
                                FileName = FileName.Replace(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27676), "");
                            }
                            #endregion

                            string folderPath = this.txtDestinationFolder.Text;

                            // imapClientType 0 selects the Aspose ImapClient, and any other value
                            // selects MailBee.
                            if (this.imapClientType == 0)
                            {
                                // This constructor call is outside the inner try. If it throws,
                                // the per-file catch ends the run.
                                client = new ImapClient(this.strImapHost, this.imapPort, this.strUserName, this.strPassword);
                                // The Timeout is in milliseconds, so 400000 gives 400 seconds per
                                // operation.
                                client.Timeout = 400000;

                                // Add files to other destination directly without directory tree...
                                // 5-27-2021; currentDirectory == parent folder and FileName == child folder, save in separate folder
                                try
                                {
                                    if (this.chkKeepDirectoryTree.Checked == false)
                                    {
                                        // Main/Inbox/sub don't add any...
                                        if (c4e9a081d3c732452def753a33a1cdf8f != 29)
                                        {
                                            // When an earlier Chilkat file switched to the
                                            // prefixed layout, occurrences of the joining constant
                                            // inside FileName are replaced first. The name is then
                                            // joined with that constant instead of the one used in
                                            // the plain layout.
                                            if (this.prefixedFolderLayout == true)
                                            {
                                                FileName = FileName.Replace(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27525), A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(7604));

                                                folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27525) + FileName;
                                            }
                                            else
                                            {
                                                folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(24526) + FileName;
                                            }
                                        }

                                        // The folder is created only when ExistFolder reports it
                                        // missing. Exceptions are swallowed, and the upload is
                                        // still attempted with folderPath as built.
                                        if (client.ExistFolder(folderPath) == false)
                                        {
                                            client.CreateFolder(folderPath);
                                        }
                                    }
                                    else // Add files to other destination with directory tree...
                                    {
                                        folderPath = string.Empty;
                                    }
                                }
                                catch
                                {

                                }

                                // Set even when folder creation failed, so shared code sees the
                                // client used for this file.
                                this.currentImapClient = client;
                            }
                            else
                            {
                                try
                                {
                                    newImap = new MailBee.ImapMail.Imap();

                                    // If Connect or Login fails, no message is shown and
                                    // currentMailBeeImap is not updated. folderPath stays as the
                                    // destination text, and ReadFolderStructure is still called
                                    // with this unconnected instance.
                                    bool imapconnect = newImap.Connect(this.strImapHost, this.imapPort);

                                    if (imapconnect == true)
                                    {
                                        bool tlsLogin = newImap.Login(this.strUserName, this.strPassword);

                                        if (tlsLogin == true)
                                        {
                                            // Add files to other destination directly without directory tree...
                                            // 5-27-2021; currentDirectory == parent folder and FileName == child folder
                                            if (this.chkKeepDirectoryTree.Checked == false)
                                            {
                                                // Main/Inbox/sub don't add any...
                                                if (c4e9a081d3c732452def753a33a1cdf8f != 29)
                                                {
                                                    // Same layout choice as the Aspose branch, so both
                                                    // libraries produce the same path for a given
                                                    // prefixedFolderLayout value.
                                                    if (this.prefixedFolderLayout == true)
                                                    {
                                                        FileName = FileName.Replace(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27525), A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(7604));

                                                        folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27525) + FileName;
                                                    }
                                                    else
                                                    {
                                                        folderPath = folderPath + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(24526) + FileName;
                                                    }
                                                }

                                                MailBee.ImapMail.FolderCollection subFolders = newImap.DownloadFolders(false, null, folderPath);

                                                if (subFolders.Count == 0)
                                                {
                                                    // DownloadFolders finds no folder matching
                                                    // folderPath, so it is created. The result of
                                                    // CreateFolder is not checked.
                                                    bool foldercreated = newImap.CreateFolder(folderPath);
                                                }
                                            }
                                            else // Add files to other destination with directory tree...
                                            {
                                                folderPath = string.Empty;
                                            }

                                            // This happens only after a successful login. A failed
                                            // login leaves the field pointing at the previous
                                            // file's client.
                                            this.currentMailBeeImap = newImap;

                                            // To get log for IMAP address...
                                            try
                                            {
                                                if (this.writeImapSessionLog == true)
                                                {
                                                    // Useful for troubleshooting and logging of errors... 
                                                    newImap.Log.Enabled = true;
                                                    // Logging is turned on after folder creation, so
                                                    // those commands are not in the log. Every file
                                                    // writes to the same file name under logFolder.
                                                    newImap.Log.Filename = this.logFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28577);
                                                    // 5242880 bytes is 5 × 1024 × 1024, which is 5 MB.
                                                    newImap.Log.MaxSize = 5242880; // 5MB of memory (by default 100KB).
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }

                            // Recorded before the upload so that shared code can tell which mbox
                            // file is being processed.
                            currentSourcePath = srcMboxFiles[counter].ToString();

                            // The Aspose client goes in the seventh argument and the MailBee
                            // instance in the ninth. For MailBee the Aspose slot is null, while
                            // for Aspose the unused MailBee object is still passed.
                            ReadFolderStructure(21, null, folderPath, srcMboxFiles[counter].ToString(),
                                "", msgReport, client, null, newImap);

                            // Dispose client and stream, remove file from temporary location...
                            try
                            {
                                // The call matching imapClientType is made, and exceptions from
                                // either are ignored. The loop then continues with the next file.
                                if (this.imapClientType == 0)
                                    client.Dispose();
                                else
                                    newImap.Disconnect();
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Shows only the exception text, then the report, and stops. Files not yet
                        // processed are skipped, and no summary is built.
                        System.Windows.Forms.DialogResult result123 = MessageBox.Show(ex.Message);
                        
                        showMsgReport();
                        return;
                    }
                }

                // Write success log path...
                string successLog_FilePath = this.txtDestinationFolder.Text.Trim();
                // The summary is the base text chosen by the flag, then a suffix chosen by
                // c4e9a081d3c732452def753a33a1cdf8f, then successLog_FilePath. Values outside 13,
                // 28, 15, 29, 30 and 27 get only the base text.
                string successMessage = string.Empty;
                if (this.chkKeepDirectoryTree.Checked == true)
                {
                    // With the directory tree kept, the path shown in the summary is this constant
                    // instead of the trimmed destination folder text.
                    successLog_FilePath = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28594);

                    // 5-28-2021; currentDirectory == parent folder and FileName == child folder, save in separate folder

                    if (this.c1a07acab1a8d619bcad9354d0acce229)
                        successMessage = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27866);
                    else
                        successMessage = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27905);

                    // Same value list as the warnings above, but with a separate set of suffixes
                    // for the tree-kept case.
                    if (this.c4e9a081d3c732452def753a33a1cdf8f == 13)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28631) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 28)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28795) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 15)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28963) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 29)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29127) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 30)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29299) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 27)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29483) + successLog_FilePath;
                }
                else
                {
                    // Same base text choice as in the tree-kept case. Here successLog_FilePath is
                    // still the trimmed destination folder.
                    if (this.c1a07acab1a8d619bcad9354d0acce229)
                        successMessage = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27866);
                    else
                        successMessage = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(27905);

                    // The suffixes for the flat layout differ from those for the tree-kept case,
                    // although the path appended is the destination.
                    if (this.c4e9a081d3c732452def753a33a1cdf8f == 13)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29635) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 28)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29767) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 15)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(29903) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 29)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30035) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 30)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30175) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 27)
                        successMessage += A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30327) + successLog_FilePath;
                }

                try
                {
                    string successInfoStr = string.Empty;

                    // For values outside this list, successInfoStr stays empty, and an empty line
                    // is passed to update_ErrorInfo.
                    if (this.c4e9a081d3c732452def753a33a1cdf8f == 13)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30446) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 28)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30477) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 15)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30512) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 29)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30543) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 30)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30582) + successLog_FilePath;
                    else if (this.c4e9a081d3c732452def753a33a1cdf8f == 27)
                        successInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30633) + successLog_FilePath;

                    this.update_ErrorInfo(successInfoStr);

                    // Check content
                    try
                    {
                        // Searches a subfolder of outputFolder recursively with a constant
                        // pattern. A missing directory throws and is swallowed, so the info line
                        // is written only when the folder exists and holds matching files.
                        String[] filesFound = System.IO.Directory.GetFiles(outputFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30662), A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(1117), System.IO.SearchOption.AllDirectories);

                        if (filesFound.Length > 0)
                        {
                            string folderInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30687) + outputFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30662);

                            this.update_ErrorInfo(folderInfoStr);
                        }
                    }
                    catch { }

                    // Check Log
                    try
                    {
                        // Same check as above for a second subfolder of outputFolder. It is
                        // reported only when that folder exists and holds matching files.
                        String[] filesFound = System.IO.Directory.GetFiles(outputFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30819), A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(1117), System.IO.SearchOption.AllDirectories);

                        if (filesFound.Length > 0)
                        {
                            string folderInfoStr = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30834) + outputFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(30819);

                            this.update_ErrorInfo(folderInfoStr);
                        }
                    }
                    catch { }

                    // Writes a closing status line whose text depends on the same flag that chose
                    // the summary base text.
                    if (this.c1a07acab1a8d619bcad9354d0acce229)
                        this.update_ErrorInfo(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28080));
                    else
                        this.update_ErrorInfo(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28135));
                }
                catch { }

                // The report is shown before the summary box. Only the summary box uses
                // TopMostMessageBox.
                showMsgReport();

                MainWindow.TopMostMessageBox.Show(successMessage, messageBoxCaption);

                // messageNotUploaded is only read here, never set in this method. When it is true,
                // a second box follows the summary.
                if (this.messageNotUploaded == true)
                {
                    successMessage = A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28220);

                    MainWindow.TopMostMessageBox.Show(successMessage, messageBoxCaption);
                }

                // Open log file...
                string logFilePath_Msg = this.logFolder + A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(5917);

                // The log under logFolder is opened with a constant program only if the file
                // exists. A missing log is skipped silently.
                if (System.IO.File.Exists(logFilePath_Msg) == true)
                {
                    System.Diagnostics.Process.Start(A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(28482), logFilePath_Msg);
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text and the report. The summary and log opening are skipped
                // when the failure happens before them.
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
                
                showMsgReport();
                return;
            }
        }
    }
}
