// Stands in for the All Clear System backend: its state (institutions, branches, employees, devices,
// branch status, timers, events) and the work of every operation, replying as ../../shared/server-contract.md says.
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

public class Data { public List<Institution> Institutions { get; set; } = new(); }

public class Institution
{
    public string Code { get; set; }
    public string Name { get; set; }
    public int AppType { get; set; }
    public int Licenses { get; set; }
    public int AlarmDelaySeconds { get; set; }
    public string BranchListDate { get; set; }
    public Dictionary<string, string> Settings { get; set; } = new();
    public List<Branch> Branches { get; set; } = new();
    public List<Employee> Employees { get; set; } = new();
    public List<Device> Devices { get; set; } = new();
}

public class Branch
{
    public string Id { get; set; }
    public string Name { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public int GpsRange { get; set; }
    public string ActivityLogType { get; set; }
    public int ClearCode { get; set; }
    public List<SopItem> Sop { get; set; } = new();
    [JsonIgnore] public DateTime ChangeTime;
    [JsonIgnore] public bool ActiveShooter;
}

public class SopItem
{
    public int Item { get; set; }
    public string Text { get; set; }
    public string RespType { get; set; }
    public string OptionAText { get; set; }
    public string OptionAResp { get; set; }
    public string OptionBText { get; set; }
    public string OptionBResp { get; set; }
}

public class Employee
{
    public string Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string ClearCode { get; set; }
    public bool Excluded { get; set; }
    public string EmpOpen { get; set; }
    public string EmpClose { get; set; }
    public string EmpClear { get; set; }
}

public class Device
{
    public string Key { get; set; }
    public string Alias { get; set; }
    public string EmployeeId { get; set; }
    [JsonIgnore] public Institution Inst;
    [JsonIgnore] public clsDeviceInfo Info;
    [JsonIgnore] public Countdown Timer;
    [JsonIgnore] public string ExpiredOpen; // branch whose OPEN timer ran out, kept for one App_Check_Open_Timer_Expired
}

public class Countdown { public string Kind, BranchId; public DateTime Started; public int Delay; public bool Expired; }

public record Event
{
    public DateTime Time; public string Kind, Key, Institution, Employee, Branch, NetworkName, NetworkType, NetworkQuality, Detail;
    public decimal? Latitude, Longitude; public int? Accuracy, SopItem;
}

public class Backend : IService, IServiceTest
{
    static readonly string[] Texts = { "Closed", "Opening", "Not Clear", "All Clear" };
    static readonly string[] Reports = { "NM", "OP", "NC", "AC" };
    static readonly Dictionary<string, string> EntryTypes = new() { ["OPEN"] = "In_Process_Open", ["CLOSE"] = "In_Process_Close", ["SAFE_ENTRY"] = "Safe_Entry", ["SAFE_EXIT"] = "Safe_Exit", ["CHECKOUT"] = "Safe_Exit" };
    static readonly Dictionary<string, string> ExitTexts = new() { ["CHECKOUT"] = "Checked Out", ["SAFE_EXIT"] = "Safe Exit Complete", ["SAFE_ENTRY"] = "Safe Entry Complete" };
    static readonly Dictionary<string, int> CaTypes = new() { ["CA_ENTRY"] = 1, ["CA_EXIT"] = 0 };
    static readonly Dictionary<string, int> ReTypes = new() { ["RE_SHOWING"] = 0, ["RE_EXIT"] = 1 };
    static readonly Dictionary<string, string> CaReadable = new() { ["NO_KEY"] = "Not Registered", ["NO_EMP"] = "Emp Not Authorized", ["EMP_EXCL"] = "Emp Not Authorized", ["NO_BRANCH"] = "No Branch" };

    readonly object gate = new();
    readonly Data data;
    readonly List<Event> events = new();
    DateTime now;
    Event cur; // where the current call comes from, copied into the events it records

    public Backend(string path)
    {
        data = JsonSerializer.Deserialize<Data>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
        foreach (var i in data.Institutions)
        {
            i.Branches.ForEach(b => b.ChangeTime = DateTime.Now);
            i.Devices.ForEach(d => d.Inst = i);
        }
    }

    // ---- call, state helpers ----

    string Call(object[] args, Func<string> body, [CallerMemberName] string op = null)
    {
        lock (gate)
        {
            now = DateTime.Now;
            cur = new Event();
            Sweep();
            var reply = body();
            var names = typeof(Backend).GetMethod(op).GetParameters();
            Console.WriteLine($"[{now:HH:mm:ss}] {op}({string.Join(", ", names.Select((p, n) => p.Name + "=" + Show(args[n])))})\n{reply}");
            return reply;
        }
    }

    static string Show(object v) => v switch
    {
        null => "null",
        string s when s.Length > 120 => $"\"{s[..60]}...\" ({s.Length} chars)",
        string s => $"\"{s}\"",
        clsDeviceInfo i => JsonSerializer.Serialize(i),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString()
    };

    void Where(decimal lon, decimal lat, int? acc = null, string netName = null, string netType = null, string netQuality = null) =>
        cur = cur with { Longitude = lon, Latitude = lat, Accuracy = acc, NetworkName = netName, NetworkType = netType, NetworkQuality = netQuality };

    void Rec(string kind, string key, string branch, string detail, int? sopItem = null)
    {
        var d = Dev(key);
        events.Add(cur with { Time = now, Kind = kind, Key = key, Institution = d?.Inst.Code, Employee = d?.EmployeeId, Branch = branch, Detail = detail, SopItem = sopItem });
    }

    // Timers expire lazily: each call first marks the ones that ran out. An expired OPEN timer ends at once.
    void Sweep()
    {
        foreach (var i in data.Institutions)
            foreach (var d in i.Devices)
            {
                var t = d.Timer;
                if (t == null || t.Expired || now < t.Started.AddSeconds(t.Delay)) continue;
                t.Expired = true;
                Rec("TIMER_EXPIRED", d.Key, t.BranchId, t.Kind);
                if (t.Kind != "OPEN") continue;
                d.Timer = null;
                d.ExpiredOpen = t.BranchId;
                var b = i.Branches.Find(x => x.Id == t.BranchId);
                if (b?.ClearCode == 1) SetStatus(d, b, 0);
            }
    }

    Device Dev(string key) => string.IsNullOrEmpty(key) ? null : data.Institutions.SelectMany(i => i.Devices).FirstOrDefault(d => d.Key == key);
    static Branch FindBranch(Device d, string id) => string.IsNullOrEmpty(id) ? null : d.Inst.Branches.Find(b => b.Id == id);
    static string Setting(Device d, string name) => d.Inst.Settings.GetValueOrDefault(name, "");
    int Left(Countdown t) => Math.Max(0, (int)Math.Ceiling((t.Started.AddSeconds(t.Delay) - now).TotalSeconds));

    // The checks: NO_KEY, NO_EMP, EMP_EXCL, then NO_BRANCH where a branch is needed.
    string Who(string key, out Device d, out Employee e)
    {
        var dev = d = Dev(key);
        e = dev?.Inst.Employees.Find(x => x.Id == dev.EmployeeId);
        return d == null ? "NO_KEY" : e == null ? "NO_EMP" : e.Excluded ? "EMP_EXCL" : null;
    }

    string Who(string key, string branch, out Device d, out Employee e, out Branch b)
    {
        var err = Who(key, out d, out e);
        b = err == null ? FindBranch(d, branch) : null;
        return err ?? (b == null ? "NO_BRANCH" : null);
    }

    // Panic and active shooter: Branch if known, else the timer's branch, else the nearest branch in range.
    Branch Locate(Device d, string branch, decimal lat, decimal lon) =>
        d == null ? null : FindBranch(d, branch) ?? FindBranch(d, d.Timer?.BranchId) ?? d.Inst.Branches
            .Where(b => Dist(b, lat, lon) <= b.GpsRange).OrderBy(b => Dist(b, lat, lon)).FirstOrDefault();

    static double Dist(Branch b, decimal lat, decimal lon)
    {
        double r(double x) => x * Math.PI / 180;
        double dLat = r((double)lat - b.Latitude), dLon = r((double)lon - b.Longitude);
        var h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(r(b.Latitude)) * Math.Cos(r((double)lat)) * Math.Pow(Math.Sin(dLon / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
    }

    void SetStatus(Device d, Branch b, int code)
    {
        b.ClearCode = code;
        b.ChangeTime = now;
        Rec("STATUS_CHANGED", d.Key, b.Id, Texts[code]);
    }

    void Start(Device d, string kind, Branch b, int seconds)
    {
        if (d.Timer != null) End(d);
        d.Timer = new Countdown { Kind = kind, BranchId = b.Id, Started = now, Delay = seconds };
        d.ExpiredOpen = null;
        Rec("TIMER_STARTED", d.Key, b.Id, $"{kind} {seconds}s");
    }

    void End(Device d)
    {
        Rec("TIMER_ENDED", d.Key, d.Timer.BranchId, d.Timer.Kind);
        d.Timer = null;
    }

    // A wrong clear code is recorded and ends the device's timer of the given kinds.
    bool CodeOk(Device d, Employee e, string clearcode, Func<Countdown, bool> kinds)
    {
        if (clearcode == e.ClearCode) return true;
        Rec("WRONG_CODE", d.Key, d.Timer?.BranchId, null);
        if (d.Timer != null && kinds(d.Timer)) End(d);
        return false;
    }

    // ---- replies: one root, one element a line, two spaces a level, never <X/> ----

    static string Reply(params (string, object)[] e)
    {
        var sb = new StringBuilder("<Response>\n");
        Write(sb, e, 1);
        return sb.Append("</Response>").ToString();
    }

    static void Write(StringBuilder sb, (string, object)[] e, int level)
    {
        var ind = new string(' ', 2 * level);
        foreach (var (n, v) in e)
            if (v is (string, object)[] kids)
            {
                sb.Append($"{ind}<{n}>\n");
                Write(sb, kids, level + 1);
                sb.Append($"{ind}</{n}>\n");
            }
            else sb.Append($"{ind}<{n}>{Esc(v)}</{n}>\n");
    }

    static string Esc(object v)
    {
        var s = v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v?.ToString() ?? "";
        var sb = new StringBuilder();
        foreach (var c in s)
            sb.Append(c switch { '&' => "&amp;", '<' => "&lt;", '>' => "&gt;", _ when c > 126 || (c < 32 && c != '\t') => "?", _ => c.ToString() });
        return sb.ToString();
    }

    static string Coord(double x) => x.ToString("F6", CultureInfo.InvariantCulture);
    static string Err(string code) => Reply(("Status", code), ("BranchID", ""));
    static string Result(string code, int delay, params (string, object)[] lead) => Reply(lead.Append(("AlarmDelay", delay)).Append(("SQLInsert", code)).ToArray());

    static string Status(Branch b, string text, int lastExitFailed) => Reply(("Status", text), ("Branch_Name", b.Name), ("BranchID", b.Id),
        ("Latitude", Coord(b.Latitude)), ("Longitude", Coord(b.Longitude)), ("Change_Time", b.ChangeTime.ToString("yyyy-MM-dd HH:mm:ss")),
        ("GPS_Range", b.GpsRange), ("Last_Exit_Failed", lastExitFailed), ("Clear_Code", b.ClearCode));

    static string Check(Branch b, string status) => Reply(("Branch_Name", b?.Name ?? ""), ("Status", status), ("BranchID", b?.Id ?? ""),
        ("Latitude", b == null ? "" : Coord(b.Latitude)), ("Longitude", b == null ? "" : Coord(b.Longitude)), ("GPS_Range", b?.GpsRange ?? 0));

    // ---- bank menu: registration, institution, branches, status ----

    public string App_Register(string deviceAlias, string institutionCode, string employeeID, string clearcode, bool overwrite) =>
        Call(new object[] { deviceAlias, institutionCode, employeeID, clearcode, overwrite }, () =>
        {
            var inst = data.Institutions.Find(i => i.Code == institutionCode);
            var e = inst?.Employees.Find(x => x.Id == employeeID);
            var old = inst?.Devices.Find(x => x.Alias == (deviceAlias ?? ""));
            var code = inst == null ? "NO_INST" : e == null ? "NO_EMP" : e.Excluded ? "EMP_EXCL" : clearcode != e.ClearCode ? "BAD_CODE"
                : old != null && !overwrite ? "ALIAS_EXISTS" : inst.Devices.Count - (old == null ? 0 : 1) >= inst.Licenses ? "OVER_LIMIT" : null;
            if (code != null) return Reply(("Code", code));
            if (old != null) inst.Devices.Remove(old);
            string key;
            do key = "K" + Guid.NewGuid().ToString("N")[..14].ToUpperInvariant(); while (Dev(key) != null);
            inst.Devices.Add(new Device { Key = key, Alias = deviceAlias ?? "", EmployeeId = employeeID, Inst = inst });
            Rec("REGISTERED", key, null, deviceAlias);
            return Reply(("Code", "SUCCESS"), ("Key", key));
        });

    public string App_Validate(string key, string employeeID) =>
        Call(new object[] { key, employeeID }, () =>
        {
            var d = Dev(key);
            var e = d?.Inst.Employees.Find(x => x.Id == employeeID);
            return Reply(("Code", d == null ? "NO_KEY" : e == null || e.Id != d.EmployeeId ? "NO_EMP" : e.Excluded ? "EMP_EXCL" : "VALID"));
        });

    public string App_Get_Institution_1_7(string key) =>
        Call(new object[] { key }, () =>
        {
            var err = Who(key, out var d, out var e);
            if (err != null) return Reply(("InstitutionCode", err), ("Institution_Name", ""));
            var i = d.Inst;
            var l = new List<(string, object)> { ("InstitutionCode", i.Code), ("Institution_Name", i.Name), ("AppType", i.AppType),
                ("EmpOpen", e.EmpOpen), ("EmpClose", e.EmpClose), ("EmpClear", e.EmpClear), ("First_Name", e.FirstName), ("Last_Name", e.LastName) };
            l.AddRange(i.Settings.Select(s => (s.Key, (object)s.Value)));
            return Reply(l.ToArray());
        });

    public string App_Get_LastDate(string key) =>
        Call(new object[] { key }, () => Reply(("LastDate", Dev(key)?.Inst.BranchListDate ?? "NO_KEY")));

    public string App_Get_Branches(string key) =>
        Call(new object[] { key }, () =>
        {
            var d = Dev(key);
            if (d == null) return Reply(("BranchID", "NO_KEY"), ("Branch_Name", ""));
            return Reply(d.Inst.Branches.Select(b => ("Branch", (object)new (string, object)[] { ("BranchID", b.Id), ("Branch_Name", b.Name),
                ("Latitude", Coord(b.Latitude)), ("Longitude", Coord(b.Longitude)), ("GPS_Range", b.GpsRange), ("ActivityLogType", b.ActivityLogType) })).ToArray());
        });

    // While this device closes the branch its report code is CL, not AC: MenuActivity takes AC for a Safe Entry.
    string Report(string key, string Branch, decimal longitude, decimal latitude)
    {
        Where(longitude, latitude);
        var err = Who(key, out var d, out _);
        var b = err == null ? FindBranch(d, Branch) ?? FindBranch(d, d.Timer?.BranchId) : null;
        if (err != null || b == null) return Err(err ?? "NO_BRANCH");
        var kind = d.Timer?.BranchId == b.Id ? d.Timer.Kind : null;
        return Reply(("Status", kind == "CLOSE" ? "CL" : Reports[b.ClearCode]), ("Branch_Name", b.Name), ("BranchID", b.Id), ("Latitude", Coord(b.Latitude)),
            ("Longitude", Coord(b.Longitude)), ("Change_Time", b.ChangeTime.ToString("yyyy-MM-dd HH:mm:ss")), ("GPS_Range", b.GpsRange),
            ("Clear_Code", b.ClearCode), ("Entry_Type", kind != null && EntryTypes.TryGetValue(kind, out var t) ? t : "NONE"));
    }

    public string App_Report_Branch_Status_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange }, () => Report(key, Branch, longitude, latitude));

    public string App_Report_Branch_Status_1_3(string key, string Branch, decimal longitude, decimal latitude, bool inRange) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange }, () => Report(key, Branch, longitude, latitude));

    public string App_Get_Branch_Status_Cloud_1_8(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            var err = Who(key, Branch, out var d, out var e, out var b);
            if (err != null) return Err(err);
            if (b.ClearCode == 0 && Setting(d, "AppOpen") == "1" && e.EmpOpen == "1")
            {
                SetStatus(d, b, 1);
                Start(d, "OPEN", b, d.Inst.AlarmDelaySeconds);
            }
            return Status(b, Texts[b.ClearCode], 0);
        });

    public string App_Check_Open_Timer_Expired(string key, string Branch) =>
        Call(new object[] { key, Branch }, () =>
        {
            var err = Who(key, Branch, out var d, out _, out var b);
            if (err != null) return Reply(("Status", err));
            if (d.ExpiredOpen != b.Id) return Reply(("Status", Texts[b.ClearCode]), ("Clear_Code", b.ClearCode));
            d.ExpiredOpen = null;
            return Reply(("Status", "Timer Expired"), ("Clear_Code", 101));
        });

    // ---- clear codes, open and close ----

    // The clear code checks (bank, commercial, real estate): read-only. The branch falls back to the timer's.
    string CheckCode(string key, string Branch, decimal longitude, decimal latitude, string clearcode)
    {
        Where(longitude, latitude);
        var err = Who(key, out var d, out var e);
        var b = err == null ? FindBranch(d, Branch) ?? FindBranch(d, d.Timer?.BranchId) : null;
        if (err != null || b == null) return Err(err ?? "NO_BRANCH");
        return Check(b, clearcode == e.ClearCode ? "CORRECT" : "BAD_CODE");
    }

    public string App_Check_Clear_Code(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, clearcode }, () => CheckCode(key, Branch, longitude, latitude, clearcode));

    public string App_Send_Clear_Code_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, clearcode, cleared, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            var err = Who(key, Branch, out var d, out var e, out var b);
            if (err != null) return Err(err);
            var right = clearcode == e.ClearCode;
            if (right && (cleared == 1 ? e.EmpClear : e.EmpOpen) != "1") return Err("EMP_EXCL");
            if (!right) Rec("WRONG_CODE", key, b.Id, null);
            SetStatus(d, b, right ? 3 : 2);
            foreach (var o in d.Inst.Devices.Where(x => x.Timer?.Kind == "OPEN" && x.Timer.BranchId == b.Id)) End(o);
            return Check(b, Texts[b.ClearCode]);
        });

    public string App_Begin_Close_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, clearcode, cleared, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            var err = Who(key, Branch, out var d, out var e, out var b);
            if (err != null) return Err(err);
            if (clearcode != e.ClearCode) { Rec("WRONG_CODE", key, b.Id, null); return Err("BAD_CODE"); }
            if (b.ClearCode != 3) return Err("NO_ALLCLEAR");
            if (e.EmpClose != "1") return Err("EMP_EXCL");
            Start(d, "CLOSE", b, d.Inst.AlarmDelaySeconds);
            return Check(b, "Closing");
        });

    public string App_Complete_Close_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            var err = Who(key, Branch, out var d, out _, out var b);
            if (err != null) return Err(err);
            var t = d.Timer;
            if (t?.Kind != "CLOSE" || t.BranchId != b.Id) return Status(b, Texts[b.ClearCode], 0);
            End(d);
            SetStatus(d, b, 0);
            return t.Expired ? Status(b, "INSERT_FALSE", 1) : Status(b, "Closed", 0);
        });

    // ---- bank menu: safe entry, safe exit, check-out ----

    string BankStart(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string kind)
    {
        Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
        var err = Who(key, Branch, out var d, out _, out var b);
        if (err != null) return Result(err, 0);
        var lead = kind == "SAFE_ENTRY" ? new[] { ("StatusValue", (object)"Please Enter") } : Array.Empty<(string, object)>();
        if (kind == "SAFE_ENTRY" && b.ClearCode != 3) return Result("NO_ALLCLEAR", 0, lead);
        if (kind == "SAFE_ENTRY" && Dist(b, latitude, longitude) > b.GpsRange) return Result("OUT_RANGE", 0, lead);
        Start(d, kind, b, d.Inst.AlarmDelaySeconds);
        return Result("SUCCESS", d.Inst.AlarmDelaySeconds, lead);
    }

    public string App_Safe_Entry_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => BankStart(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality, "SAFE_ENTRY"));

    public string App_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => BankStart(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality, "SAFE_EXIT"));

    public string App_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => BankStart(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality, "CHECKOUT"));

    string CompleteExit(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality)
    {
        Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
        var err = Who(key, Branch, out var d, out _, out var b);
        if (err != null) return Reply(("Status", err));
        var t = d.Timer;
        var open = t != null && t.BranchId == b.Id && ExitTexts.ContainsKey(t.Kind);
        if (open) End(d);
        return Reply(("Status", open ? ExitTexts[t.Kind] : "No Open Exit"), ("Last_Exit_Failed", open && t.Expired ? 1 : 0), ("Branch_Name", b.Name), ("Clear_Code", b.ClearCode));
    }

    public string App_Complete_Safe_Exit_Cloud_1_4(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, gps_accuracy, networkName, networkType, networkQuality }, () => CompleteExit(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality));

    public string App_Complete_Safe_Exit_Cloud_1_5(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, gps_accuracy, networkName, networkType, networkQuality }, () => CompleteExit(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality));

    // ---- panic and active shooter ----

    string Panic(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality, bool bank)
    {
        Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
        var err = Who(key, out var d, out _);
        var b = Locate(d, Branch, latitude, longitude);
        if (d != null) Rec("PANIC", key, b?.Id, Branch);
        if (err != null || b == null) return Result(err ?? "NO_BRANCH", 0);
        var expired = d.Timer?.Expired == true;
        if (d.Timer != null) End(d);
        return bank ? Result(expired ? "TIMER_EXPIRED" : "SUCCESS", 0, ("StatusValue", "Ready"), ("Branch_Name", b.Name)) : Result("SUCCESS", 0);
    }

    string Shooter(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality)
    {
        Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
        var err = Who(key, out var d, out _);
        var b = Locate(d, Branch, latitude, longitude);
        if (d != null) Rec("ACTIVE_SHOOTER", key, b?.Id, Branch);
        if (err != null || b == null) return Result(err ?? "NO_BRANCH", 0);
        if (b.ActiveShooter) return Result("ALREADY_ACTIVE", 0, ("Status", "Active Shooter Already Active"));
        b.ActiveShooter = true;
        return Result("SUCCESS", 0, ("Status", "Active Shooter Alert Sent"));
    }

    public string App_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => Panic(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality, true));

    public string Active_Shooter_Response(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => Shooter(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality));

    public string App_CA_Panic_1_1(string key, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => Panic(key, null, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality, false));

    public string App_CA_ActiveShooter_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () => Shooter(key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality));

    // ---- records: out of range, activity log, SOP, diagnostics, device info ----

    public string App_Out_Of_Range_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy }, () =>
        {
            Where(longitude, latitude, gps_accuracy);
            if (Dev(key) == null) return Reply(("SQLINSERT", "NO_KEY"));
            Rec("OUT_OF_RANGE", key, Branch, null);
            return Reply(("SQLINSERT", "SUCCESS"));
        });

    bool AnsweredToday(Device d, string kind, string branch, int? sopItem = null) => events.Any(x => x.Kind == kind && x.Institution == d.Inst.Code
        && x.Employee == d.EmployeeId && x.Branch == branch && x.Time.Date == now.Date && (sopItem == null || x.SopItem == sopItem));

    public string App_ActivityLogAckCheckEntries_0_1(string institutionCode, string key, string Branch) =>
        Call(new object[] { institutionCode, key, Branch }, () =>
        {
            var d = Dev(key);
            return Reply(("Result", d != null && !AnsweredToday(d, "ACK_RESPONSE", Branch) ? "True" : "False"));
        });

    public string App_ActivityLogAckPromptResponse_0_1(string institutionCode, string key, string Branch, string ackResponse) =>
        Call(new object[] { institutionCode, key, Branch, ackResponse }, () =>
        {
            if (Dev(key) == null) return Reply(("Result", "False"));
            Rec("ACK_RESPONSE", key, Branch, $"{ackResponse} (institution {institutionCode})");
            return Reply(("Result", "True"));
        });

    public string App_CheckForSOPEveryEntry_1_0(string institutionCode, string key, string Branch) =>
        Call(new object[] { institutionCode, key, Branch }, () =>
        {
            var d = Dev(key);
            var b = d == null ? null : FindBranch(d, Branch);
            if (b == null) return Reply(("Should_Prompt", "false"), ("Is_Error", "true"));
            var s = b.Sop.FirstOrDefault(x => !AnsweredToday(d, "SOP_RESPONSE", b.Id, x.Item));
            if (s == null) return Reply(("Should_Prompt", "false"), ("Is_Error", "false"));
            return Reply(("SOP_Item", s.Item), ("SOP_Branch", int.Parse(b.Id)), ("Text", s.Text), ("Resp_Type", s.RespType),
                ("Option_A_Text", s.OptionAText), ("Option_A_Resp", s.OptionAResp), ("Option_B_Text", s.OptionBText), ("Option_B_Resp", s.OptionBResp),
                ("Should_Prompt", "true"), ("Is_Error", "false"));
        });

    public string App_CompleteSOPEveryEntry_1_0(string institutionCode, string key, string Branch, string ackResponse, string sopItem, string sopBranch) =>
        Call(new object[] { institutionCode, key, Branch, ackResponse, sopItem, sopBranch }, () =>
        {
            var d = Dev(key);
            if (d == null) return Reply(("Error_Text", "NO_KEY"), ("Is_Success", "false"), ("Is_Error", "true"));
            var b = FindBranch(d, Branch) ?? d.Inst.Branches.Find(x => int.TryParse(x.Id, out var n) && n.ToString() == sopBranch);
            var s = b?.Sop.Find(x => x.Item.ToString() == sopItem);
            if (s == null) return Reply(("Error_Text", "Unknown SOP item"), ("Is_Success", "false"), ("Is_Error", "true"));
            Rec("SOP_RESPONSE", key, b.Id, ackResponse, s.Item);
            return Reply(("Error_Text", ""), ("Is_Success", "true"), ("Is_Error", "false"));
        });

    public string App_DiagnosticErrorTrack(string key, DateTime entryTime, string message) =>
        Call(new object[] { key, entryTime, message }, () =>
        {
            message ??= "";
            Rec("DIAGNOSTIC", key, null, $"{entryTime:yyyy-MM-dd HH:mm:ss} {(message.Length > 8000 ? message[..8000] : message)}");
            return Reply(("Status", "ERR_STORE_TR"));
        });

    public string StoreDeviceInfo(clsDeviceInfo deviceInfo) =>
        Call(new object[] { deviceInfo }, () =>
        {
            var d = Dev(deviceInfo?.DeviceKey);
            if (d == null) return Reply(("Status", "NO_KEY"));
            d.Info = deviceInfo;
            return Reply(("Status", "SUCCESS"));
        });

    // ---- commercial ----

    string Remainder(string key, Dictionary<string, int> types)
    {
        var err = Who(key, out var d, out _);
        if (err != null) return Reply(("AlarmDelay", 0), ("SQLInsert", err));
        var t = d.Timer;
        if (t == null || t.Expired || !types.TryGetValue(t.Kind, out var type)) return Reply(("AlarmDelay", 0), ("SQLInsert", "NO_TIMER"));
        return Reply(("AlarmDelay", Left(t)), ("SQLInsert", "REMAINDER"), ("TimerType", type));
    }

    // A commercial or real-estate start: a running timer answers OPEN_EXIT with its remaining seconds.
    string TimedStart(string key, string Branch, string kind, int? seconds, bool ca)
    {
        var err = Who(key, Branch, out var d, out _, out var b);
        if (err != null) return ca ? Result(err, 0, ("Status", CaReadable[err])) : Result(err, 0);
        var lead = ca ? new[] { ("Status", (object)"") } : Array.Empty<(string, object)>();
        if (d.Timer is { Expired: false } t) return Result("OPEN_EXIT", Left(t), lead);
        Start(d, kind, b, seconds ?? d.Inst.AlarmDelaySeconds);
        return Result("SUCCESS", d.Timer.Delay, lead);
    }

    public string App_CA_Remainder_1_0(string key) => Call(new object[] { key }, () => Remainder(key, CaTypes));

    public string App_CA_Safe_Entrance_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            return TimedStart(key, Branch, "CA_ENTRY", null, true);
        });

    public string App_CA_Safe_Exit_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy, networkName, networkType, networkQuality }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            return TimedStart(key, Branch, "CA_EXIT", null, true);
        });

    public string App_CA_Close_ExitOREntrance_1_4(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) =>
        Call(new object[] { key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, Branch }, () =>
        {
            Where(longitude, latitude, gps_accuracy, networkName, networkType, networkQuality);
            var err = Who(key, out var d, out var e);
            if (err != null) return Result(err, 0);
            var noCode = string.IsNullOrEmpty(clearcode) && Setting(d, "CommEnterExitCCRequired") == "0";
            if (!noCode && !CodeOk(d, e, clearcode, t => CaTypes.ContainsKey(t.Kind))) return Result("BAD_CODE", 0);
            var timer = d.Timer;
            if (timer == null || !CaTypes.ContainsKey(timer.Kind)) return Result("NO_TIMER", 0);
            End(d);
            return Result(timer.Expired ? "TIMER_EXPIRED" : "SUCCESS", 0);
        });

    public string App_CA_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, clearcode }, () => CheckCode(key, Branch, longitude, latitude, clearcode));

    // ---- real estate ----

    public string App_RE_Showing_1_2(string key, string Branch, decimal longitude, decimal latitude, int minutes, int gps_accuracy) =>
        Call(new object[] { key, Branch, longitude, latitude, minutes, gps_accuracy }, () =>
        {
            Where(longitude, latitude, gps_accuracy);
            return TimedStart(key, Branch, "RE_SHOWING", minutes * 60, false);
        });

    public string App_RE_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy }, () =>
        {
            Where(longitude, latitude, gps_accuracy);
            return TimedStart(key, Branch, "RE_EXIT", null, false);
        });

    public string App_RE_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) =>
        Call(new object[] { key, Branch, longitude, latitude, gps_accuracy }, () =>
        {
            Where(longitude, latitude, gps_accuracy);
            var err = Who(key, Branch, out var d, out _, out _);
            if (d != null) Rec("PANIC", key, Branch, null);
            if (err == null && d.Timer != null) End(d);
            return Reply(("SQLInsert", err ?? "SUCCESS"));
        });

    public string App_RE_Document_1_0(string key, string Branch, int number, string data) =>
        Call(new object[] { key, Branch, number, data }, () =>
        {
            var err = Who(key, Branch, out _, out _, out _);
            if (err == null) Rec("DOCUMENT", key, Branch, $"{(number == 1 ? "photo" : "text")}, {data?.Length ?? 0} base64 chars");
            return Reply(("SQLInsert", err ?? "SUCCESS"));
        });

    public string App_RE_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) =>
        Call(new object[] { key, Branch, longitude, latitude, inRange, clearcode }, () => CheckCode(key, Branch, longitude, latitude, clearcode));

    public string App_RE_Extend_Showing_1_1(string key, string Branch, string clearcode, int minutes) =>
        Call(new object[] { key, Branch, clearcode, minutes }, () =>
        {
            var err = Who(key, out var d, out var e);
            if (err != null) return Result(err, 0);
            if (!CodeOk(d, e, clearcode, t => t.Kind == "RE_SHOWING")) return Result("BAD_CODE", 0);
            var timer = d.Timer;
            if (timer?.Kind != "RE_SHOWING") return Result("NO_TIMER", 0);
            if (timer.Expired) { End(d); return Result("TIMER_EXPIRED", 0); }
            timer.Delay += minutes * 60;
            return Result("SUCCESS", Left(timer));
        });

    public string App_RE_Close_ExitORShowing_1_0(string key, string Branch, string clearcode) =>
        Call(new object[] { key, Branch, clearcode }, () =>
        {
            var err = Who(key, out var d, out var e);
            if (err != null) return Result(err, 0);
            if (!CodeOk(d, e, clearcode, t => ReTypes.ContainsKey(t.Kind))) return Result("BAD_CODE", 0);
            var timer = d.Timer;
            if (timer == null || !ReTypes.ContainsKey(timer.Kind)) return Result("NO_TIMER", 0);
            End(d);
            return Result(timer.Expired ? "TIMER_EXPIRED" : "SUCCESS", 0);
        });

    public string App_RE_Showing_Remainder_1_1(string key) => Call(new object[] { key }, () => Remainder(key, ReTypes));
}
