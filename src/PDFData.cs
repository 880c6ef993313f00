/*
 * Holds the details read for one PDF file; ToString returns only filename, so anything that
 * displays the object shows the file name, or null when it is unset.
 */
namespace obvinia.utils
{
    public class PDFData
    {
        public string filepath { get; set; }
        public string filename { get; set; }
        public string purchaser { get; set; }
        public string agency { get; set; }
        public string projectname { get; set; }
        public string projectcode { get; set; }
        public string purchasetype { get; set; }
        public int suspicious { get; set; }//有问题部分的个数
        public string opentime { get; set; }//开标时间

        public override string ToString()
        {
            return filename;
        }
    }
}
