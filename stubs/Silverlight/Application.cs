// Stand-in for the Silverlight runtime (System.Windows): only the members that AgApp's code and
// XAML use. Work runs on one UI thread, as in the plug-in; it draws nothing.
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Threading;

namespace System.Windows
{
  public class Application
  {
    public Application()
    {
      Current = this;
    }

    public static Application Current { get; private set; }

    /// <summary>Setting the root visual puts its elements in the live tree: they get Loaded.</summary>
    public UIElement RootVisual
    {
      get => rootVisual;
      set
      {
        rootVisual = value;
        (value as FrameworkElement)?.RaiseLoaded();
      }
    }
    private UIElement rootVisual;

    public event EventHandler<StartupEventArgs> Startup;
    public event EventHandler Exit;
    public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

    public static void LoadComponent(object component, Uri resourceLocator)
    {
      XamlLoader.Load(component, resourceLocator);
    }

    internal void RaiseStartup() => Startup?.Invoke(this, new StartupEventArgs());

    internal void RaiseExit() => Exit?.Invoke(this, EventArgs.Empty);

    /// <summary>True when a handler set Handled, so the application keeps running.</summary>
    internal bool RaiseUnhandledException(Exception exception)
    {
      ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
      UnhandledException?.Invoke(this, e);
      return e.Handled;
    }
  }

  public class StartupEventArgs : EventArgs
  {
  }

  public class ApplicationUnhandledExceptionEventArgs : EventArgs
  {
    internal ApplicationUnhandledExceptionEventArgs(Exception exception)
    {
      ExceptionObject = exception;
    }

    public Exception ExceptionObject { get; }

    public bool Handled { get; set; }
  }

  public class Deployment
  {
    public static Deployment Current { get; } = new Deployment();

    public Dispatcher Dispatcher { get; } = new Dispatcher();
  }
}

namespace System.Windows.Threading
{
  /// <summary>
  /// The UI thread: runs queued work in order and counts it, together with the asynchronous
  /// operations begun on it, so a host can tell when the application is idle.
  /// </summary>
  public class Dispatcher
  {
    private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
    private readonly object gate = new object();
    private int busy;

    internal Dispatcher()
    {
      new Thread(Run) { IsBackground = true, Name = "UI" }.Start();
    }

    /// <summary>The exception that no UnhandledException handler handled: the application stopped.</summary>
    internal Exception Fatal { get; private set; }

    public void BeginInvoke(Action a)
    {
      Change(1);
      queue.Add(a);
    }

    internal bool WaitIdle(TimeSpan timeout)
    {
      lock (gate)
      {
        while (busy > 0)
        {
          if (!Monitor.Wait(gate, timeout))
          {
            return false;
          }
        }
        return true;
      }
    }

    private void Run()
    {
      SynchronizationContext.SetSynchronizationContext(new UiContext(this));
      foreach (Action a in queue.GetConsumingEnumerable())
      {
        try
        {
          if (Fatal == null)
          {
            a();
          }
        }
        catch (Exception e)
        {
          if (Application.Current?.RaiseUnhandledException(e) != true)
          {
            Fatal = e;
          }
        }
        finally
        {
          Change(-1);
        }
      }
    }

    private void Change(int by)
    {
      lock (gate)
      {
        busy += by;
        Monitor.PulseAll(gate);
      }
    }

    private sealed class UiContext : SynchronizationContext
    {
      private readonly Dispatcher dispatcher;

      public UiContext(Dispatcher dispatcher)
      {
        this.dispatcher = dispatcher;
      }

      public override void Post(SendOrPostCallback d, object state) => dispatcher.BeginInvoke(() => d(state));

      public override void OperationStarted() => dispatcher.Change(1);

      public override void OperationCompleted() => dispatcher.Change(-1);
    }
  }
}

namespace System.Windows.Browser
{
  public static class HtmlPage
  {
    public static HtmlWindow Window { get; } = new HtmlWindow();
  }

  /// <summary>The page's window: it records what it is asked, as the page would receive it.</summary>
  public class HtmlWindow
  {
    internal ConcurrentQueue<string> Received { get; } = new ConcurrentQueue<string>();

    public object Eval(string code)
    {
      Received.Enqueue("eval " + code);
      return null;
    }

    public void Navigate(Uri navigateToUri)
    {
      Received.Enqueue("navigate " + navigateToUri);
    }
  }
}
