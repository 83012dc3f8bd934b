// Stand-in support: the MailKit session that the Aspose, MailBee and Chilkat stand-ins hand their IMAP
// work to.
using System;
using System.IO;
using System.Text;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;

namespace Stubs
{
    internal class ImapSession
    {
        // The MBOX text is carried as ISO-8859-1, which maps every byte to one character and back.
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        internal readonly ImapClient Client;

        internal ImapSession(IProtocolLogger logger)
        {
            Client = logger == null ? new ImapClient() : new ImapClient(logger);
        }

        internal void Connect(string host, int port, bool ssl)
        {
            Client.Connect(host, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
        }

        internal void Login(string user, string password)
        {
            Client.Authenticate(user, password);
        }

        internal bool Exists(string folder)
        {
            try
            {
                Client.GetFolder(folder);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        internal void Create(string folder)
        {
            Client.GetFolder(Client.PersonalNamespaces[0]).Create(folder, true);
        }

        internal void Append(string folder, MimeMessage message)
        {
            Client.GetFolder(folder).Append(message);
        }

        internal static MimeMessage Parse(byte[] data)
        {
            return MimeMessage.Load(new MemoryStream(data));
        }

        internal void Disconnect()
        {
            Client.Disconnect(true);
        }

        // Runs one call the way Chilkat reports it: true when it worked, false when it threw.
        internal static bool Succeeds(Action call)
        {
            try
            {
                call();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
