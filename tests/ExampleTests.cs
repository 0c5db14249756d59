/*
 * Starts the built example host under mono as a child process, passing Default.aspx and a query
 * string, and returns all the HTML it writes to standard output. The test checks the rendered
 * markup of the page's controls, then runs the page again with the callback key to see IsCallback
 * turn true.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        /// <summary>
        /// Runs the example's host, built beside the tests, as the README does.
        /// </summary>
        static string RunPage(string query)
        {
            // Walks four folders up from the test output folder to reach example/bin.
            string host = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example/bin/Example.exe"));
            // The path and query are quoted so that spaces or ampersands stay inside single
            // arguments.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + host + "\" Default.aspx \"" + query + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // while the test waits for it.
                string html = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A nonzero exit code fails the test before any markup is checked.
                Assert.Equal(0, process.ExitCode);
                return html;
            }
        }

        [Fact]
        public void PageDeclaresTheBoundControlsAndEachRendersAsItsBase()
        {
            string html = RunPage("");
            Assert.Contains("<input type=\"text\" value=\"Rick\" name=\"Name\" id=\"Name\" />", html);
            Assert.Contains("<select name=\"States\" size=\"4\" id=\"States\">", html);
            Assert.Contains("<select name=\"Country\" id=\"Country\">", html);
            Assert.Contains("<input id=\"Active\" type=\"radio\" name=\"Status\" value=\"Active\" />", html);
            Assert.Contains("<input id=\"Rating_1\" type=\"radio\" name=\"Rating\" value=\"2\" />", html);
            Assert.Contains("\nSome notes\n", html);
            Assert.Contains("<img id=\"Photo\" src=\"photo.png\" />", html);
            Assert.Contains("<a id=\"Home\" href=\"http://localhost/\">Home page</a>", html);
            Assert.Contains("<input type=\"image\" name=\"Save\" id=\"Save\" src=\"save.png\" />", html);
            Assert.Contains("<a id=\"Mail\" href=\"javascript:__doPostBack(", html);
            Assert.Contains("<input type=\"file\" name=\"Upload\" id=\"Upload\" title=\"Pick a file\" />", html);
            Assert.Contains("style='color:red' class='btn'", html);
            Assert.Contains("IsCallback: False", html);

            Assert.Contains("IsCallback: True", RunPage("__WWEVENTCALLBACK=Callback"));
        }
    }
}
