// Stand-in for the missing runtime: GXProcedure, the base of every generated procedure.
// Written from the callers in src/ (constructors, execute/executeSubmit, cleanup) and their comments.
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
namespace GeneXus.Procedure {
  public class GXProcedure {
    public IGxContext context { get; set; }
    // True when the procedure made its own context (parameterless constructor).
    public bool IsMain { get; set; }
    // Set by procedures that work on a clone of the caller's context: the clone's connections
    // are closed when the procedure ends.
    public bool DisconnectAtCleanup { get; set; }

    public virtual void initialize() { }
    public virtual void cleanup() { }
    protected virtual void ExecutePrivate() { }

    // Called last by every cleanup(): ends the procedure's run. The program started from the
    // command line ends the process here with GX.GXRuntime.ExitCode; a procedure called by
    // another one, or submitted, returns to its caller.
    public void ExitApp() {
      if (DisconnectAtCleanup) context.CloseConnections();
      MethodInfo entry = Assembly.GetEntryAssembly() == null ? null : Assembly.GetEntryAssembly().EntryPoint;
      if (IsMain && entry != null && entry.DeclaringType == GetType()) {
        Console.Out.Flush();
        Environment.Exit(GX.GXRuntime.ExitCode);
      }
    }
    public void exitApplication() { ExitApp(); }

    // Background work (executeSubmit). It runs to its end before Submit returns, so the caller
    // can rely on it being done; as with work on another thread, its failure does not reach the
    // caller (the work's own catch wrapper has logged it).
    public void Submit(Action<object> work, object state) {
      try { work(state); }
      catch (Exception) { }
    }

    // executeSubmit of procedures that override ExecutePrivate: runs this instance's work as
    // execute() does, under the same rules as Submit.
    public void SubmitImpl() {
      try {
        initialize();
        ExecutePrivate();
      }
      catch (Exception e) {
        GXUtil.SaveToEventLog(GetType().FullName, e);
      }
    }

    // Wraps work queued on the thread pool so it runs with the queuing thread's culture.
    public static WaitCallback PropagateCulture(WaitCallback callback) {
      CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
      return state => {
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = uiCulture;
        callback(state);
      };
    }

    // Cursors are closed by the code after each use (pr_default.close(n)) and the connections
    // by CloseConnections; nothing is left open at this point.
    public void CloseCursors() { }

    public string Encrypt64(string text, string key) { return Crypto.Encrypt64(text, key); }
    public string Decrypt64(string text, string key) { return Crypto.Decrypt64(text, key); }

    // Sends the browser to the link: the host of the web request redirects to context.wjLoc.
    public void CallWebObject(string url) { context.wjLoc = url; }
    // The link to a URL the code built itself is that URL.
    public string formatLink(string url) { return url; }
  }
}
