/*
 * Checks that the seeded operator 000 logs in with its password encrypted by DESEncrypt and is
 * refused when another encrypted password is given.
 */
using JaldaLio.CysaLix.BLL;
using Xunit;

namespace JaldaLio.Tests
{
    [Collection("db")]
    public class OperatorAccountTests
    {
        [Fact]
        public void SeededAdministratorLogsIn()
        {
            TestDatabase.Fresh();
            var accounts = new LoginManager();
            Assert.True(accounts.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("000")));
            Assert.False(accounts.loginSystem("000", JaldaLio.Common.DEncrypt.DESEncrypt.Encrypt("001")));
        }
    }
}
