namespace HeaderTextWrapping.Tests
{
    using System;
    using System.IO;
    using Xunit;

    // The tests share Console and the static dispatcher, so they stay in one class.
    public class AppTests
    {
        private readonly StringWriter output = new StringWriter();

        public AppTests()
        {
            Console.SetOut(this.output);
        }

        [Fact]
        public void RunShowsAColumnPerMessagePropertyAndARowPerMessage()
        {
            new App().Run();

            // TrimEnd drops the final newline so Split yields exactly the header and three rows.
            var lines = this.output.ToString().TrimEnd().Split(Environment.NewLine);
            Assert.Equal(4, lines.Length);
            Assert.Equal("Sender | Size | Subject", lines[0]);
            Assert.StartsWith("Lorem ipsum dolor sit amet", lines[1]);
            Assert.EndsWith(" | 100 | Cats are cool", lines[1]);
            Assert.EndsWith(" | 100 | Mice are cool", lines[2]);
            Assert.EndsWith(" | 100 | Dogs are cool", lines[3]);
        }

        [Fact]
        public void UnhandledExceptionIsReportedToThePageAndTheRunGoesOn()
        {
            var error = new StringWriter();
            Console.SetError(error);
            var exception = new Exception("say \"hi\" C:\\ now\r\nend");
            // Run's queue loop hands this throw to the UnhandledException handlers, and the grid
            // is printed only if they mark it handled.
            System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => throw exception);

            new App().Run();

            // In the script, double quotes become single, the backslash is doubled, and CRLF
            // becomes a literal \n, followed by the first stack-trace line.
            Assert.StartsWith(
                "throw new Error(\"Unhandled Error in Silverlight 2 Application say 'hi' C:\\\\ now\\nend"
                    + exception.StackTrace.Split('\n')[0],
                error.ToString());
            Assert.StartsWith("Sender | Size | Subject", this.output.ToString());
        }
    }
}
