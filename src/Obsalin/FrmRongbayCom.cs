/*
 * The plug-in's main window for one account: the category page to collect from, the target and
 * delay options, Start, Stop and Options, and the session's leads, log and counters. Start walks
 * the category's pages in the background and fetches the seller of each ad.
 */
using Newtonsoft.Json;
using Obsalin.Plugins;
using Sunny.UI;
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Main window for one account: the bar's controls write straight into Session, Start runs
    /// Collect on a pool thread that fills Results, Logs and the counters, and ShowData copies
    /// those into the grid, log list and counter label.
    /// </summary>
    public class FrmRongbayCom : UIForm
    {
        public AppSession Session;
        private static readonly HttpClient Http = new();
        /// <summary>An ad in a listing: its id, its seller's user id, its url and its title.</summary>
        private static readonly Regex AdLink = new("<a class=\"ad\" data-id=\"([^\"]+)\" data-user=\"([^\"]+)\" href=\"([^\"]+)\">([^<]*)</a>");
        private readonly Random Rnd = new();
        private readonly UILabel LblCategory = new() { AutoSize = true }, LblTargetLimit = new() { AutoSize = true }, LblCount = new() { AutoSize = true };
        private readonly UITextBox Category = new() { Width = 360 };
        /// <summary>
        /// Zero means no target, since Done compares saved with TargetLimit only when TargetLimit
        /// is above zero.
        /// </summary>
        private readonly NumericUpDown TargetLimit = new() { Maximum = 100000, Width = 70 };
        private readonly UICheckBox IsDebug = new() { AutoSize = true };
        private readonly UISymbolButton BtnStart = new(), BtnStop = new(), BtnOptions = new();
        private readonly DataGridView Grid = new() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly ListBox Logs = new() { Dock = DockStyle.Bottom, Height = 120 };

        public FrmRongbayCom(Account account, Form menu)
        {
            Session = new AppSession(account.Code, account.Id, new AppSettings());
            ClientSize = new Size(800, 500);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            bar.Controls.AddRange(new Control[] { LblCategory, Category, LblTargetLimit, TargetLimit, IsDebug, BtnStart, BtnStop, BtnOptions, LblCount });
            Controls.AddRange(new Control[] { Grid, Logs, bar });
            Category.Text = Session.Category;
            TargetLimit.Value = Session.TargetLimit;
            IsDebug.Checked = Session.IsDebug;
            Category.TextChanged += (s, e) => Session.Category = Category.Text;
            TargetLimit.ValueChanged += (s, e) => Session.TargetLimit = (int)TargetLimit.Value;
            IsDebug.CheckedChanged += (s, e) => Session.IsDebug = IsDebug.Checked;
            BtnStart.Click += (s, e) => Start();
            // Stop only raises a flag; Collect notices it at its next Done check, so a request
            // already in flight still completes.
            BtnStop.Click += (s, e) => Session.IsStopScroll = true;
            BtnOptions.Click += (s, e) => { using var frm = new FrmRongbayComSetting(Session); frm.ShowDialog(this); };
            FormClosed += (s, e) => Session.IsStopScroll = true;
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        public void TranslateForm()
        {
            CT e = BaseConfig<CT>.Current;
            this.LblCategory.Text = e.Category;
            this.LblTargetLimit.Text = e.TargetLimit;
            this.IsDebug.Text = e.IsDebug;
            this.BtnStart.Text = e.Start;
            this.BtnStop.Text = e.Stop;
            this.BtnOptions.Text = e.Options;
            this.ShowData();
        }

        public void ResetCount()
        {
            // Only the counters are cleared; Results and ListIds stay, so a later run counts
            // already-saved ads as updates.
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            this.ShowData();
        }

        /// <summary>Collects leads from Session.Category in the background; does nothing while a run is in progress.</summary>
        public Task Start()
        {
            // IsProcessing is checked and set here on the caller's thread and cleared in Collect's
            // finally, so a Start during a run returns a finished task and starts nothing.
            if (Session.IsProcessing) return Task.CompletedTask;
            Session.IsProcessing = true;
            Session.IsStopScroll = false;
            return Task.Run(Collect);
        }

        /// <summary>
        /// Walks pages 1, 2, 3 and on, parsing each page's ad links, queuing new ones in Targets,
        /// then fetching each seller into a Lead, until Done holds, a page is empty or a request
        /// throws.
        /// </summary>
        private async Task Collect()
        {
            AppSettings cfg = Session.Cfg;
            int saved = 0;
            // With TargetLimit 3 and two ads a page, page 2 saves the third lead and the inner
            // loop breaks before its second ad, leaving that ad in Targets and Page at 2.
            bool Done() => Session.IsStopScroll || (Session.TargetLimit > 0 && saved >= Session.TargetLimit);
            try
            {
                var category = new Uri(Session.Category);
                for (Session.Page = 1; !Done(); Session.Page++)
                {
                    await Delay(cfg.IntervalListMin, cfg.IntervalListMax);
                    // GetStringAsync throws on a failed request or a non-success status, which
                    // ends the whole run in the catch while keeping leads already saved.
                    string html = await Http.GetStringAsync(Session.Category + "?page=" + Session.Page);
                    // Each href is entity-decoded and resolved against the category URI, so
                    // /liv/1001.html becomes an absolute URL on the same host.
                    var ads = AdLink.Matches(html).Cast<Match>().Select(m => new LeadTarget
                    {
                        AdId = m.Groups[1].Value,
                        UserId = m.Groups[2].Value,
                        Url = new Uri(category, WebUtility.HtmlDecode(m.Groups[3].Value)).ToString(),
                        Title = WebUtility.HtmlDecode(m.Groups[4].Value)
                    }).ToList();
                    AddLog($"Page {Session.Page}: {ads.Count} ads");
                    if (ads.Count == 0) break;
                    // ListIds keeps Targets free of duplicates across pages and runs; ListIdsStr
                    // gains one "id - title" line per newly seen ad.
                    foreach (var ad in ads.Where(a => !Session.ListIds.Contains(a.AdId)))
                    {
                        Session.Targets.Add(ad);
                        Session.ListIds.Add(ad.AdId);
                        Session.ListIdsStr.Add($"{ad.AdId} - {ad.Title}");
                    }
                    // Each ad on the page, seen before or not, is fetched again while Done stays
                    // false, which is how a repeat run produces updates.
                    foreach (var ad in ads)
                    {
                        if (Done()) break;
                        await Delay(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                        var user = JsonConvert.DeserializeObject<RongbayComUser>(await Http.GetStringAsync(new Uri(category, "/api/users/" + ad.UserId))).data;
                        var lead = new Lead { AdId = ad.AdId, Title = ad.Title, Url = ad.Url, Name = user.name, Phone = user.phone };
                        // The ad leaves Targets once its seller is fetched, saved or not, so
                        // Targets ends holding only ads never reached.
                        Session.Targets.RemoveAll(t => t.AdId == ad.AdId);
                        // An ignored lead does not add to saved, so it brings the target no
                        // closer.
                        if (cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone)) { Session.JmlIgnored++; continue; }
                        // Matched by AdId: an unknown ad is appended and counted as inserted, a
                        // known one replaced in place and counted as updated.
                        int i = Session.Results.FindIndex(r => r.AdId == lead.AdId);
                        if (i < 0) { Session.Results.Add(lead); Session.JmlInsert++; }
                        else { Session.Results[i] = lead; Session.JmlUpdate++; }
                        saved++;
                    }
                    if (Done()) break;
                    await Delay(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                }
            }
            catch (Exception ex) { AddLog($"Error on page {Session.Page}: {ex.Message}"); }
            finally
            {
                // Runs after success, stop or error alike, so SetData receives results and logs
                // and IsProcessing is cleared even after an exception.
                Session.SetData(Session.Results, Session.Logs);
                Session.IsProcessing = false;
                // Collect runs off the UI thread, so a window with a handle is refreshed through
                // BeginInvoke; one never shown and not disposed is refreshed directly.
                if (IsHandleCreated) BeginInvoke((Action)ShowData);
                else if (!IsDisposed) ShowData();
            }
        }

        /// <summary>With Session.IsDebug, waits a random number of seconds from min to max.</summary>
        private Task Delay(int min, int max)
        {
            // Next's upper bound is exclusive, hence max + 1: with min 2 and max 5 the wait is 2,
            // 3, 4 or 5 seconds.
            return Session.IsDebug ? Task.Delay(Rnd.Next(min, max + 1) * 1000) : Task.CompletedTask;
        }

        private void AddLog(string text)
        {
            Session.Logs.Add(new Log { Time = DateTime.Now, Text = text });
        }

        private void ShowData()
        {
            CT e = BaseConfig<CT>.Current;
            Grid.DataSource = Session.Results.ToList();
            Logs.DataSource = Session.Logs.Select(l => $"{l.Time:HH:mm:ss} {l.Text}").ToList();
            LblCount.Text = $"{e.Inserted}: {Session.JmlInsert}  {e.Updated}: {Session.JmlUpdate}  {e.Ignored}: {Session.JmlIgnored}";
        }
    }
}
