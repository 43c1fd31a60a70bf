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
        private string code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lastProcess;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string searchKeyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string category;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int targetLimit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isDebug;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isLoadImage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int page;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int scrollKe;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isProcessing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isStopScroll;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings cfg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> targets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> results;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> logs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> listIds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> listIdsStr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlInsert;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlUpdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int jmlIgnored;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime lastUpdate;

        /// <summary>
        /// 
        /// https://rongbay.com/liv/livingcategory5_6.htm
        /// 
        /// category_code
        /// </summary>
        public string Code { get => code; set => code = value; }

        /// <summary>
        /// category_name
        /// </summary>
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Proses terakhir dijalankan
        /// </summary>
        public string LastProcess { get => lastProcess; set => lastProcess = value; }

        /// <summary>
        /// Starts as an empty string and is stored unchanged; this class never reads it.
        /// </summary>
        public string SearchKeyword { get => searchKeyword; set => searchKeyword = value; }

        /// <summary>
        /// misal ke: https://rongbay.com/liv/livingcategory100.html
        /// </summary>
        public string Category { get => category; set => category = value; }
        /// <summary>
        /// target leads, default 10<br/>
        /// jika 0, maka tidak ada batasan
        /// </summary>
        public int TargetLimit { get => targetLimit; set => targetLimit = value; }
        /// <summary>
        /// jika true, maka menerapkan delay per action
        /// </summary>
        public bool IsDebug { get => isDebug; set => isDebug = value; }
        /// <summary>
        /// untuk kecepatan parsing<br/>
        /// apakah halaman webbrowser akan memuat <see langword="images"/>
        /// </summary>
        public bool IsLoadImage { get => isLoadImage; set => isLoadImage = value; }
        /// <summary>
        /// Action Halaman ke
        /// </summary>
        public int Page { get => page; set => page = value; }
        /// <summary>
        /// Action Scroll ke
        /// </summary>
        public int ScrollKe { get => scrollKe; set => scrollKe = value; }
        /// <summary>
        /// Tidak bisa memproses tugas baru,<br/>
        /// Jika proses lama belum done.<br/>
        /// justru menghindari sumber daya sistem yang hangus
        /// </summary>
        public bool IsProcessing { get => isProcessing; set => isProcessing = value; }
        /// <summary>
        /// Admin ingin secara manual memberhentikan proses,<br/>
        /// casenya misal terlalu lama, atau dirasa perlu dihentikan tanpa retry.<br/>
        /// Jika Done, maka nggk bisa berhenti.
        /// </summary>
        public bool IsStopScroll { get => isStopScroll; set => isStopScroll = value; }
        /// <summary>
        /// Holds the same AppSettings reference the constructor received, with no null check, so
        /// changes made elsewhere to that object show up here.
        /// </summary>
        public AppSettings Cfg { get => cfg; set => cfg = value; }


        /// <summary>
        /// Semua yang ingin diproses, baik manual, and retry from failed
        /// </summary>
        public List<LeadTarget> Targets { get => targets; set => targets = value; }
        /// <summary>
        /// hasil dari penyelesaian proses 
        /// </summary>
        public List<Lead> Results { get => results; set => results = value; }
        /// <summary>
        /// hasil dari penyelesaian proses 
        /// </summary>
        public List<Log> Logs { get => logs; set => logs = value; }
        /// <summary>
        /// semua AdId
        /// </summary>
        public List<string> ListIds { get => listIds; set => listIds = value; }
        /// <summary>
        /// berupa string dalam array utk ditampilkan
        /// </summary>
        public List<string> ListIdsStr { get => listIdsStr; set => listIdsStr = value; }
        /// <summary> jumlah data baru masuk</summary>
        public int JmlInsert { get => jmlInsert; set => jmlInsert = value; }
        /// <summary>jumlah data telah update, baik ada data baru, means update</summary>
        public int JmlUpdate { get => jmlUpdate; set => jmlUpdate = value; }
        /// <summary>jumlah data terabaikan, misal karena data belum dipenuhi</summary>
        public int JmlIgnored { get => jmlIgnored; set => jmlIgnored = value; }

        /// <summary>
        /// akan terupdate kala Set Data
        /// </summary>
        public DateTime LastUpdate { get => lastUpdate; set => lastUpdate = value; }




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
