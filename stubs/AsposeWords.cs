// 替身：Aspose.Words 是付费许可的库，包源中没有提供。
// 只写 WordToPDFHelper 调用的成员；许可证检查始终拒绝，Word 转 PDF 的渲染没有重写。
using System;
using System.IO;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Pdf
    }

    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("许可证无效：替身不接受任何许可证");
        }
    }

    public class Document
    {
        /// <summary>
        /// The file name is ignored, so nothing is opened here, unlike Aspose.Words, which loads
        /// the document in this constructor.
        /// </summary>
        public Document(string fileName)
        {
        }

        public void Save(string fileName, SaveFormat format)
        {
            throw new NotSupportedException("替身没有重写 Word 转 PDF 的渲染");
        }
    }
}
