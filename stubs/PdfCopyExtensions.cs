// Stand-in for PdfCopy.AddDocument(PdfReader), which MainForm calls and the served package
// iTextSharp.LGPLv2.Core lacks: it copies every page of the reader, in order, through the
// package's own GetImportedPage and AddPage.
namespace iTextSharp.text.pdf
{
    public static class PdfCopyExtensions
    {
        public static void AddDocument(this PdfCopy copy, PdfReader reader)
        {
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                copy.AddPage(copy.GetImportedPage(reader, page));
            }
        }
    }
}
