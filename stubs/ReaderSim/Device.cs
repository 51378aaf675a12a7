// Stand-in for the reader device: one simulated reader's settings, its answers to the
// line protocol of stubs/NetFrame/Reader.cs, and the tags it sees.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReaderSim
{
    class Tag
    {
        // Banks as hex text: 0 reserved (kill + access password), 1 EPC, 2 TID, 3 user.
        public string[] Mem;
        /// <summary>
        /// Each bank has one lock flag, and any lock can be undone with the access password. A Gen2
        /// tag locks the kill and access passwords apart and has permalock bits that make a lock
        /// permanent; neither exists in this stub.
        /// </summary>
        public bool[] Locked = new bool[4];
        public int Rssi, Ant;
        public bool Killed;
        public string Kill => Mem[0].Substring(0, 8);
        public string Access => Mem[0].Substring(8, 8);

        public Tag(string line)
        {
            string[] f = line.Trim().ToUpperInvariant().Split(',');
            Mem = new[] { f[4] + f[3], f[0], f[1], f[2] };
            Rssi = int.Parse(f[5]);
            Ant = int.Parse(f[6]);
        }
    }

    class Device
    {
        static readonly string Points = string.Concat(Enumerable.Range(0, 50).Select(i => (902750 + 500 * i) + "; "));
        static readonly Random Rnd = new Random();
        public readonly long Id;
        public readonly string Sid, Version, Mac;
        public Link Tcp, Serial;
        readonly List<Tag> tags;
        Dictionary<string, string> m = Factory();
        readonly Dictionary<string, string[]> c0;
        int inv = -1, invStart, invLen; // inv: -1 stopped, 0 EPC, 1 password EPC, 2 user data
        string invPwd;
        Tag selected;

        public Device(string spec, List<Tag> tags)
        {
            string[] f = spec.Split(',');
            Id = long.Parse(f[0]);
            if (Id < 0 || Id >= 1L << 48) throw new ArgumentException("reader id must be below 2^48: " + f[0]);
            Sid = Id.ToString("X12");
            Version = f.Length > 1 ? f[1] : "1.0.0";
            Mac = f.Length > 2 ? f[2] : "02:" + string.Join(":", Enumerable.Range(1, 5).Select(i => Sid.Substring(2 * i, 2)));
            this.tags = tags;
            c0 = new Dictionary<string, string[]>
            {
                ["04"] = new[] { Version },
                ["05"] = new[] { "0", "1", "1" },
                ["06"] = new[] { "1", "0" },
                ["07"] = new[] { Mac, "192.168.1.209", "255.255.255.0", "192.168.1.1", "114.114.114.114", "RFID Reader" },
                ["08"] = new[] { "", "30" },
                ["09"] = new[] { "", "30", "30" },
                ["A2"] = new[] { "", "" },
                ["A0"] = new[] { Version },
            };
        }

        // RFID module parameters, kept as the reply fields after the status.
        static Dictionary<string, string> Factory()
        {
            return new Dictionary<string, string>
            {
                ["90"] = "4,1", ["8C"] = "4,33,30,30,30,30", ["A0"] = "300,300,300,300,0", ["E3"] = "0",
                ["91"] = "4", ["8E"] = "1", ["94"] = "0,4,0,15,0,1,0", ["95"] = "1500,1500",
            };
        }

        IEnumerable<Tag> InField()
        {
            int mask = int.Parse(m["90"].Split(',')[1]);
            return tags.Where(t => !t.Killed && (mask >> (t.Ant - 1) & 1) == 1);
        }

        Tag Target()
        {
            return selected != null && !selected.Killed ? selected : InField().FirstOrDefault();
        }

        static string St(bool ok) { return ok ? ",1" : ",0"; }

        static bool CanWrite(Tag t, int bank, string pwd) { return !t.Locked[bank] || pwd == t.Access; }

        static bool InRange(Tag t, int bank, int start, int count)
        {
            return bank >= 0 && bank < 4 && start >= 0 && count >= 0 && (start + count) * 4 <= t.Mem[bank].Length;
        }

        static bool WriteEpc(Tag t, string pwd, string epc)
        {
            bool ok = t != null && epc.Length > 0 && epc.Length % 4 == 0 && CanWrite(t, 1, pwd);
            if (ok) t.Mem[1] = epc;
            return ok;
        }

        /// <summary>Answers one request line; null means no reply.</summary>
        public string Handle(string line)
        {
            string[] a = line.Split(',');
            string code = a[0].ToUpperInvariant();
            if (code != "C0") a = line.ToUpperInvariant().Split(',');
            string r = Sid + "," + code;
            Tag t;
            switch (code)
            {
                case "HB": return r;
                case "8A": case "8B": return r + ",1,V1.0.0";
                case "90": case "8C": case "A0": case "E3": case "91": case "8E": case "94": return r + ",1," + m[code];
                case "8D": return r + ",1," + Points;
                case "95":
                    if (a.Length < 3) return r + ",00,01," + m[code];
                    m[code] = int.Parse(a[1]) + "," + int.Parse(a[2]);
                    return r + ",01,01";
                case "82": m["90"] = "4," + int.Parse(a[1]); return r + ",1";
                case "80": m["8C"] = "4,33," + string.Join(",", a[1], a[2], a[3], a[4]); return r + ",1";
                case "9F": m["A0"] = string.Join(",", a[1], a[2], a[3], a[4], a[5]); return r + ",1";
                case "E2": m["E3"] = a[1]; return r + ",1";
                case "83": m["91"] = a[1]; return r + ",1";
                case "88": inv = -1; return r + ",1";
                case "CD": m = Factory(); return r + ",1";
                case "97":
                    int mode = int.Parse(a[1]);
                    if (mode < 0 || mode > 2) return null;
                    if (mode == 2) { invStart = int.Parse(a[3]); invLen = int.Parse(a[4]); }
                    invPwd = mode > 0 ? a[2] : null;
                    inv = mode;
                    return null;
                case "98": inv = -1; return r + ",1";
                case "87":
                    selected = InField().FirstOrDefault(x => x.Mem[1] == a[1]);
                    return r + St(selected != null);
                case "89":
                {
                    t = Target();
                    int b = int.Parse(a[1]), s = int.Parse(a[2]), n = int.Parse(a[3]);
                    bool ok = t != null && InRange(t, b, s, n) && (b != 0 || !t.Locked[0] || a[4] == t.Access);
                    return r + (ok ? ",1," + t.Mem[b].Substring(s * 4, n * 4) : ",0");
                }
                case "84":
                {
                    t = Target();
                    int b = int.Parse(a[1]), s = int.Parse(a[2]), n = int.Parse(a[3]);
                    bool ok = t != null && a[5].Length == n * 4 && InRange(t, b, s, n) && CanWrite(t, b, a[4]);
                    if (ok) t.Mem[b] = t.Mem[b].Substring(0, s * 4) + a[5] + t.Mem[b].Substring((s + n) * 4);
                    return r + St(ok);
                }
                case "85": return r + St(WriteEpc(Target(), a[1], a[2]));
                case "86":
                {
                    t = Target();
                    int b = int.Parse(a[1]);
                    bool ok = t != null && b >= 0 && b < 4 && a[3] == t.Access;
                    if (ok) t.Locked[b] = a[2] == "1";
                    return r + St(ok);
                }
                case "92":
                    t = Target();
                    if (t == null || t.Kill == "00000000" || a[1] != t.Kill) return r + ",0";
                    t.Killed = true;
                    return r + ",1";
                case "99":
                    t = InField().FirstOrDefault();
                    return r + (t != null ? ",1," + t.Mem[1] + "," + t.Mem[2] : ",0");
                case "9A": return r + St(WriteEpc(InField().FirstOrDefault(), a[1], a[2]));
                case "9B": case "9C":
                    t = InField().FirstOrDefault();
                    if (t == null || a[1] != t.Access) return r + ",0";
                    t.Locked[1] = code == "9B";
                    return r + ",1";
                case "C0": return C0(a, r);
            }
            return null;
        }

        // Reader (Android) side: C0,SUB,80 reads, C0,SUB,81,args... writes.
        string C0(string[] a, string r)
        {
            string sub = a[1].ToUpperInvariant();
            string[] v = c0[sub];
            r += "," + sub + "," + a[2];
            // A reader with no Wi-Fi set answers the Wi-Fi read with failure.
            if (a[2] == "80") return r + (sub == "A2" && v[0] == "" ? ",0" : ",1," + string.Join(",", v));
            if (a[2] != "81" || sub == "04") return null;
            string[] w = a.Skip(3).ToArray();
            if (sub == "A0") return r + St(w[0].StartsWith("http://") || w[0].StartsWith("https://"));
            if (sub == "07") Array.Copy(w, 0, v, 1, 4);
            else if (w.Length == v.Length) c0[sub] = w;
            else return null;
            if (sub == "05") inv = w[0] == "1" ? 0 : -1; // Auto mode streams plain inventory
            return r + ",1";
        }

        /// <summary>One round of tag records while an inventory runs.</summary>
        public List<string> Inventory()
        {
            List<string> lines = new List<string>();
            if (inv < 0) return lines;
            bool eat = m["E3"] == "1";
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            foreach (Tag t in InField())
            {
                if (inv > 0 && t.Access != invPwd) continue;
                string user = "";
                if (inv == 2)
                {
                    if (!InRange(t, 3, invStart, invLen)) continue;
                    user = t.Mem[3].Substring(invStart * 4, invLen * 4);
                }
                // The PC word here carries only the EPC length in words in its top five bits: a
                // 24-digit EPC is 6 words, and 6 << 11 gives 3000. The UMI, XI and
                // numbering-system bits, which a Gen2 tag sets from its memory and settings, are
                // always zero in this stub.
                string pc = (t.Mem[1].Length / 4 << 11).ToString("X4");
                lines.Add(string.Join(",", Sid, "97", "1", "", t.Ant, t.Mem[1], pc, t.Rssi + Rnd.Next(-2, 3),
                    "", "", "", "", user, eat ? t.Mem[2] : "", "", "", time));
            }
            return lines;
        }
    }
}
