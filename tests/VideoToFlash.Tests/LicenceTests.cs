using ProjectInfoManager;
using Xunit;

namespace VideoToFlash.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void RefusalCodesAreTheOnesTheStartReads()
        {
            Assert.Equal(10003, ProjectInfoStruct.NativeConstants.REGISTER_STATUS_LICENSEERROR);
        }
    }
}
