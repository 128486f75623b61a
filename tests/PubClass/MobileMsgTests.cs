using PubClass;
using Xunit;

namespace PubClassTests
{
    public class MobileMsgTests
    {
        // No database is reached (the key names no connection string): the failed start of the
        // transaction is rolled back and reported, not thrown.
        [Fact]
        public void FailedConnectionIsReportedAsError()
        {
            mobileMsg m = new mobileMsg("PubClass.Missing") { PhoneNu = "13800000000", content = "hi" };
            ReturnMsg r = m.sendMsg();
            Assert.False(r.Succeed);
            Assert.True(r.IfError);
            Assert.StartsWith("发送失败", r.Msg);
        }
    }
}
