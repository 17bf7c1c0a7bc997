// Stand-in for the DC-IOLINK USB IO-Link master with a gripper attached to its port.
// Run behind socat on a pseudo-terminal, e.g.
//   socat PTY,link=/tmp/dc2ports/USB#VID_0483\&PID_5740#1234,raw,echo=0 EXEC:"mono DeviceStandIn.exe 41"
// It reads the master's text commands on stdin and answers on stdout (lines end in "\n"), keeps a
// parameter record per index, moves simulated jaws from PDOUT and streams PDIN in OPERATE.
// Argument: IO-Link device ID (10-19 RPG, 20-29 IEG, 30-39 ZPG, 40-49 CRG, 50 CRG200); vendor 815.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

static class Program
{
    const int Vendor = 815;
    enum Kind { RPG, IEG, ZPG, CRG, CRG200 }

    class Rec
    {
        public byte[][] F;        // subindex n is F[n-1], subindex 0 all fields in a row
        public bool Str, RO, WO;  // Str: the last field is text of any length
        public byte[] All => F.SelectMany(x => x).ToArray();
    }

    static readonly object L = new object(), W = new object();
    static readonly Stopwatch Clock = Stopwatch.StartNew();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static StreamWriter Out;
    static long lastWrite;

    static int devId;
    static Kind kind;
    static bool eg, crg;              // eg: force + motion record (IEG, CRG, CRG200); crg: 8 presets + LEDs
    static int mode = 5, cq = 1, testMode, verbose;
    static readonly Dictionary<int, Rec> P = new Dictionary<int, Rec>();
    static readonly uint[] cnt = new uint[4];
    static readonly Queue<int[]> events = new Queue<int[]>();
    static readonly List<KeyValuePair<long, string>> log = new List<KeyValuePair<long, string>>();
    const long OpBase = 1234567;      // operating seconds at start

    // jaws, positions in 1/100 mm (0 closed, stroke open)
    static int stroke, part, pos, target, phase, state, result;   // phase 0 idle, 1 homing, 2 grip, 3 release
    static long moveStart;
    static bool homed, prevHome;
    static byte[] pdOut = new byte[2];
    static int lastCmd = -1;
    static uint cycles = 12345;
    static int cyclesLeft, gripMs, releaseMs;

    static bool demo, demoNextGrip;
    static int demoSleep = 500;
    static long demoWaitUntil, demoLastGrip = -1;
    static double demoCTime = -1;

    static bool bl;
    static long blBytes;

    static long Now => Clock.ElapsedMilliseconds;

    static int Main(string[] args)
    {
        devId = args.Length > 0 && int.TryParse(args[0], out var d) ? d : 41;
        kind = devId >= 50 ? Kind.CRG200 : devId >= 40 ? Kind.CRG : devId >= 30 ? Kind.ZPG : devId >= 20 ? Kind.IEG : Kind.RPG;
        eg = kind == Kind.IEG || kind >= Kind.CRG;
        crg = kind >= Kind.CRG;
        Out = new StreamWriter(Console.OpenStandardOutput(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
        Console.SetOut(Out);
        Init();
        new Thread(Loop) { IsBackground = true }.Start();
        var inp = new StreamReader(Console.OpenStandardInput(), Encoding.ASCII);
        string line;
        while ((line = inp.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            lock (L)
            {
                try { Handle(line); }
                catch (Exception) { Send("ERR PARSER 15"); }
            }
        }
        return 0;
    }

    static void Send(string s)
    {
        lock (W)
        {
            Out.Write(s + "\n");
            lastWrite = Now;
        }
    }

    // ---- records ----

    static byte[] B(long v, int n)
    {
        var b = new byte[n];
        for (int i = n - 1; i >= 0; i--) { b[i] = (byte)v; v >>= 8; }
        return b;
    }

    static long N(byte[] b, bool signed)
    {
        long v = signed && b.Length > 0 && b[0] >= 0x80 ? -1 : 0;
        foreach (var x in b) v = (v << 8) | x;
        return v;
    }

    static byte[] T(string s, bool zero = false) => Encoding.ASCII.GetBytes(zero ? s + "\0" : s);
    static Rec R(params byte[][] f) => new Rec { F = f };
    static Rec RO(params byte[][] f) => new Rec { F = f, RO = true };
    static string Text(byte[] b) => Encoding.ASCII.GetString(b).TrimEnd('\0');

    static void Init()
    {
        int k = (int)kind;
        stroke = new[] { 1000, 2000, 1600, 2000, 3000 }[k];
        part = new[] { 600, 1200, 900, 1000, 1800 }[k];
        pos = stroke / 2;
        string[] names = { "RPG 10", "IEG 20", "ZPG 16", "CRG 40", "CRG 200" };
        string[] texts = { "Radial parallel gripper", "Electric parallel gripper", "Centric parallel gripper",
                           "Collaborative robot gripper", "Collaborative robot gripper, large stroke" };
        P[0x02] = new Rec { F = new[] { new byte[1] }, WO = true };
        P[0x10] = RO(T("Example Vendor"));
        P[0x11] = RO(T("Grippers for automation"));
        P[0x12] = RO(T(names[k]));
        P[0x13] = RO(T(names[k].Replace(' ', '-') + "-IOL"));
        P[0x14] = RO(T(texts[k]));
        P[0x17] = RO(T("1.4.2"));
        P[0x3F00] = new Rec { F = new[] { B(20240000 + devId, 4), T("HW 1.2", true) }, Str = true };
        P[0x3FFF] = R(new byte[1]);
        Defaults();
        cyclesLeft = (int)(Interval() - cycles);
        string[] msgs = { "Power on", "Homing completed", "Parameters stored", "Maintenance counter reset",
                          "Position calibration done", "Temperature warning cleared", "Temperature warning",
                          "Firmware updated", "Factory reset", "First power on" };
        for (int i = 0; i < msgs.Length; i++) log.Add(new KeyValuePair<long, string>(OpBase - 5 - i * 86400L, msgs[i]));
    }

    // configuration records with their factory values
    static void Defaults()
    {
        if (eg) P[0x40] = R(B(100, 1), B(100, 1), B(0, 1));
        for (int i = 0; i < (crg ? 8 : 4); i++)
        {
            int np = i % 2 == 0 ? part - 150 - 50 * (i / 2) : part + 150 + 50 * (i / 2);   // odd presets report NO_PART
            int rel = Math.Min(stroke, Math.Max(np, part) + 300 + 100 * (i / 2));
            P[0x60 + i] = eg ? R(B(np, 2), B(rel, 2), B(Math.Min(100, 50 + 10 * i), 1)) : R(B(np, 2), B(rel, 2));
        }
        if (crg)
        {
            int[,] led = { { 0, 0, 4 }, { 2, 2, 0 }, { 3, 1, 6 }, { 4, 3, 3 }, { 5, 4, 4 }, { 9, 5, 4 }, { 14, 0, 5 }, { 1, 0, 0 } };
            for (int i = 0; i < 8; i++) P[0x80 + i] = R(B(led[i, 0], 1), B(led[i, 1], 1), B(led[i, 2], 1));
        }
        int[] sp = { 50, part, stroke - 50, 0 }, sw = { 100, 200, 100, 50 };
        for (int i = 0; i < 4; i++) P[0x90 + i] = R(B(sp[i], 2), B(sw[i], 2));
        P[0x140] = R(B(kind == Kind.RPG || kind == Kind.ZPG ? 500000 : 1000000, 4));
    }

    static long Interval() => N(P[0x140].F[0], false);
    static int Temp() => 253 + (int)(20 * Math.Sin(Now / 300000.0));

    // records computed from the simulation state
    static void Sync()
    {
        var id = P[0x3F00];
        P[0x15] = RO(T(N(id.F[0], false).ToString(Inv)));
        P[0x16] = RO(T(Text(id.F[1])));
        P[0x20] = RO(B(0, 2));
        P[0x24] = RO(B(cyclesLeft <= 0 ? 1 : 0, 1));
        P[0xA0] = RO(B(gripMs, 2), B(releaseMs, 2), B(Temp(), 2), B(cycles, 4), B(cyclesLeft, 4));
        for (int i = 0; i < 10; i++)
            P[0x100 + i] = new Rec { F = new[] { B(log[i].Key, 4), T(log[i].Value, true) }, Str = true, RO = true };
    }

    static void AddLog(string msg)
    {
        log.Insert(0, new KeyValuePair<long, string>(OpBase + Now / 1000, msg));
        log.RemoveAt(log.Count - 1);
    }

    static void Ev(int code, int type, int mode) => events.Enqueue(new[] { code, type, 4, mode });

    // ---- commands ----

    static void Handle(string c)
    {
        if (c.EndsWith("?"))
        {
            switch (c)
            {
                case "ID?": Send("ID=\"DC-IOLINK\""); break;
                case "VER?": Send("VER=\"DC-IOLINK stand-in 1.0.0\""); break;
                case "SN?": Send("SN=\"SIM" + devId.ToString("D4", Inv) + "\""); break;
                case "MODE?": Send("MODE=" + mode); break;
                case "DEVINFO?": Send($"DEVINFO=[23,8,2,32,16,1,1,{Vendor},{devId}]"); break;
                case "EV?":
                    var e = events.Count > 0 ? events.Dequeue() : new int[4];
                    Send($"EV=[{e[0]},{e[1]},{e[2]},{e[3]}]");
                    break;
                case "DQ?": Send(mode == 5 ? "DQ=" + cq : "ERR DQ 22"); break;
                case "TESTMODE?": Send("TESTMODE=" + testMode); break;
                case "ERRCNT?": Send($"ERRCNT=[{cnt[0]},{cnt[1]},{cnt[2]},{cnt[3]}]"); break;
                case "DEMOCTIME?":
                    double t = demoCTime >= 0 ? demoCTime : 2 * demoSleep + 2 * 50.0 * Math.Ceiling(300.0 / Math.Max(1, stroke / 12));
                    Send("DEMOCTIME=" + t.ToString("F1", Inv));
                    break;
                case "CONNECTED?": Send("CONNECTED=" + (mode == 3 || mode == 4 ? 1 : 0)); break;
                case "VERBOSE?": Send("VERBOSE=" + verbose); break;
                default: Send("ERR PARSER 14"); break;
            }
            return;
        }
        int p = c.IndexOf('('), q = c.IndexOf('=');
        if (p > 0 && c.EndsWith(")") && (q < 0 || p < q))
            Call(c.Substring(0, p), c.Substring(p + 1, c.Length - p - 2));
        else if (q > 0)
            Assign(c.Substring(0, q), c.Substring(q + 1));
        else
            Send("ERR PARSER 14");
    }

    static void Mode(int m)
    {
        mode = m;
        Send("MODE=" + m);
    }

    static void Call(string name, string a)
    {
        switch (name)
        {
            case "GETPARAM": Get(a); break;
            case "SETPARAM": Set(a); break;
            case "FALLBACK":
                cq = a.Trim() == "0" ? 0 : 1;
                Mode(5);
                break;
            case "RESTART":
                Mode(2);
                new Thread(() => { Thread.Sleep(300); lock (L) if (mode == 2) Mode(3); }) { IsBackground = true }.Start();
                break;
            case "OPERATE":
                if (mode == 3 || mode == 4) Mode(4); else Send("ERR OPERATE 22");
                break;
            case "DEMOSTART":
                demo = true; demoNextGrip = true; demoLastGrip = -1; demoWaitUntil = 0;
                Send("ACK DEMOSTART");
                break;
            case "DEMOSTOP":
                demo = false;
                Send("ACK DEMOSTOP");
                break;
            case "RESTARTCNT":
                Array.Clear(cnt, 0, 4);
                Send("ACK RSTCNT");
                break;
            case "PDON": case "PDOFF":
                Send("ACK " + name);
                break;
            case "BLSTART":
                {
                    var s = a.Split(',');
                    if (s.Length != 2 || !int.TryParse(s[0], out var v) || !int.TryParse(s[1], out var d)) { Send("ERR BLSTART 13"); break; }
                    bl = v == Vendor && d == devId;
                    blBytes = 0;
                    Send(bl ? "ACK BLSTART" : "ERR BLSTART 21");
                    break;
                }
            case "BLPGM":
                {
                    int k = a.IndexOf(',');
                    string b64 = k > 0 ? a.Substring(k + 1).Trim() : "";
                    try
                    {
                        if (!bl || !uint.TryParse(a.Substring(0, Math.Max(k, 0)), out _) || b64.Length < 2 || b64[0] != '"' || b64[b64.Length - 1] != '"')
                            throw new FormatException();
                        blBytes += Convert.FromBase64String(b64.Substring(1, b64.Length - 2)).Length;
                        Send("ACK BLPGM");
                    }
                    catch (FormatException) { Send("ERR BLPGM 15"); }
                    break;
                }
            case "BLEND":
                if (!bl) { Send("ERR BLEND 3"); break; }
                bl = false;
                AddLog($"Firmware update received ({blBytes} bytes)");
                Send("ACK BLEND");
                break;
            default: Send("ERR PARSER 14"); break;
        }
    }

    static void Assign(string name, string v)
    {
        int.TryParse(v, NumberStyles.Integer, Inv, out int n);
        switch (name)
        {
            case "PDOUT":
                if (Hex(v, out var b) && b.Length >= 1) Pdout(b); else Send("ERR PDOUT 15");
                break;
            case "CQ":
                if (mode != 5) { Send("ERR CQ 22"); break; }
                cq = n != 0 ? 1 : 0;
                Send("CQ=" + cq);
                break;
            case "TESTMODE":
                if (v == "0" || v == "1") testMode = n;
                Send("TESTMODE=" + testMode);
                break;
            case "DEMOSLEEP":
                if (int.TryParse(v, NumberStyles.None, Inv, out n)) { demoSleep = n; Send("ACK DEMOSLEEP"); }
                else Send("ERR DEMOSLEEP 15");
                break;
            case "PDDIV": Send("ACK PDDIV"); break;
            case "VERBOSE": verbose = n != 0 ? 1 : 0; Send("VERBOSE=" + verbose); break;
            default: Send("ERR PARSER 14"); break;
        }
    }

    static bool Hex(string s, out byte[] b)
    {
        b = null;
        if (s.Length < 2 || s[0] != '[' || s[s.Length - 1] != ']') return false;
        var parts = s.Substring(1, s.Length - 2).Split(',');
        b = new byte[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            if (!byte.TryParse(parts[i].Trim(), NumberStyles.AllowHexSpecifier, Inv, out b[i])) return false;
        return true;
    }

    static bool Idx(string si, string ss, out int i, out int k)
    {
        k = 0;
        return int.TryParse(si.Trim(), NumberStyles.None, Inv, out i) & int.TryParse(ss.Trim(), NumberStyles.None, Inv, out k);
    }

    static void Get(string a)
    {
        var s = a.Split(',');
        if (s.Length != 2 || !Idx(s[0], s[1], out int i, out int k)) { Send("ERR PARSER 15"); return; }
        string tag = $"GETPARAM[{i}][{k}]";
        cnt[0]++;
        int err = 0;
        byte[] d = null;
        Sync();
        if (mode != 3 && mode != 4) err = 22;
        else if (!P.TryGetValue(i, out var r)) err = 21;
        else if (r.WO) err = 16;
        else if (k > r.F.Length) err = 25;
        else d = k == 0 ? r.All : r.F[k - 1];
        if (err != 0)
        {
            cnt[2]++;
            Send($"ERR {tag} {err}");
        }
        else Send($"{tag}=[{string.Join(",", d.Select(x => x.ToString("X2")))}]");
    }

    static void Set(string a)
    {
        var s = a.Split(new[] { ',' }, 3);
        if (s.Length != 3 || !Idx(s[0], s[1], out int i, out int k) || !Hex(s[2].Trim(), out var d) || d.Length == 0)
        {
            Send("ERR PARSER 15");
            return;
        }
        string tag = $"SETPARAM[{i}][{k}]";
        cnt[1]++;
        int err = 0;
        Sync();
        if (mode != 3 && mode != 4) err = 22;
        else if (!P.TryGetValue(i, out var r)) err = 21;
        else if (r.RO) err = 16;
        else if (k > r.F.Length) err = 25;
        else
        {
            var f = (byte[][])r.F.Clone();
            int fixedLen = r.F.Take(r.Str ? r.F.Length - 1 : r.F.Length).Sum(x => x.Length);
            if (k == 0)
            {
                if (r.Str ? d.Length <= fixedLen : d.Length != fixedLen) err = 24;
                else
                {
                    int o = 0;
                    for (int j = 0; j < f.Length; j++)
                    {
                        int len = r.Str && j == f.Length - 1 ? d.Length - o : r.F[j].Length;
                        f[j] = d.Skip(o).Take(len).ToArray();
                        o += len;
                    }
                }
            }
            else if (r.Str && k == r.F.Length ? d.Length < 1 : d.Length != r.F[k - 1].Length) err = 24;
            else f[k - 1] = d;
            if (err == 0 && i == 0x02) err = SysCmd(d[0]);
            if (err == 0)
            {
                if (i != 0x02) r.F = f;
                if (i == 0x3FFF) Ev(0x8C00, 2, d[0] != 0 ? 3 : 2);
            }
        }
        if (err != 0)
        {
            cnt[3]++;
            Send($"ERR {tag} {err}");
        }
        else Send("FIN " + tag);
    }

    static readonly Dictionary<int, string> SysText = new Dictionary<int, string>
    {
        { 0x80, "Device reset" }, { 0x81, "Application reset" }, { 0x82, "Factory reset" },
        { 0xB0, "Maintenance counter reset" }, { 0xE0, "Parameters stored" }, { 0xF0, "Field calibration done" },
        { 0xF1, "Position calibration done" }, { 0xF2, "Damping measured" }, { 0xF5, "Minimum force test passed" },
        { 0xF6, "Setup completed" },
    };

    static int SysCmd(byte c)
    {
        if (!SysText.TryGetValue(c, out var msg)) return 5;
        if (c == 0x80 || c == 0x81)
        {
            homed = false; phase = 0; lastCmd = -1;
            state = (pdOut[0] & 2) != 0 ? 1 : 0;
        }
        else if (c == 0x82) Defaults();
        else if (c == 0xB0)
        {
            if (cyclesLeft <= 0) Ev(0x8C41, 2, 2);
            cyclesLeft = (int)Interval();
        }
        AddLog(msg);
        return 0;
    }

    // ---- jaws ----

    static void Pdout(byte[] b)
    {
        pdOut = new[] { b[0], b.Length > 1 ? b[1] : (byte)0 };
        if (demo) return;
        bool en = (b[0] & 2) != 0, home = en && (b[0] & 4) != 0;
        if (home && !prevHome) StartMove(1, 0);
        prevHome = home;
        if (!homed && phase == 0) state = en ? 1 : 0;
        if (en && homed && !home && phase != 1)
        {
            int cmd = ((b[0] & 1) << 8) | pdOut[1];
            if (cmd != lastCmd || (b[0] & 8) != 0)
            {
                lastCmd = cmd;
                StartMove((b[0] & 1) != 0 ? 2 : 3, pdOut[1]);
            }
        }
    }

    static void StartMove(int ph, int preset)
    {
        Rec g = null;
        if (ph != 1 && !P.TryGetValue(0x60 + preset, out g)) return;   // unknown preset: ignored
        if (ph == 1) target = stroke;
        else if (ph == 2)
        {
            target = pos >= part ? part : 0;
            result = target > N(g.F[0], true) ? 8 : 4;
        }
        else target = (int)Math.Max(0, Math.Min(stroke, N(g.F[1], true)));
        phase = ph;
        state = 1;
        moveStart = Now;
    }

    static int Ovr(int f) => eg ? Math.Max(10, (int)P[0x40].F[f][0]) : 100;

    static void Finish()
    {
        int ms = (int)Math.Min(65535, Now - moveStart);
        if (phase == 1) { homed = true; state = 2; lastCmd = -1; }
        else if (phase == 2)
        {
            state = result;
            gripMs = ms;
            cycles++;
            if (--cyclesLeft == 0) { Ev(0x8C41, 2, 3); AddLog("Maintenance required"); }
        }
        else { state = 2; releaseMs = ms; }
        phase = 0;
        if (demo) demoWaitUntil = Now + demoSleep;
    }

    static void DemoStep()
    {
        if (!homed) { StartMove(1, 0); return; }
        if (demoNextGrip)
        {
            if (demoLastGrip >= 0) demoCTime = Now - demoLastGrip;
            demoLastGrip = Now;
            StartMove(2, 0);
        }
        else StartMove(3, 0);
        demoNextGrip = !demoNextGrip;
    }

    static string Pdin()
    {
        int sw = 0;
        for (int i = 0; i < 4; i++)
        {
            var r = P[0x90 + i];
            long w = N(r.F[1], false);
            if (w > 0 && Math.Abs(pos - N(r.F[0], true)) * 2 <= w) sw |= 0x10 << i;
        }
        int t = Temp(), b3 = state | (t >= 700 ? 0x20 : 0) | (t >= 600 ? 0x40 : 0) | (cyclesLeft <= 0 ? 0x80 : 0);
        return $"PDIN=[{(pos >> 8) & 0xFF:X2},{pos & 0xFF:X2},{sw:X2},{b3:X2}],{(events.Count > 0 ? 1 : 0)}";
    }

    static void Loop()
    {
        for (long n = 0; ; n++)
        {
            Thread.Sleep(50);
            lock (L)
            {
                if (phase != 0 && ((pdOut[0] & 2) != 0 || demo))
                {
                    int sp = Math.Max(1, stroke / 12 * (phase == 2 ? Ovr(0) : phase == 3 ? Ovr(1) : 100) / 100);
                    pos += Math.Sign(target - pos) * Math.Min(sp, Math.Abs(target - pos));
                    if (pos == target) Finish();
                }
                if (demo && phase == 0 && Now >= demoWaitUntil) DemoStep();
                if (mode == 4 && n % 2 == 0) Send(Pdin());
            }
            lock (W) if (Now - lastWrite > 500) Send("");
        }
    }
}
