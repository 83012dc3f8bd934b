using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using PSTConverterWizard;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test fills the real window, clicks Start, closes the boxes as a user would and reads the IMAP
// server (stubs/imap-server) and the log.
public class ImportTests : IDisposable
{
    static readonly string[] Users = { "alice", "group1@example.com" };
    /// <summary>
    /// A new GUID-named temporary folder per test instance keeps earlier tests' MBOX files out of
    /// this run.
    /// </summary>
    readonly string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    readonly MainWindow window = new MainWindow();
    readonly List<string> captions = new List<string>();

    public ImportTests()
    {
        foreach (string user in Users)
            Server(user, imap =>
            {
                // Deletes every personal folder but INBOX, then flags and expunges all INBOX
                // messages, so counts start from zero.
                foreach (IMailFolder folder in imap.GetFolders(imap.PersonalNamespaces[0]).Where(f => f != imap.Inbox))
                    folder.Delete();
                imap.Inbox.Open(FolderAccess.ReadWrite);
                imap.Inbox.AddFlags(UniqueIdRange.All, MessageFlags.Deleted, true);
                imap.Inbox.Expunge();
            });
        // The log sits beside the source folder, so Log reads only this test's lines; the trailing
        // separator is needed because logFolder appends to it directly.
        window.outputFolder = source + "-out" + Path.DirectorySeparatorChar;
        // PerformClick only clicks a button that can be selected, which needs the form shown.
        window.Show();
        Set("txtSourceFolder", source);
        Set("txtServer", "127.0.0.1");
        Set("txtPort", "10143");
        Set("txtUserName", "alice");
        Set("txtPassword", "alice-pass");
        Set("txtDestinationFolder", "Archive");
    }

    public void Dispose()
    {
        window.Close();
    }

    T Find<T>(string name) where T : Control
    {
        // Searches child controls recursively; Single throws unless exactly one control has the
        // name.
        return (T)window.Controls.Find(name, true).Single();
    }

    void Set(string name, string text)
    {
        Find<Control>(name).Text = text;
    }

    void Check(string name)
    {
        Find<CheckBox>(name).Checked = true;
    }

    static string Hidden(int id)
    {
        return A.c48f1fad5cdfd02287b0d66ddd1bbebb8.c2f1822edaf54fae99fbbeee7226e5689(id);
    }

    string Log()
    {
        return File.ReadAllText(window.logFolder + Hidden(5917));
    }

    // Writes an MBOX file of count messages; a body line starting "From " is escaped as ">From ".
    void Mbox(string path, int count)
    {
        path = Path.Combine(source, path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // Each message opens with a "From " line and has '\n' endings; the ">From the body" line
        // gives every message an escaped body line; a count of 0 writes an empty file.
        File.WriteAllText(path, string.Concat(Enumerable.Range(1, count).Select(i =>
            "From sender@example.com Sat Aug  1 00:00:00 2026\nFrom: sender@example.com\nSubject: Message " + i + "\n\n>From the body\n\n")));
    }

    // Clicks Start; a timer closes each box that the run shows, keeping its caption, and runs onTick.
    void Start(Action onTick = null)
    {
        // A Windows Forms timer ticks on the UI thread whenever the run pumps messages, through
        // DoEvents or a modal box's loop; without it each box would block the click.
        using (Timer timer = new Timer { Interval = 1 })
        {
            timer.Tick += (sender, e) =>
            {
                onTick?.Invoke();
                // ToList copies the modal forms first, because closing one changes OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            // PerformClick returns only after btnStart_Click does, so disposing the timer
            // afterwards ends its ticks for this run.
            Find<Button>("btnStart").PerformClick();
        }
    }

    static void Server(string user, Action<ImapClient> action)
    {
        using (ImapClient imap = new ImapClient())
        {
            imap.Connect("127.0.0.1", 10143, MailKit.Security.SecureSocketOptions.Auto);
            imap.Authenticate(user, user.Split('@')[0] + "-pass");
            action(imap);
        }
    }

    // The user's folders with their message counts, INBOX only when it holds messages.
    static Dictionary<string, int> Folders(string user)
    {
        Dictionary<string, int> folders = null;
        // StatusItems.Count fetches each folder's message count; an empty folder other than INBOX
        // is kept, showing as 0.
        Server(user, imap => folders = imap.GetFolders(imap.PersonalNamespaces[0], StatusItems.Count)
            .Where(folder => folder.Count > 0 || folder != imap.Inbox).ToDictionary(folder => folder.FullName, folder => folder.Count));
        return folders;
    }

    void AssertDefaultInput()
    {
        Assert.Equal(new Dictionary<string, int> { { "Archive24526Inbox", 2 }, { "Archive24526Sent", 3 } }, Folders("alice"));
    }

    [Fact]
    public void ImportUploadsOneFolderPerFileThroughTheDefaultClient()
    {
        Mbox("Inbox", 2);
        Mbox(Path.Combine("G1", "Sent"), 3);
        Start();

        AssertDefaultInput();
        Assert.Equal(new[] { window.Text, window.Text }, captions);
        // Splitting on NewLine with empties removed keeps the trailing newline from adding an
        // entry.
        Assert.Equal(new[] { Hidden(30512) + "Archive", Hidden(28135) }, Log().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void ImportThroughMailBeeWritesTheSessionLog()
    {
        Mbox("Inbox", 2);
        Mbox(Path.Combine("G1", "Sent"), 3);
        Check("chkMailBee");
        Check("chkSessionLog");
        Start();

        AssertDefaultInput();
        string session = File.ReadAllText(window.logFolder + Hidden(28577));
        // Splitting yields one more piece than matches, so this counts APPEND commands: one per
        // message, 2 + 3.
        Assert.Equal(5, session.Split(new[] { " APPEND " }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void WrongPasswordUploadsNothingWithEitherClient()
    {
        Mbox("Inbox", 2);
        Set("txtPassword", "wrong");
        Start();
        // The default client's login throws, expected as one box with an empty caption, then the
        // title-captioned one.
        Assert.Equal(new[] { "", window.Text }, captions);

        // MailBee goes on with the session that is not logged in: each message fails, is logged and
        // the second notice follows the summary.
        captions.Clear();
        Check("chkMailBee");
        Start();
        Assert.Equal(new[] { window.Text, window.Text, window.Text }, captions);
        // The log file is appended across both runs of this test, so this count covers the first
        // run's lines too.
        Assert.Equal(2, Log().Split('\n').Count(line => line.Contains(" -> Archive: ")));
        // Empty also means INBOX holds nothing, since Folders leaves INBOX out when it is empty.
        Assert.Empty(Folders("alice"));
    }

    [Fact]
    public void Provider29PutsEveryMessageIntoTheDestination()
    {
        Mbox("Inbox", 2);
        Mbox(Path.Combine("G1", "Sent"), 3);
        // Setting SelectedItem finds the boxed 29 in Items by Equals, which btnStart_Click later
        // casts back to int.
        Find<ComboBox>("cmbProvider").SelectedItem = 29;
        Start();

        Assert.Equal(new Dictionary<string, int> { { "Archive", 5 } }, Folders("alice"));
    }

    [Fact]
    public void ChilkatLicenceCheckRefusesAndEndsTheRun()
    {
        Mbox("Inbox", 2);
        Check("chkUseChilkat");
        Start();

        // One title-captioned box and no folders: the run ends after the licence refusal, before
        // any upload.
        Assert.Equal(new[] { window.Text }, captions);
        Assert.Empty(Folders("alice"));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void KeepTheDirectoryTreeFollowsTheSourceFolders(bool mailBee)
    {
        Mbox("Inbox", 2);
        Mbox(Path.Combine("G1", "Sent"), 3);
        Check("chkKeepDirectoryTree");
        if (mailBee)
            Check("chkMailBee");
        Start();

        // With the tree kept, the root file goes to INBOX and G1\Sent keeps its G1 level, with
        // either client.
        Assert.Equal(new Dictionary<string, int> { { "INBOX", 2 }, { "G124526Sent", 3 } }, Folders("alice"));
    }

    void Map(params string[] lines)
    {
        // The map file lies beside the source folder, so Directory.GetFiles over the source never
        // lists it as an MBOX file.
        File.WriteAllLines(source + ".map", lines);
        Set("txtMappingFile", source + ".map");
        Check("chkFolderMapping");
    }

    [Fact]
    public void MappingUploadsEachFolderToItsMailbox()
    {
        Mbox(Path.Combine("G1", "Inbox"), 2);
        Map("G1,group1@example.com,group1-pass");
        Start();

        Assert.Equal(new Dictionary<string, int> { { "Archive24526Inbox", 2 } }, Folders("group1@example.com"));
        Assert.Empty(Folders("alice"));
        Assert.Contains(Hidden(28507) + Hidden(20613) + "G1", Log());
        Assert.Contains(Hidden(28536) + Hidden(20613) + "group1@example.com", Log());
    }

    [Fact]
    public void MappingSkipsUnmappedFoldersAndTheSkipValue()
    {
        Mbox(Path.Combine("G2", "Inbox"), 1);
        Mbox(Path.Combine("G3", "Inbox"), 1);
        // Hidden(8030) as G2's mailbox is expected to skip it; G3 has no mapping line at all.
        Map("G2," + Hidden(8030) + ",x");
        Start();

        Assert.Empty(Folders("alice"));
        Assert.Empty(Folders("group1@example.com"));
        Assert.DoesNotContain(Hidden(28507), Log());
    }

    [Fact]
    public void StopEndsTheRunAfterTheCurrentFile()
    {
        // 200 messages per file leave the first tick time to click Stop while A is still
        // uploading.
        Mbox("A", 200);
        Mbox("B", 200);
        bool stopped = false;
        // Only the first tick clicks Stop; later ticks just close boxes.
        Start(() =>
        {
            if (!stopped)
                Find<Button>("btnStop").PerformClick();
            stopped = true;
        });

        Dictionary<string, int> folders = Folders("alice");
        Assert.InRange(folders["Archive24526A"], 1, 199);
        Assert.False(folders.ContainsKey("Archive24526B"));
        Assert.EndsWith(Hidden(28080) + Environment.NewLine, Log());

        // btnStart_Click clears the stop flag, so this second run uploads all of B, which the
        // stopped run skipped.
        Start();
        Assert.Equal(200, Folders("alice")["Archive24526B"]);
        Assert.EndsWith(Hidden(28135) + Environment.NewLine, Log());
    }
}
