// Stand-in for WebView2.DevTools.Dom, which no registry here serves: Obsalin imports the
// namespace and calls nothing of it.
namespace WebView2.DevTools.Dom { }
