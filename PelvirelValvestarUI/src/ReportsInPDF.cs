using System;
using System.Collections.Generic;
using System.IO;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Several sizing reports exported one PDF each into a temporary folder, then merged into a
    /// single PDF. FinishTempClean removes the folder and its files.
    /// </summary>
    public class ReportsInPDF
    {
        private string _tempFolder;
        private readonly List<string> _files = new List<string>();

        /// <summary>
        /// Makes a new, empty temporary folder for the report files.
        /// </summary>
        public void PrepareForExportFiles()
        {
            FinishTempClean();

            _tempFolder = Path.Combine(Path.GetTempPath(), "Valvestar-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_tempFolder);
        }

        /// <summary>
        /// The file name of the next report, in report order.
        /// </summary>
        public string CreateNextFilename()
        {
            string fileName = Path.Combine(_tempFolder, String.Format("report{0:D3}.pdf", _files.Count + 1));
            _files.Add(fileName);
            return fileName;
        }

        /// <summary>
        /// Appends the pages of every report file that was written, in order, to one document
        /// saved as fileName. Names handed out for reports that were not written are skipped.
        /// </summary>
        public void MergeFilesToSinglePDF(string fileName)
        {
            using (PdfDocument output = new PdfDocument())
            {
                foreach (string file in _files)
                {
                    if (!File.Exists(file))
                        continue;

                    using (PdfDocument input = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in input.Pages)
                            output.AddPage(page);
                    }
                }

                output.Save(fileName);
            }
        }

        /// <summary>
        /// Deletes the temporary folder with its files; files still in use are left behind.
        /// </summary>
        public void FinishTempClean()
        {
            _files.Clear();

            if (_tempFolder == null)
                return;

            try
            {
                Directory.Delete(_tempFolder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            _tempFolder = null;
        }
    }
}
