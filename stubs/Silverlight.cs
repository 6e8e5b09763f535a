// Stand-in for the Silverlight 2 plug-in runtime, with only the members that the app and its
// generated code use. It draws nothing: Application.Run writes the root visual as text.
namespace System.Windows
{
    using System.Collections.Generic;

    public class UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Children);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // Does the plug-in's part: starts the app, runs the queued actions, shows it and ends it.
        public void Run()
        {
            this.RunAction(() => this.Startup?.Invoke(this, new StartupEventArgs()));
            var queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                this.RunAction(queue.Dequeue());
            }
            Console.WriteLine(this.RootVisual);
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        // An exception that the handlers leave unhandled ends the run.
        private void RunAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        internal Queue<Action> Queue { get; } = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // Stands for the hosting page's script engine, which is not here: it writes the script to
        // standard error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
    }

    public class Grid : UIElement
    {
    }
}
