// 替身：PDFBox 的 .NET 版（org.apache.pdfbox.*）在这里的包源中没有提供。
// 只写 PDFFileHelp 调用的成员，真正的文本提取交给 PdfPig 完成。
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace org.apache.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument Document { get; private set; }

        public static PDDocument load(string fileName)
        {
            return new PDDocument { Document = PdfDocument.Open(File.ReadAllBytes(fileName)) };
        }

        public void close()
        {
            Document.Dispose();
        }
    }
}

namespace org.apache.pdfbox.util
{
    public class PDFTextStripper
    {
        /// <summary>
        /// 按阅读顺序取出所有页的文本，PDF 中的每一行各占一行，以 Environment.NewLine 结尾
        /// </summary>
        public string getText(org.apache.pdfbox.pdmodel.PDDocument doc)
        {
            // Line breaks come from PdfPig's content-order extractor, so they can differ from
            // PDFBox's own layout of the same page.
            return string.Concat(doc.Document.GetPages()
                .SelectMany(page => Regex.Split(ContentOrderTextExtractor.GetText(page), "\r\n|\n|\r"))
                .Select(line => line + Environment.NewLine));
        }
    }
}
