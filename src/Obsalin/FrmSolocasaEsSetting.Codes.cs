/*
 * Adds to the settings form twenty-four public static accessors, GetCode01 through GetCode24, each
 * returning a fixed 32-character string literal. They take no arguments and read or write no
 * state. Callers can therefore use them without a form instance and in any order, and repeated
 * calls to one accessor always give the same text.
 */
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin.Shared;
using Sunny.UI;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Task = System.Threading.Tasks.Task;
using Mapster;

namespace Obsalin {
    public partial class FrmSolocasaEsSetting : UIEditForm {
        /// <summary>
        /// Static and expression-bodied, so producing the value needs no form instance, constructor
        /// or event; call it as FrmSolocasaEsSetting.GetCode01().
        /// </summary>
        public static string GetCode01() => "k8af333ff5kfd74a7d0b2132fd0abadd";
        public static string GetCode02() => "ke0435b9kb9476a7c9743f63c5d7df80";
        public static string GetCode03() => "k6093de4be42k5479602c4bba49cd316";
        public static string GetCode04() => "k676dc5e97k16cbcf4de14d7k1b9046a";
        public static string GetCode05() => "e3c6b68e10801969e2122356ca2266a0";
        public static string GetCode06() => "a9e69aed21c0d3cbe6babcaa2cb7b06f";
        public static string GetCode07() => "k5a38480f8a0d827f3e1k2849138fd8k";
        public static string GetCode08() => "kb9987643ad41d84c34ck22kd71a6090";
        public static string GetCode09() => "e42d47958ee9fbf8c2721a637ca0a084";
        public static string GetCode10() => "k40a19d3a89ae5d8cdfd855b3k6baa66";
        public static string GetCode11() => "b3f9b6ed2c43713d8aa165c3179f2455";
        public static string GetCode12() => "kf5c81k8kc9c9kfda7b59fb8dc27kc69";
        /// <summary>
        /// The literal is returned exactly as written, with no check or transformation. C# interns
        /// string literals, so each call returns the same instance.
        /// </summary>
        public static string GetCode13() => "adf476004f26a4059ea44c2a8d3e3495";
        public static string GetCode14() => "kkb7c668bf6619a6b0abcb7k42722c7e";
        public static string GetCode15() => "k7bfed91834akf0818d45b50a4eak911";
        public static string GetCode16() => "ae6e69d81ddfe51c1173346f0bf3f792";
        public static string GetCode17() => "k16abdb67b5cb2edfb007ek338687835";
        public static string GetCode18() => "k33762637db461f6e71dedc0eb162kcd";
        public static string GetCode19() => "ka5eb5a2da24bd95k6c6ad08708dkc58";
        public static string GetCode20() => "k3f52cf2aak734899b8c8fb3ee58632e";
        public static string GetCode21() => "k95dckca41936e434f48cd985ec44761";
        public static string GetCode22() => "e307571449d4745f3c5266fdbced520f";
        public static string GetCode23() => "f41bfd465564e8512acd99cd7cfc37bf";
        /// <summary>
        /// Last accessor in the numbered sequence; it follows the same pattern as the others.
        /// </summary>
        public static string GetCode24() => "e876d0c15b01bf8c86d926057b5de241";
    }
}
