/*
 * Acts as a plain mutable holder that forms and browser code read and write directly, since it has
 * no logic of its own beyond setting defaults. The constructor gives every string, list, flag and
 * counter a starting value, so a new session has no null members except those the caller passes
 * in. SetData is the only method: it replaces the result and log lists together and stamps
 * LastUpdate. Nothing keeps the flags, counters and lists consistent with one another, so callers
 * must keep them in step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Obsalin
{
    /// <summary>
    /// Every property reads and writes its own field with no validation, so a negative TargetLimit,
    /// a zero Page or a null list is stored exactly as assigned.
    /// </summary>
    public class AppSession
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides these backing fields from debugger variable windows,
        /// so only the matching public properties show up there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ar;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string at;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string au;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string av;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string aw;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ay;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool az;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ba;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bb;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool bd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings be;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> bf;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> bg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> bh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> bi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> bj;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int bm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime bn;

        /// <summary>
        /// 
        /// https://rongbay.com/liv/livingcategory5_6.htm
        /// 
        /// category_code
        /// </summary>
        public string Code { get => ar; set => ar = value; }

        /// <summary>
        /// category_name
        /// </summary>
        public string Name { get => at; set => at = value; }

        /// <summary>
        /// Proses terakhir dijalankan
        /// </summary>
        public string LastProcess { get => au; set => au = value; }

        /// <summary>
        /// Starts as an empty string and is stored unchanged; this class never reads it.
        /// </summary>
        public string SearchKeyword { get => av; set => av = value; }

        /// <summary>
        /// misal ke: https://rongbay.com/liv/livingcategory100.html
        /// </summary>
        public string Category { get => aw; set => aw = value; }
        /// <summary>
        /// target leads, default 10<br/>
        /// jika 0, maka tidak ada batasan
        /// </summary>
        public int TargetLimit { get => ax; set => ax = value; }
        /// <summary>
        /// jika true, maka menerapkan delay per action
        /// </summary>
        public bool IsDebug { get => ay; set => ay = value; }
        /// <summary>
        /// untuk kecepatan parsing<br/>
        /// apakah halaman webbrowser akan memuat <see langword="images"/>
        /// </summary>
        public bool IsLoadImage { get => az; set => az = value; }
        /// <summary>
        /// Action Halaman ke
        /// </summary>
        public int Page { get => ba; set => ba = value; }
        /// <summary>
        /// Action Scroll ke
        /// </summary>
        public int ScrollKe { get => bb; set => bb = value; }
        /// <summary>
        /// Tidak bisa memproses tugas baru,<br/>
        /// Jika proses lama belum done.<br/>
        /// justru menghindari sumber daya sistem yang hangus
        /// </summary>
        public bool IsProcessing { get => bc; set => bc = value; }
        /// <summary>
        /// Admin ingin secara manual memberhentikan proses,<br/>
        /// casenya misal terlalu lama, atau dirasa perlu dihentikan tanpa retry.<br/>
        /// Jika Done, maka nggk bisa berhenti.
        /// </summary>
        public bool IsStopScroll { get => bd; set => bd = value; }
        /// <summary>
        /// Holds the same AppSettings reference the constructor received, with no null check, so
        /// changes made elsewhere to that object show up here.
        /// </summary>
        public AppSettings Cfg { get => be; set => be = value; }


        /// <summary>
        /// Semua yang ingin diproses, baik manual, and retry from failed
        /// </summary>
        public List<LeadTarget> Targets { get => bf; set => bf = value; }
        /// <summary>
        /// hasil dari penyelesaian proses 
        /// </summary>
        public List<Lead> Results { get => bg; set => bg = value; }
        /// <summary>
        /// hasil dari penyelesaian proses 
        /// </summary>
        public List<Log> Logs { get => bh; set => bh = value; }
        /// <summary>
        /// semua AdId
        /// </summary>
        public List<string> ListIds { get => bi; set => bi = value; }
        /// <summary>
        /// berupa string dalam array utk ditampilkan
        /// </summary>
        public List<string> ListIdsStr { get => bj; set => bj = value; }
        /// <summary> jumlah data baru masuk</summary>
        public int JmlInsert { get => bk; set => bk = value; }
        /// <summary>jumlah data telah update, baik ada data baru, means update</summary>
        public int JmlUpdate { get => bl; set => bl = value; }
        /// <summary>jumlah data terabaikan, misal karena data belum dipenuhi</summary>
        public int JmlIgnored { get => bm; set => bm = value; }

        /// <summary>
        /// akan terupdate kala Set Data
        /// </summary>
        public DateTime LastUpdate { get => bn; set => bn = value; }




        /// <summary>
        /// Wadah Suatu proses task Manual, Start And Stop<br/>
        /// Nantinya hasil dari <see cref="Targets"/> akan masuk <see cref="Results"/><br/>
        /// Log menampilkan ringkasan hasil proses
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            // Stored as given; a null code or name is accepted.
            Code = code;
            Name = name;

            // Empty strings rather than null let callers concatenate or compare these values right
            // after construction without null checks.
            LastProcess = "";
            SearchKeyword = "";
            Category = "";

            // The constructor takes no limit argument, so callers who want something other than 10
            // must set TargetLimit afterwards.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;

            // Paging and scrolling are one-based here, so a fresh session starts at the first page
            // and the first scroll step.
            Page = 1;
            ScrollKe = 1;

            // A new session starts neither busy nor stopped, so a run can begin at once.
            IsProcessing = false;
            IsStopScroll = false;

            Cfg = cfg;


            // Each session gets its own empty lists, so callers can Add to them straight away
            // without sharing state with other sessions.
            Targets = new();
            Results = new();
            Logs = new();

            // These are two independent lists; adding an id to one never updates the other.
            ListIds = new();
            ListIdsStr = new();

            // SetData never resets these counters, so totals carry on across repeated SetData
            // calls unless a caller clears them.
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            // UtcNow makes LastUpdate a UTC time, so it must be converted before it is shown as
            // local time.
            LastUpdate = DateTime.UtcNow;
        }



        /// <summary>
        /// Swaps in the caller's list references rather than copying them, so later edits the
        /// caller makes to those lists show up in this session. Null arguments are stored as null.
        /// Targets, ListIds and the counters are left untouched.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            // Stamped after both lists are replaced, so LastUpdate marks the time of the latest
            // SetData call.
            LastUpdate = DateTime.UtcNow;
        }
    }
}
