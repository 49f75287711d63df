using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace TalsaNix
{
    /// <summary>
    /// Runs the local antispam tool (a spamassassin command line) on an .eml file and returns its verdict.
    /// </summary>
    public class C_AntispamTest
    {
        public enum AntispamTestModeEnum { LOCAL }
        public enum TestResultTypeEnum { TestResultOnly }

        /// <summary>
        /// The tool's verdict: the X-Spam-Status header and the rule report.
        /// </summary>
        public class C_AntispamTestResult
        {
            private readonly string _text;

            public C_AntispamTestResult(string text)
            {
                _text = text;
            }

            public override string ToString()
            {
                return _text;
            }
        }

        private readonly string _path;

        /// <summary>
        /// path: the tool to run; empty means spamassassin from the PATH.
        /// </summary>
        public C_AntispamTest(string path)
        {
            _path = String.IsNullOrEmpty(path) ? "spamassassin" : path;
        }

        public C_AntispamTestResult RunTest(string emlPath, AntispamTestModeEnum mode, TestResultTypeEnum resultType)
        {
            // -t appends the rule report to the message, -L keeps the tests local (no network).
            ProcessStartInfo startInfo = new ProcessStartInfo(_path, mode == AntispamTestModeEnum.LOCAL ? "-L -t" : "-t")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            string output;
            string error;
            using (Process process = Process.Start(startInfo))
            {
                Task<string> readOutput = process.StandardOutput.ReadToEndAsync();
                Task<string> readError = process.StandardError.ReadToEndAsync();
                process.StandardInput.Write(File.ReadAllText(emlPath));
                process.StandardInput.Close();
                output = readOutput.Result;
                error = readError.Result;
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(String.Format("{0} ended with code {1}: {2}", _path, process.ExitCode, error.Trim()));
            }

            StringBuilder result = new StringBuilder();
            string[] lines = output.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (!lines[i].StartsWith("X-Spam-Status:", StringComparison.OrdinalIgnoreCase))
                    continue;
                result.Append(lines[i].Trim());
                while (i + 1 < lines.Length && lines[i + 1].Length > 0 && Char.IsWhiteSpace(lines[i + 1][0]))
                    result.Append(' ').Append(lines[++i].Trim());
                break;
            }
            // The rule report: from "Content analysis details:" to the blank line after its table.
            int report = Array.FindIndex(lines, line => line.StartsWith("Content analysis details:", StringComparison.Ordinal));
            if (report >= 0)
            {
                result.Append("\r\n");
                for (int i = report, blanks = 0; i < lines.Length && blanks < 2; i++)
                {
                    result.Append("\r\n").Append(lines[i]);
                    if (lines[i].Trim().Length == 0)
                        blanks++;
                }
            }
            return new C_AntispamTestResult(result.Length > 0 ? result.ToString().TrimEnd() : output.Trim());
        }
    }
}
