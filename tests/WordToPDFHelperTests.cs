/*
 * While the Aspose licence refuses, WordToPDF must throw and write no PDF; an empty temporary
 * input file is enough.
 */
using System;
using System.IO;
using obvinia.utils;
using Xunit;

public class WordToPDFHelperTests
{
    [Fact]
    public void WordToPDF_ThrowsWhileTheLicenceRefuses()
    {
        string input = Path.GetTempFileName();
        string output = input + ".pdf";

        Assert.ThrowsAny<Exception>(() => WordToPDFHelper.WordToPDF(input, output));
        Assert.False(File.Exists(output));
    }
}
