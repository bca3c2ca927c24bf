/*
 * Holds the mutable state of one named session: its identity, search inputs, paging position,
 * processing flags, lists of targets, results, logs and ids, and insert, update and ignored
 * counters. Nothing here acts on that state; callers read and write the public properties
 * directly, and LastUpdate records the most recent construction or SetData call in UTC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obsalin
{
    public class AppSession
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Only code, name and cfg come from the caller; every other property starts at a fixed
        /// default, so a new session always has non-null strings and lists.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            // Page and ScrollKe count from 1, not 0.
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Assigns the passed list references without copying, so later changes to those lists show
        /// through; a null argument leaves that property null.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            this.LastUpdate = DateTime.UtcNow;
        }
    }
}
