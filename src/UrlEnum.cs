/*
 * Stores a target string in each member's Description attribute, which can be read through
 * reflection. For most members that string is a web address; for members 11 and 12 it is a plain
 * label. The numeric values run from 0 to 14 with no gaps, so they can double as indexes.
 */
namespace obvinia.utils
{
   public enum UrlEnum
    {
        [System.ComponentModel.Description("http://sx.vendor.example/analysis/tscl")]
        投诉处理 = 0,
        [System.ComponentModel.Description("http://sx.vendor.example/analysis/AnalysisZfcgXzcl")]
        行政处理 =1,
        [System.ComponentModel.Description("http://sx.vendor.example/analysis/xzcf")]
        行政处罚 = 2,
        [System.ComponentModel.Description("http://sx.vendor.example/analysis/jdjc")]
        监督检查 = 3,
        [System.ComponentModel.Description("http://www.ccgp.gov.cn/zcfg/tflb/")]
        国家 = 4,
        [System.ComponentModel.Description("https://www.ccgp-anhui.gov.cn/site/category?parentId=Y+2uVG9SX8FfUNWfZGfkkg==&childrenCode=anhuiCategory105&utm=site.site-PC-4718.564-pc-websitegroup-nav-front.22.9fa54f10ae0311eebe85d34634741684")]
        省级 = 5,
        [System.ComponentModel.Description("https://czj.xuancheng.gov.cn/News/showList/1800/page_1.html")]
        市级 = 6,
        [System.ComponentModel.Description("http://sx.vendor.example/tjbb/tjFwpj/dljgsl")]
        代理机构名录= 7,
        /// <summary>
        /// Members 6 and 8 carry the same address, so looking a member up by its address is
        /// ambiguous.
        /// </summary>
        [System.ComponentModel.Description("https://czj.xuancheng.gov.cn/News/showList/1800/page_1.html")]
        代理机构抽查 = 8,

        [System.ComponentModel.Description("https://www.ccgp-anhui.gov.cn/site/home")]
        安徽省政府采购网 = 9,
        [System.ComponentModel.Description("http://www.ahzfcg.com.cn/cms/kjxy")]
        框架协议 = 10,
        [System.ComponentModel.Description("单个文件")]
        单个文件=11,
        [System.ComponentModel.Description("多个文件")]
        多个文件 =12,
        [System.ComponentModel.Description("http://www.ccgp-anhui.com.cn/service/system/bid108112/cjxxgk")]
        结果公告检查=13,
        [System.ComponentModel.Description("https://docs.qq.com/doc/EXAMPLE_HELP_DOC_ID")]
        在线帮助 = 14,
    }
}
