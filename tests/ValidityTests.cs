using System;
using System.IO;
using Global.GUIHelp;
using Renbevia.Validity;
using Xunit;

namespace Renbevia.Tests
{
    public class ValidityTests
    {
        private static bool SaveAndCheck(DateTime time)
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App"));
            ValidityHelper helper = ValidityHelper.Instance;
            helper.ValidityList.Clear();
            helper.ValidityList.Add(new ValidityHelper.Validity
            {
                Version = Func.GetAssemblyVer(typeof(ValidityHelper).Assembly),
                Time = time,
                Expire = 30,
            });
            helper.SaveValidity();
            helper.ValidityList.Clear();
            helper.Init();
            Assert.Single(helper.ValidityList);
            return ValidityHelper.isExpired(helper.ValidityList[0]);
        }

        [Fact]
        public void ARecordOlderThanItsExpiryDaysIsExpired()
        {
            Assert.True(SaveAndCheck(DateTime.Now.AddDays(-31)));
        }

        [Fact]
        public void AFreshRecordIsNotExpired()
        {
            Assert.False(SaveAndCheck(DateTime.Now.AddDays(-30)));
        }

        [Fact]
        public void ARecordDatedInTheFutureIsExpired()
        {
            Assert.True(SaveAndCheck(DateTime.Now.AddDays(2)));
        }
    }
}
