using NUnit.Framework;
using Cthuvien;

namespace Tests
{
    // Text-to-number conversions that the input controls and forms use on typed amounts.
    [TestFixture]
    public class ChuoiTests
    {
        [Test]
        public void Typed_amount_becomes_a_number()
        {
            Assert.AreEqual(12345m, chuoi.FCH_STR_SO("1.234,5"));
            Assert.AreEqual(0m, chuoi.FCH_STR_SO("1-2"));
            Assert.AreEqual("-1.23", kytu.Fs_LOC_CHU("1.2.3-", true, true));
            Assert.AreEqual("A_B", chuoi.FLOC_GACH_NOI("A_B__"));
        }
    }
}
