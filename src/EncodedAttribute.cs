/*
 * Defines an attribute that takes one string and stores nothing from it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Security.Policy;
using System.Security;
using Task = System.Threading.Tasks.Task;
using System.Runtime.Remoting.Messaging;
using WebView2.DevTools.Dom;


internal class EncodedAttribute : System.Attribute {
    /// <summary>
    /// The argument is discarded, so no property exposes it afterward.
    /// </summary>
    public EncodedAttribute(string value) { }
}
