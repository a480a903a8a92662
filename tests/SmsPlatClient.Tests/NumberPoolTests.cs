/*
 * Asks the server's number pool for numbers through TaskLib.GetPhone, with the filter array laid
 * out as SmsItemControl builds it. Get defaults to channel 1002 and no requested number. Numbers
 * asserts success and unwraps ExtraInfo as the list of numbers. Handed-out numbers are used up, so
 * pool state carries across the tests that share the fixture.
 */
using System.Collections.Generic;
using SmsPlatClient.Helper;
using SmsPlatClient.Model;
using Xunit;

namespace SmsPlatClient.Tests
{
    /// <summary>
    /// The stand-in server's number pool, asked through TaskLib as the main window asks it.
    /// </summary>
    public class NumberPoolTests : IClassFixture<ServerFixture>
    {
        /// <summary>The filters in the order SmsItemControl hands them on.</summary>
        private static string[] Filters(string op, string opType, string regionType, string region, string value) =>
            new[] { op, regionType, region, value, opType };

        private static ActionResult Get(string phone, int count, string[] filters, string proId = "1002") =>
            new TaskLib().GetPhone(proId, phone, count, filters);

        private static List<string> Numbers(int count, string[] filters)
        {
            var result = Get("", count, filters);
            Assert.True(result.IsOK, result.Message);
            return (List<string>)result.ExtraInfo;
        }

        /// <summary>
        /// Filters reorders its arguments: Filters("1", "2", "1", "3", "深圳") sends {"1", "1", "3",
        /// "深圳", "2"}. Asking for 5 still returns only the two numbers that fit.
        /// </summary>
        [Fact]
        public void FiltersPickOnlyFittingFreeNumbers()
        {
            // 深圳, not 移动
            Assert.Equal(new[] { "13010002360", "15310002397" }, Numbers(5, Filters("1", "2", "1", "3", "深圳")));
            // 广东 and 移动
            Assert.Equal(new[] { "15010002323", "15010008989" }, Numbers(5, Filters("1", "1", "1", "2", "广东")));
            // 联通 outside 北京
            Assert.Equal(new[] { "18610001249" }, Numbers(1, Filters("2", "1", "2", "2", "北京")));
            // 全部城市 holds every city
            Assert.Equal(new[] { "18910000175" }, Numbers(1, Filters("3", "1", "1", "3", "全部城市")));
            // 不限 ignores the operator and region chosen
            Assert.Equal(new[] { "13810000101" }, Numbers(1, Filters("3", "0", "0", "2", "上海")));
        }

        [Fact]
        public void AUsedUpPoolIsRefused()
        {
            var wenzhouTelecom = Filters("3", "1", "1", "3", "温州");
            // Three are asked for but only one fits, and once it is taken nothing is left, so the
            // next request fails.
            Assert.Equal(new[] { "18910010174" }, Numbers(3, wenzhouTelecom));
            var result = Get("", 1, wenzhouTelecom);
            Assert.False(result.IsOK);
            Assert.Equal("没有符合条件的空闲号码", result.Message);
        }

        [Fact]
        public void ATypedNumberIsHandedOutOnceAndCharged()
        {
            var telecomOnly = Filters("3", "1", "0", "2", "全部省份");
            // Asking for a given number on channel 2001 returns it and charges that channel's 下行价
            // of 0.25, which shows as the newest record on page 1.
            var result = Get("13910001212", 1, telecomOnly, "2001");
            Assert.Equal(new[] { "13910001212" }, (List<string>)result.ExtraInfo);
            int pages;
            var newest = ((List<DetailRecordModel>)new TaskLib().GetDetailRecord(1, out pages).ExtraInfo)[0];
            Assert.Equal(new[] { "0.25", "取号", "淘宝找回密码" }, new[] { newest.Money, newest.UseType, newest.ProjectName });
            Assert.True(pages >= 1);
            // Once handed out, the same number is refused as unavailable.
            result = Get("13910001212", 1, telecomOnly);
            Assert.False(result.IsOK);
            Assert.Equal("号码13910001212不可用", result.Message);
        }

        [Fact]
        public void AnUnknownChannelIsRefused()
        {
            var result = Get("", 1, Filters("0", "0", "0", "2", "全部省份"), "9999");
            Assert.False(result.IsOK);
            Assert.Equal("下行通道不存在", result.Message);
            // The send-port lookup refuses the unknown channel with the same text.
            Assert.Equal("下行通道不存在", new TaskLib().GetItemSendPort("9999").Message);
        }
    }
}
