// Stand-in for the MADAC server: it owns no ARINC 429 hardware and no unit under test. It answers
// SELLEZO's line protocol from its own state: channels TX1..TX4 wired to RX1..RX4, and discrete
// values. Lines are ASCII, ended by CR LF, each way.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MadacServer
{
    /// <summary>
    /// A 429 word: octal label, the 24 bits sent above the label, repeat rate in ms. For a word
    /// in a transmit queue Start is when it was written; for a received word, when it arrived.
    /// </summary>
    class Word
    {
        public int Label;
        public uint Data;
        public int Rate;
        public bool Active;
        public long Start;
    }

    class Channel
    {
        public string Name;
        public string Prefix;
        public Dictionary<string, string> Set = new Dictionary<string, string>();
        // Transmitter: the queue (one word per label) and the block (slots by position).
        public List<Word> Queue = new List<Word>();
        public SortedDictionary<int, Word> Block = new SortedDictionary<int, Word>();
        public int BlockRate;
        public bool BlockActive;
        public long BlockStart;
        // Receiver: last word per label, words not yet read, time received up to, time base.
        public SortedDictionary<int, Word> Trap = new SortedDictionary<int, Word>();
        public List<string> Buffer = new List<string>();
        public long Last;
        public long T0;
    }

    static class Program
    {
        const int Cap = 500;
        static readonly Stopwatch Clock = Stopwatch.StartNew();
        static readonly Dictionary<string, Channel> Channels = new Dictionary<string, Channel>();
        static readonly Dictionary<string, string> Discretes = new Dictionary<string, string> { { "USB", "PASS" }, { "UUT", "LOOPBACK PASS" } };

        static void Main(string[] args)
        {
            for (int n = 1; n <= 4; n++)
            {
                Add("TX" + n, "TX_429_");
                Add("RX" + n, "RX_429_");
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 2050);
            listener.Start();
            Console.WriteLine("MADAC server stand-in listening on " + listener.LocalEndpoint);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Add(string name, string prefix)
        {
            Channel c = new Channel { Name = name, Prefix = prefix };
            c.Set[prefix + "ENABLE"] = "FALSE";
            c.Set[prefix + "SPEED"] = "HIGH";
            c.Set[prefix + "PARITY"] = "ODD";
            Channels[name] = c;
        }

        static void Serve(TcpClient client)
        {
            Console.WriteLine("client connected");
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n" };
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    List<string> replies = new List<string>();
                    lock (Channels) Handle(line.Trim(), replies);
                    foreach (string r in replies) writer.WriteLine(r);
                    writer.Flush();
                }
            }
            catch (IOException) { }
            client.Close();
            Console.WriteLine("client disconnected");
        }

        /// <summary>
        /// "NAME ?" queries, "CH_DO = [...]" goes to the channel, any other "NAME = value" is kept
        /// as a discrete value. Set commands get no reply (acknowledgements stay off); a command
        /// that cannot be carried out gets "NAME = CMD_FAILED".
        /// </summary>
        static void Handle(string line, List<string> replies)
        {
            if (line.Length == 0) return;
            long now = Clock.ElapsedMilliseconds;
            // Receivers first take in what reached them up to now, so a change made by this line
            // counts from now on.
            foreach (Channel c in Channels.Values)
                if (c.Prefix == "RX_429_") Receive(c, now);
            int eq = line.IndexOf('=');
            string name = (eq < 0 ? line.TrimEnd('?') : line.Substring(0, eq)).Trim().ToUpper();
            string value = eq < 0 ? "" : line.Substring(eq + 1).Trim();
            try
            {
                if (eq < 0 && line.EndsWith("?"))
                    Query(name, replies);
                else if (name.EndsWith("_DO"))
                    ChannelCommand(Channels[name.Substring(0, name.Length - 3)], value.TrimStart('[').TrimEnd(']').Trim(), now, replies);
                else
                    Discretes[name] = value;
            }
            catch (Exception)
            {
                replies.Add(name + " = CMD_FAILED");
            }
        }

        /// <summary>
        /// The program takes the 5th word of a TX_NAMES line and the 7th of an RX_NAMES line as
        /// the channel name.
        /// </summary>
        static void Query(string name, List<string> replies)
        {
            if (name == "TX_NAMES" || name == "RX_NAMES")
            {
                List<Channel> list = Channels.Values.Where(c => c.Name.StartsWith(name.Substring(0, 2))).ToList();
                foreach (Channel c in list)
                    replies.Add(name + " = CHANNEL " + c.Name.Substring(2) + " OF " + list.Count + (c.Prefix == "RX_429_" ? " FROM TX" + c.Name.Substring(2) : "") + " " + c.Name);
            }
            else
                replies.Add(name + " = " + (Discretes.ContainsKey(name) ? Discretes[name] : "CMD_FAILED"));
        }

        static void ChannelCommand(Channel c, string cmd, long now, List<string> replies)
        {
            int eq = cmd.IndexOf('=');
            bool query = eq < 0 && cmd.EndsWith("?");
            string name = (eq < 0 ? cmd.TrimEnd('?') : cmd.Substring(0, eq)).Trim().ToUpper();
            string value = eq < 0 ? "" : cmd.Substring(eq + 1).Trim();
            string[] f = value.Split(',');

            if (name == "TX_429" && query)
            {
                foreach (Word w in c.Queue)
                    replies.Add(c.Name + " = " + Format(w) + ", " + w.Rate + " mS, " + (w.Active ? "ACTIVE" : "INACTIVE"));
                replies.Add(c.Name + " = 000, 0x000000, 0 mS");
            }
            else if (name == "TX_429")
            {
                // "label, 0xWORD, rate mS, ACTIVE|INACTIVE|DELETE": one word per label.
                Word w = new Word { Label = Convert.ToInt32(f[0].Trim(), 8), Data = Hex(f[1]), Rate = Number(f[2]), Start = now };
                string mode = f[3].Trim().ToUpper();
                w.Active = mode == "ACTIVE";
                int i = c.Queue.FindIndex(q => q.Label == w.Label);
                if (mode == "DELETE") { if (i >= 0) c.Queue.RemoveAt(i); }
                else if (i >= 0) c.Queue[i] = w;
                else c.Queue.Add(w);
            }
            else if (name == "TX_429_BLK" && query)
            {
                // Slots as "label, 0xWORD, position", closed by label 0: while the block runs its
                // data is above 1, which tells the program that the third field is the block rate.
                foreach (KeyValuePair<int, Word> s in c.Block)
                    replies.Add(c.Name + "_BLK = " + Format(s.Value) + ", " + s.Key);
                replies.Add(c.Name + "_BLK = 000, 0x" + (c.BlockActive ? "ffffff" : "000000") + ", " + c.BlockRate);
            }
            else if (name == "TX_429_BLK")
            {
                // "label, 0xWORD, position" fills a slot. Label 0 is a control word: 0xFFFFFFFF
                // stops the block, 0x1 starts it at the rate in the third field ("100 mS"), 0x0
                // ends it at the position given (0 empties it).
                int label = Convert.ToInt32(f[0].Trim(), 8);
                uint data = Hex(f[1]);
                int third = Number(f[2]);
                if (label != 0) c.Block[third] = new Word { Label = label, Data = data };
                else if (data == 0xFFFFFFFF) c.BlockActive = false;
                else if (data == 1)
                {
                    c.BlockRate = third;
                    c.BlockActive = true;
                    c.BlockStart = now;
                }
                else foreach (int p in c.Block.Keys.Where(k => k >= third).ToList()) c.Block.Remove(p);
            }
            else if (name == "TX_429_RESET" && !query)
                c.Queue.Clear();
            else if (name == "RX_429_RESET" && !query)
            {
                c.Trap.Clear();
                c.Buffer.Clear();
                c.T0 = now;
            }
            else if (name == "RX_429" && query)
            {
                foreach (Word w in c.Trap.Values)
                    replies.Add(c.Name + " = " + Format(w) + ", " + w.Rate + " ms");
                replies.Add(c.Name + " = 000, 0x000000, 0 ms");
            }
            else if (name == "RX_429_BUFFER" && query)
            {
                foreach (string b in c.Buffer)
                    replies.Add(c.Name + "_BUFFER = " + b);
                replies.Add(c.Name + "_BUFFER = 000, 0x000000, 0 ms");
                c.Buffer.Clear();
            }
            else if (query)
                // "TX_429_ENABLE ?" is answered as "TX1_ENABLE = value".
                replies.Add(c.Name + "_" + name.Substring(name.LastIndexOf('_') + 1) + " = " + (c.Set.ContainsKey(name) ? c.Set[name] : "CMD_FAILED"));
            else
                c.Set[name] = value.ToUpper();
        }

        /// <summary>
        /// While both ends are enabled, the receiver gets every active queue word and, while the
        /// block runs, every block slot, each repeated at its rate from its start, in [Last, now).
        /// At most Cap arrivals per word are counted, and the buffer keeps the newest Cap.
        /// </summary>
        static void Receive(Channel rx, long now)
        {
            Channel tx = Channels["TX" + rx.Name.Substring(2)];
            if (rx.Set["RX_429_ENABLE"] == "TRUE" && tx.Set["TX_429_ENABLE"] == "TRUE")
            {
                List<Word> got = new List<Word>();
                foreach (Word w in tx.Queue)
                    if (w.Active) Sends(w, w.Start, w.Rate, rx.Last, now, got);
                if (tx.BlockActive)
                    foreach (Word w in tx.Block.Values) Sends(w, tx.BlockStart, tx.BlockRate, rx.Last, now, got);
                foreach (Word w in got.OrderBy(g => g.Start))
                {
                    rx.Trap[w.Label] = w;
                    rx.Buffer.Add(Format(w) + ", " + (w.Start - rx.T0) + " ms");
                }
                if (rx.Buffer.Count > Cap) rx.Buffer.RemoveRange(0, rx.Buffer.Count - Cap);
            }
            rx.Last = now;
        }

        /// <summary>
        /// Adds the sends of w at start + k * rate that fall in [from, to). Rate 0 sends once.
        /// </summary>
        static void Sends(Word w, long start, int rate, long from, long to, List<Word> got)
        {
            long r = rate > 0 ? rate : long.MaxValue / 4;
            long first = from <= start ? 0 : (from - start + r - 1) / r;
            long last = to <= start ? -1 : (to - start + r - 1) / r - 1;
            for (long k = Math.Max(first, last - Cap + 1); k <= last; k++)
                got.Add(new Word { Label = w.Label, Data = w.Data, Rate = rate, Start = start + k * r });
        }

        static string Format(Word w)
        {
            return Convert.ToString(w.Label, 8).PadLeft(3, '0') + ", 0x" + w.Data.ToString("x6");
        }

        static uint Hex(string s)
        {
            return Convert.ToUInt32(s.Substring(s.ToUpper().IndexOf('X') + 1).Trim(), 16);
        }

        /// <summary>
        /// The leading digits of a field such as " 100 mS" or "3".
        /// </summary>
        static int Number(string s)
        {
            return int.Parse(new string(s.Trim().TakeWhile(char.IsDigit).ToArray()));
        }
    }
}
