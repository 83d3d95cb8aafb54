/*
 * Checks the XML helper in Modify against a temporary file, and checks one date-arithmetic case in
 * FeaturesBLL.Public.Operation.
 */
using System;
using System.IO;
using FeaturesBLL.XML;
using Xunit;

namespace 智能任务管理_阉割版_.Tests
{
    public class FeaturesBLLTests
    {
        [Fact]
        public void SetXmlWritesOneSettingThatGetXmlReadsAndFailsAsDocumented()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Config><Name>old</Name><Other>keep</Other></Config>");

            Assert.True(Modify.SetXml(path, "Name", "新值"));
            Assert.Equal("新值", Modify.GetXml(path, "Name"));
            Assert.Equal("keep", Modify.GetXml(path, "Other"));

            // Failure shows up in two ways: SetXml returns false for an absent element or file,
            // while GetXml throws for an absent element.
            Assert.False(Modify.SetXml(path, "Missing", "x"));
            Assert.False(Modify.SetXml(path + ".none", "Name", "x"));
            Assert.ThrowsAny<Exception>(() => Modify.GetXml(path, "Missing"));
        }

        [Fact]
        public void GetDateAddsDaysAcrossAMonthEnd()
        {
            // Dates are six-digit yyMMdd strings, so 170730 plus 3 days rolls over to 170802.
            Assert.Equal("170802", new FeaturesBLL.Public.Operation().GetDate("170730", 3));
        }
    }
}
