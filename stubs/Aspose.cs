// Stand-in for Aspose.Email's IMAP client and message: only the members that the program calls, doing
// the IMAP work through MailKit.
using System;
using System.IO;
using MimeKit;
using Stubs;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal MimeMessage Message;

        public static MailMessage Load(Stream stream)
        {
            return new MailMessage { Message = MimeMessage.Load(stream) };
        }
    }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        private readonly ImapSession session = new ImapSession(null);

        // Connects and logs in at once, so a wrong password throws here.
        public ImapClient(string host, int port, string username, string password)
        {
            session.Connect(host, port, false);
            session.Login(username, password);
        }

        public int Timeout
        {
            get { return session.Client.Timeout; }
            set { session.Client.Timeout = value; }
        }

        public bool ExistFolder(string folderName)
        {
            return session.Exists(folderName);
        }

        public void CreateFolder(string folderName)
        {
            session.Create(folderName);
        }

        public void AppendMessage(string folderName, MailMessage message)
        {
            session.Append(folderName, message.Message);
        }

        public void Dispose()
        {
            session.Disconnect();
        }
    }
}
