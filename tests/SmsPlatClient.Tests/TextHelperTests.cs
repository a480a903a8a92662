/*
 * Checks the static text helpers directly, with no server or form: JSON field reading, RSA key
 * creation and round trips, character shifting and regex matching. Each fact feeds literal inputs
 * and asserts the outputs, including the fallback each helper gives for bad input (empty string or
 * null).
 */
using System;
using System.Linq;
using SmsPlatClient.Helper;
using Xunit;

namespace SmsPlatClient.Tests
{
    public class TextHelperTests
    {
        [Fact]
        public void JsonHelperReadsValuesObjectsAndArraysAndGivesEmptyOrNullForBadJson()
        {
            const string json = "{\"msg\":\"注册成功\",\"code\":0,\"data\":[1,2]}";
            // GetJsonValue returns the field as text, so the number 0 comes back as "0" and the
            // array comes back as its raw JSON "[1,2]".
            Assert.Equal("注册成功", JsonHelper.GetJsonValue(json, "msg"));
            Assert.Equal("0", JsonHelper.GetJsonValue(json, "code"));
            Assert.Equal("[1,2]", JsonHelper.GetJsonValue(json, "data"));
            Assert.Equal("", JsonHelper.GetJsonValue(json, "missing"));
            // String values are unescaped, with their inner quotes and backslash kept as plain
            // characters, and <&> stays as it is.
            Assert.Equal("\"a\\b<&>\"", JsonHelper.GetJsonValue("{\"msg\":\"\\\"a\\\\b<&>\\\"\"}", "msg"));
            Assert.Equal("", JsonHelper.GetJsonValue("not json", "msg"));
            // Numbers in the dictionary come back as boxed Int32, so they compare equal to the
            // literal 0.
            Assert.Equal(0, JsonHelper.DeserializeObject(json)["code"]);
            // A top-level array is not an object, so DeserializeObject gives null instead of
            // throwing.
            Assert.Null(JsonHelper.DeserializeObject("[1]"));
            var list = JsonHelper.DeserializeObjectArray("[{\"id\":\"1\"},{\"id\":\"2\"}]");
            Assert.Equal(new object[] { "1", "2" }, list.Select(d => d["id"]));
            Assert.Null(JsonHelper.DeserializeObjectArray("[{\"id\":"));
        }

        [Fact]
        public void RsaHelperEncryptsInBlocksWithTheKeysItCreatesAndDecryptsThemBack()
        {
            // CreateKeys gives XML key strings: only the private one carries the <D> element.
            var rsa = RSAHelper.RSA;
            rsa.CreateKeys(out string privateKey, out string publicKey);
            Assert.Contains("<D>", privateKey);
            Assert.DoesNotContain("<D>", publicKey);
            // Twelve copies of the phrase are needed because one copy fits in a single block, and
            // this case must test multi-block encryption.
            string text = string.Concat(Enumerable.Repeat("短信验证码平台 SmsPlat ", 12));
            string secret = rsa.Encrypt(publicKey, text);
            // More than 117 bytes takes several 128-byte blocks.
            Assert.Equal(0, Convert.FromBase64String(secret).Length % 128);
            Assert.True(Convert.FromBase64String(secret).Length > 128);
            Assert.Equal(text, rsa.Decrypt(privateKey, secret));
            // Without a key argument, Encrypt and Decrypt use the instance's own key pair.
            Assert.Equal("SmsPlat 短信", rsa.Decrypt(rsa.Encrypt("SmsPlat 短信")));
            Assert.Equal(string.Empty, rsa.Decrypt("not base64!"));
        }

        [Fact]
        public void KaiserHelperShiftsEachCharacterDownByTheKey()
        {
            // Each character moves down by the key ('d' - 3 = 'a'), so a negative key moves it up.
            Assert.Equal("abc", KaiserHelper.EncryptKaiser("def", 3));
            Assert.Equal("def", KaiserHelper.EncryptKaiser("abc", -3));
        }

        [Fact]
        public void RegexHelperMatchesAcrossLinesAndFollowsItsGroupIndexRule()
        {
            // The dot matches the newline here, so matches can span lines.
            Assert.Equal("a\nb", RegexHelper.GetSingleMatchValue("xa\nbx", "a.b", 0));
            Assert.Null(RegexHelper.GetSingleMatchValue("xyz", "a.b", 0));
            Assert.Equal("1234", RegexHelper.GetSingleMatchGroupValue("验证码1234。", "验证码(\\d+)", 1));
            // Groups.Count is 2 here, so index 2 names no group.
            Assert.Null(RegexHelper.GetSingleMatchGroupValue("验证码1234。", "验证码(\\d+)", 2));
            Assert.Null(RegexHelper.GetSingleMatchGroupValue("none", "验证码(\\d+)", 1));
            Assert.Equal("12", RegexHelper.GetSingleMatch("a12", "\\d+").Value);
            // ^ and $ anchor at each line, so the pattern yields one match per line.
            Assert.Equal(new[] { "one", "two" }, RegexHelper.GetMultiMatch("one\ntwo", "^\\w+$").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value));
        }
    }
}
