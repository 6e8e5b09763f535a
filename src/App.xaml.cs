namespace HeaderTextWrapping
{
    public partial class App
    {
        public App()
        {
            // Handlers are attached before InitializeComponent so no event raised during startup
            // is missed.
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e)
        {
            // The page set here becomes the root of everything the plug-in shows.
            this.RootVisual = new Page();
        }

        private void Application_Exit(object sender, System.EventArgs e)
        {
        }

        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // Reporting is deferred to the dispatcher so the browser call runs after this
                // handler has returned.
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
            }
        }

        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Backslashes are doubled first; doing it later would double those added for line
                // breaks.
                errorMsg = errorMsg.Replace("\\", "\\\\");
                // Double quotes become single quotes so the text cannot end the script string
                // literal early.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");
                errorMsg = errorMsg.Replace("\n", @"\n").Replace("\r", @"\n");

                // Eval raises a script error in the hosting page carrying the message and stack
                // trace.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (System.Exception)
            {
            }
        }
    }
}
