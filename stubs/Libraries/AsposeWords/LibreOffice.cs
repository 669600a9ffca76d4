// Stand-in for Aspose.Words (a paid library not available here); the document work is done
// through DocumentFormat.OpenXml, and the conversions OpenXml cannot do (to PDF, to and from
// Word 97 .doc) are handed to LibreOffice: soffice --headless --convert-to <filter> --outdir <dir> <file>.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace Aspose.Words
{
    internal static class LibreOffice
    {
        /// <summary>Converts content (a file of the given extension) with a LibreOffice filter and returns the result.</summary>
        internal static byte[] Convert(byte[] content, string extension, string filter, string resultExtension)
        {
            string program = Find();
            if (program == null)
            {
                throw new InvalidOperationException(
                    "LibreOffice was not found on PATH (soffice or libreoffice). It is needed here to convert Word documents to "
                    + resultExtension + "; install it, e.g. the Debian package libreoffice-writer-nogui.");
            }
            string folder = Path.Combine(Path.GetTempPath(), "aspose-words-" + Guid.NewGuid().ToString("N"));
            string outFolder = Path.Combine(folder, "out");
            Directory.CreateDirectory(outFolder);
            try
            {
                string source = Path.Combine(folder, "document" + extension);
                File.WriteAllBytes(source, content);
                // A profile of its own, so that a LibreOffice already running does not take the job.
                string profile = new Uri(Path.Combine(folder, "profile")).AbsoluteUri;
                ProcessStartInfo start = new ProcessStartInfo(program, string.Format(
                    "\"-env:UserInstallation={0}\" --headless --norestore --convert-to \"{1}\" --outdir \"{2}\" \"{3}\"",
                    profile, filter, outFolder, source));
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                string messages;
                using (Process process = Process.Start(start))
                {
                    Task<string> output = process.StandardOutput.ReadToEndAsync();
                    Task<string> errors = process.StandardError.ReadToEndAsync();
                    if (!process.WaitForExit(300000))
                    {
                        process.Kill();
                        throw new TimeoutException("LibreOffice did not finish converting " + source + " within 5 minutes.");
                    }
                    messages = (output.Result + errors.Result).Trim();
                }
                string result = Path.Combine(outFolder, "document" + resultExtension);
                if (!File.Exists(result))
                {
                    throw new InvalidOperationException("LibreOffice could not convert the document to " + resultExtension + ": " + messages);
                }
                return File.ReadAllBytes(result);
            }
            finally
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (IOException)
                {
                }
            }
        }

        private static string Find()
        {
            string[] folders = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator);
            foreach (string name in new[] { "soffice", "libreoffice", "soffice.exe" })
            {
                foreach (string folder in folders)
                {
                    if (folder.Length > 0 && File.Exists(Path.Combine(folder, name)))
                    {
                        return Path.Combine(folder, name);
                    }
                }
            }
            return null;
        }
    }
}
