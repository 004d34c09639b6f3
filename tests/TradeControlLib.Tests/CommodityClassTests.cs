/*
 * Checks CommodityClass, which loads commodity categories from the working directory, against the
 * shipped file and against a file written to a temporary folder. LoadIn changes
 * Environment.CurrentDirectory only while the constructor runs. The second test shows that a
 * category with no commodities does not stop the lookup of a later one.
 */
using System;
using System.IO;
using Xunit;

namespace TradeControlLib.Tests
{
    public class CommodityClassTests
    {
        /// <summary>
        /// Builds a CommodityClass with the working directory set to folder, and restores the
        /// previous directory in finally even if the constructor throws.
        /// </summary>
        private static CommodityClass LoadIn(string folder)
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try { return new CommodityClass(); }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void ShippedFile_FindsClassOfCommodity_AndNullForOneItLacks()
        {
            CommodityClass cc = LoadIn(AppDomain.CurrentDomain.BaseDirectory);

            CommodityClassInfo info = cc.GetCommodityClassName("AG");
            Assert.NotNull(info);
            // The lookup returns the very object held first in commodityClassList, not a copy.
            Assert.Same(cc.commodityClassList[0], info);
            Assert.NotNull(info.c_backImage);
            Assert.Null(cc.GetCommodityClassName("NOSUCH"));
        }

        [Fact]
        public void Search_GoesPastCategoryWithNoCommodities()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TradeCtrlBack.png"), Path.Combine(dir, "b.png"));
                // "empty" has no M element, so CU can only be found in "metal", the second
                // category.
                File.WriteAllText(Path.Combine(dir, "CommodityClass.xml"),
                    "<CommodityInfos><C Name=\"empty\" image=\"b.png\"/>" +
                    "<C Name=\"metal\" image=\"b.png\"><M><CommodityCode>CU</CommodityCode></M></C></CommodityInfos>");

                Assert.Equal("metal", LoadIn(dir).GetCommodityClassName("CU").Name);
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
