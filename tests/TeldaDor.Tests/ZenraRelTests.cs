using System.IO;
using Xunit;
using ZenraRel;

namespace TeldaDor.Tests
{
    public class ZenraRelTests
    {
        static string Data(string name) { return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", name); }

        [Fact]
        public void PclSoftFontIsCheckedAndItsIdRead()
        {
            Fnt2Data fnt2Data = new Fnt2Data();
            Assert.True(fnt2Data.IsFileFormat(Data("font.sfp"), eFileFormat.PCL5Font));
            Assert.False(fnt2Data.IsFileFormat(Data("font.sfp"), eFileFormat.PCL5Form));
            Assert.Equal(100, fnt2Data.GetIDFromFile(Data("font.sfp"), (int)ePrinterController.Emperor));
        }
    }
}
