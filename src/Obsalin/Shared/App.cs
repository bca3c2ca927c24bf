using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Shared
{
    public static class App
    {
        /// <summary>
        /// Forms that show translated texts (CT); each settings form adds itself when it is made.
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string data)
        {
            Console.Error.WriteLine($"{message} {data}");
        }
    }
}
