using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The open windows to translate again when the language changes.</summary>
        public static readonly List<Form> TranslateForms = new();

        /// <summary>Writes one line with its category.</summary>
        public static void Debug(string message, string category)
        {
            Console.WriteLine($"[{category}] {message}");
        }
    }
}
