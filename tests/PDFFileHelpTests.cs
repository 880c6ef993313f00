/*
 * Checks PDFFileHelp's text helpers. One test reads a PDF built with PdfPig; the others pass text
 * lines made up in memory, covering keyword values, the opening time and node counts.
 */
using System;
using System.Data;
using System.IO;
using obvinia.utils;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

public class PDFFileHelpTests
{
    /// <summary>
    /// The lines are joined with Environment.NewLine, the same ending that getPDFText puts after
    /// each line.
    /// </summary>
    static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

    [Fact]
    public void GetPDFText_ReturnsEachLineOfThePdf()
    {
        var builder = new PdfDocumentBuilder();
        var page = builder.AddPage(PageSize.A4);
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        // Placing the text at y = 700 and y = 680 makes the two strings separate lines of
        // extracted text.
        page.AddText("Agency: Acme Ltd", 12, new PdfPoint(50, 700), font);
        page.AddText("Project code: P-01", 12, new PdfPoint(50, 680), font);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, builder.Build());

        string text = PDFFileHelp.getPDFText(path);

        Assert.Equal("AcmeLtd", PDFFileHelp.getKeyWordText(text, "Agency"));
        // "code" sits in the middle of "Project code:", so the keyword does not have to start its
        // line.
        Assert.Equal("P-01", PDFFileHelp.getKeyWordText(text, "code"));
    }

    [Fact]
    public void GetKeyWordText_TakesTheValueAfterEitherColon()
    {
        string text = Lines("项目名称: 某 项目", "采购人：某单位", "代理机构 甲");

        // The ASCII colon and the full-width "：" both work, and spaces in the value are dropped:
        // "某 项目" gives "某项目".
        Assert.Equal("某项目", PDFFileHelp.getKeyWordText(text, "项目名称"));
        Assert.Equal("某单位", PDFFileHelp.getKeyWordText(text, "采购人"));
        // A line with the keyword but no colon gives an empty string.
        Assert.Equal("", PDFFileHelp.getKeyWordText(text, "代理机构"));
    }

    [Fact]
    public void GetOpenTime_LooksThreeLinesAfterTheKeyword()
    {
        Assert.Equal("2024年5月6日9点30分",
            PDFFileHelp.getOpenTime(Lines("开标时间", "", "", "2024 年5月6日9点30分"), "开标时间"));
        Assert.Equal("",
            PDFFileHelp.getOpenTime(Lines("开标时间", "", "", "", "2024年5月6日9点30分"), "开标时间"));
    }

    [Fact]
    public void GetSuspicious_CountsEveryOccurrenceOfEachNode()
    {
        var table = new DataTable();
        table.Columns.Add("node_name");
        table.Rows.Add("待定");
        table.Rows.Add("不详");

        // "待定" occurs twice and "不详" once, so the total across both rows is 3.
        Assert.Equal(3, PDFFileHelp.getSuspicious(table, "待定，不详，待定"));
    }
}
