/*
 * Extracts text from a PDF with PDFBox, then pulls values out of that text line by line.
 * getPDFText produces the full text that the other methods take as input. getKeyWordText reads the
 * value after the colon on the first line that holds a keyword. getOpenTime finds the first
 * date-time within three lines after a keyword line. getSuspicious counts how often names from a
 * DataTable occur in the text. Lines are split on Environment.NewLine, so text with other line
 * endings is treated as a single line.
 */
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace obvinia.utils
{
    public class PDFFileHelp
    {
       /// <summary>
       /// 获取PDF文本
       /// </summary>
       /// <param name="filePath"></param>
       /// <returns></returns>
        public static string getPDFText(string filePath) 
        {
            //通过PdfBox获取文件
            PDDocument doc = PDDocument.load(filePath);

            PDFTextStripper stripper = new PDFTextStripper();
            string result = stripper.getText(doc);//读取pdf中所有文本
            doc.close();//关闭文档，释放文件和内存

            return result;
        }

        /// <summary>
        /// 通过关键字获取文本
        /// </summary>
        /// <param name="pdfText">PDF文本</param>
        /// <param name="keyWord">关键字</param>
        /// <returns></returns>
        public static string getKeyWordText(string pdfText, string keyWord) {

            string context = "";
            //根据换行符拆分字符串，存储字符串数组
            string[] strs = pdfText.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                foreach (string item in strs)
                {
                    // Removing spaces and turning ASCII colons into full-width ones lets one
                    // search find both colon styles; for example "项目名称: ABC" yields "ABC".
                    string item1 = item.Replace(" ","").Replace(":", "：");
                //如果有关键字
                if (item1.IndexOf(keyWord) >= 0 && item1.IndexOf("：") > -1)
                    {
                        // Only the first qualifying line counts; lines that hold the keyword but
                        // no colon are skipped, and an empty string is returned when no line
                        // qualifies.
                        context = item1.Substring(item1.IndexOf("：") + 1);//截取关键字之后的字符
                    break;
                  
                    }
                }
            
            return context.Replace(Environment.NewLine,"");
        }
        /// <summary>
        /// 获取pdf文件中开标时间
        /// </summary>
        /// <param name="pdfText">带有开标时间标点的</param>
        /// <returns></returns>
        public static string getOpenTime(string pdfText, string keyWord) {

            string context = "";
            string[] strs = pdfText.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);

                //遍历字符
            for (int i = 0; i < strs.Length; i++)
            {
                string item1 = strs[i].Replace(" ", "").Replace(":", "：");
                //如果包含关键字
                if (item1.IndexOf(keyWord) >= 0)
                {
                    // Matches digits in the form yyyy年M月d日H点m分 after spaces are removed; only the
                    // next three lines are searched, not the keyword line itself, and the search
                    // stops at the end of the array.
                    string re = @"\d{4}年\d{1,2}月\d{1,2}日\d{1,2}点\d{1,2}分";//正则表达式匹配年月日
                    //循环遍历后面三行
                    for (int j = 1; j < 4 && i + j < strs.Length; j++)
                    {
                        //获取匹配的字符
                        string item2 = strs[i + j].Replace(" ", "");

                        Match m = Regex.Match(item2, re);
                        if (m.Success)
                        {
                            context = m.Value;
                            break;
                        }

                    }
                    // Stops at the first keyword line whose following lines hold a time; otherwise
                    // later keyword lines are tried.
                    if (context != "") break;//取关键字之后的第一个时间


                }
            }

            return context.Replace(Environment.NewLine, "");
        }
        /// <summary>
        /// 获取已表记的疑问值
        /// </summary>
        /// <param name="table"></param>
        /// <param name="pdfText"></param>
        /// <returns></returns>
        public static int getSuspicious(DataTable table, string pdfText) {
            // Counts each name with a sliding window, so overlapping matches count separately
            // ("aa" in "aaa" counts twice), and the counts from all rows are summed.
            int i = 0;
            foreach (DataRowView row in table.AsDataView())
            {
                string name = row["node_name"].ToString();
                // An empty node_name matches at every position and adds pdfText.Length + 1 to the
                // count.
                for (int j = 0; j <= pdfText.Length - name.Length; j++)
                {
                    if (pdfText.Substring(j, name.Length) == name)//截取和节点值匹配的名称
                    {
                        i++;
                    }
                }
            }
            return i;
        }
    }
}
