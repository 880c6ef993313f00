/*
 * Extracts the text of the PDF named by the first argument, pulls labelled fields and the opening
 * time out of it, and prints each PDFData property as "Name: value".
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using obvinia.utils;

// 用法：dotnet run --project example -- FILE.pdf [NODE_NAME…]
string text = PDFFileHelp.getPDFText(args[0]);
var table = new DataTable();
table.Columns.Add("node_name");
// Each further argument becomes one node_name row, and getSuspicious adds up how often those words
// occur in the text; with no further arguments the table is empty.
foreach (string name in args.Skip(1)) table.Rows.Add(name);

var data = new PDFData
{
    filename = Path.GetFileName(args[0]),
    purchaser = PDFFileHelp.getKeyWordText(text, "采购人"),
    agency = PDFFileHelp.getKeyWordText(text, "代理机构"),
    projectname = PDFFileHelp.getKeyWordText(text, "项目名称"),
    projectcode = PDFFileHelp.getKeyWordText(text, "项目编号"),
    purchasetype = PDFFileHelp.getKeyWordText(text, "采购方式"),
    opentime = PDFFileHelp.getOpenTime(text, "开标时间"),
    suspicious = PDFFileHelp.getSuspicious(table, text),
};
foreach (var property in typeof(PDFData).GetProperties())
    Console.WriteLine(property.Name + ": " + property.GetValue(data));
