using System;

namespace Obsalin
{
    /// <summary>A log line: its time and text.</summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Text { get; set; }
    }
}
