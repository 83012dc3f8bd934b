// Stand-in for MailBee.NET's IMAP client, session log and message: only the members that the program
// calls, doing the IMAP work through MailKit. Failures throw, as the program's callers expect.
using System;
using System.Collections.Generic;
using System.IO;
using MailKit;
using MimeKit;
using Stubs;

namespace MailBee.Mime
{
    public class MailMessage
    {
        internal MimeMessage Message;

        public static MailMessage LoadMessage(byte[] data)
        {
            return new MailMessage { Message = ImapSession.Parse(data) };
        }
    }
}

namespace MailBee.ImapMail
{
    public class FolderCollection : List<string>
    {
    }

    // Writes the IMAP session, as sent and received, to Filename while Enabled, up to MaxSize bytes.
    public class Logger : IProtocolLogger
    {
        public bool Enabled { get; set; }

        public string Filename { get; set; }

        public long MaxSize { get; set; }

        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

        public void LogConnect(Uri uri)
        {
        }

        public void LogClient(byte[] buffer, int offset, int count)
        {
            Write(buffer, offset, count);
        }

        public void LogServer(byte[] buffer, int offset, int count)
        {
            Write(buffer, offset, count);
        }

        private void Write(byte[] buffer, int offset, int count)
        {
            if (!Enabled || string.IsNullOrEmpty(Filename))
                return;

            using (FileStream stream = new FileStream(Filename, FileMode.Append))
                stream.Write(buffer, offset, (int)Math.Min(count, Math.Max(0, MaxSize - stream.Length)));
        }

        public void Dispose()
        {
        }
    }

    public class Imap
    {
        private readonly ImapSession session;

        public Imap()
        {
            Log = new Logger();
            session = new ImapSession(Log);
        }

        public Logger Log { get; private set; }

        public bool Connect(string serverName, int port)
        {
            session.Connect(serverName, port, false);
            return true;
        }

        public bool Login(string accountName, string password)
        {
            session.Login(accountName, password);
            return true;
        }

        // Lists the folder named folderName, so an empty collection means it is missing.
        public FolderCollection DownloadFolders(bool subscribedOnly, string parentFolderName, string folderName)
        {
            FolderCollection folders = new FolderCollection();
            if (session.Exists(folderName))
                folders.Add(folderName);
            return folders;
        }

        public bool CreateFolder(string folderName)
        {
            session.Create(folderName);
            return true;
        }

        public bool UploadMessage(MailBee.Mime.MailMessage message, string folderName)
        {
            session.Append(folderName, message.Message);
            return true;
        }

        public bool Disconnect()
        {
            session.Disconnect();
            return true;
        }
    }
}
