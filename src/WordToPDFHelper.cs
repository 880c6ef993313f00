/*
 * Converts a Word document to PDF with Aspose.Words, and applies a license read from an embedded
 * Base64 string before each conversion.
 */
using Aspose.Words;
using System;
using System.IO;

namespace obvinia.utils
{
    public static class WordToPDFHelper
    {
        public static bool WordToPDF(string inputPath, string outputPath)
        {
            // The license is applied before the try, so a licensing failure throws to the caller
            // instead of returning false.
            ActiveAspose();
            try
            {
                Document doc = new Document(inputPath);
                doc.Save(outputPath, SaveFormat.Pdf);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public static void ActiveAspose()
        {

            string licenseBase64Str = "YOUR_ASPOSE_LICENSE_BASE64";
            // The license bytes are wrapped in a memory stream because SetLicense reads from a
            // stream; seeking to position 0 makes it read from the first byte.
            MemoryStream licenseStream = new MemoryStream(Convert.FromBase64String(licenseBase64Str));
            Aspose.Words.License asposeLicense = new Aspose.Words.License();
            licenseStream.Seek(0, SeekOrigin.Begin);
            asposeLicense.SetLicense(licenseStream);
        }
    }
}
