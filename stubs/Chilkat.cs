// Stand-in for Chilkat's IMAP component. Its licence check always refuses: no key unlocks it. Behind
// it the members that the program calls do the IMAP work through MailKit and, as Chilkat does, answer
// false where the work fails.
using Stubs;

namespace Chilkat
{
    public class Imap
    {
        private readonly ImapSession session = new ImapSession(null);

        public bool Ssl { get; set; }

        public int Port { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public bool Connect(string hostname)
        {
            return ImapSession.Succeeds(() => session.Connect(hostname, Port, Ssl));
        }

        public bool Login(string login, string password)
        {
            return ImapSession.Succeeds(() => session.Login(login, password));
        }

        public bool CreateMailbox(string mailbox)
        {
            return ImapSession.Succeeds(() => session.Create(mailbox));
        }

        public bool AppendMime(string mailbox, string mimeText)
        {
            return ImapSession.Succeeds(() => session.Append(mailbox, ImapSession.Parse(ImapSession.Latin1.GetBytes(mimeText))));
        }

        public bool Disconnect()
        {
            return ImapSession.Succeeds(() => session.Disconnect());
        }
    }
}
