/*
 * Drives FrmReg against the server. Open shows the form and waits for the security questions to
 * load, Fill puts valid values in the common fields, and Register presses the sign-up button and
 * returns the message texts shown. The tests cover a successful sign-up and what the form exposes
 * afterwards, question reloading from a worker thread, the developer payout panel, the order of
 * field checks, the key filters, and refusals from the server. S lets the tests fetch the expected
 * check messages by id instead of writing them out.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SmsPlatClient.Helper;
using Xunit;
using zNiI4E5BCtDIeX2ZOu;

namespace SmsPlatClient.Tests
{
    public class SignUpTests : IClassFixture<ServerFixture>
    {
        /// <summary>The text with this id in FrmReg's hidden string table.</summary>
        private static string S(int id) => JvcPLNnlO0s99rHu6y.HoWxXgoKb(id);

        private static FrmReg Open()
        {
            var reg = new FrmReg();
            reg.Show();
            // Questions load in the background, and the wait keeps tests from reading an empty
            // list.
            Ui.WaitFor(() => Ui.Get<ComboBox>(reg, "cmbQuestion").Items.Count > 0);
            return reg;
        }

        private static void Set(FrmReg reg, string box, string text) => Ui.Get<TextBox>(reg, box).Text = text;

        private static void Fill(FrmReg reg, string name)
        {
            Set(reg, "txtUserName", name);
            Set(reg, "txtPwd", "pass1");
            Set(reg, "txtConfirmPwd", "pass1");
            Set(reg, "txtQQ", "10001");
            Set(reg, "txtMail", "user@example.com");
            Set(reg, "txtAnswer", "blue");
        }

        private static string[] Register(FrmReg reg) =>
            Ui.Messages(() => Ui.Get<Button>(reg, "btnReg").PerformClick()).ToArray();

        [Fact]
        public void SignUpRegistersTheAccountOnTheServer()
        {
            using (var reg = Open())
            {
                Fill(reg, "newuser1");
                Assert.Equal(new[] { "注册成功，您的账号：newuser1" }, Register(reg));
                // Success also sets Name, Pwd and an OK DialogResult for whoever opened the form.
                Assert.True(reg.IsRegOK);
                // The marker FrmReg cuts at is hidden, so the cut starts where its comment says.
                Assert.Equal("您的账号：newuser1", reg.Name);
                Assert.Equal("pass1", reg.Pwd);
                Assert.Equal(DialogResult.OK, reg.DialogResult);
            }
        }

        [Fact]
        public void QuestionsLoadFromTheServerAndDoubleClickReloadsThem()
        {
            using (var reg = Open())
            {
                var questions = Ui.Get<ComboBox>(reg, "cmbQuestion");
                Assert.Equal(new[] { "您母亲的姓名是？", "您的出生地是？", "您小学的校名是？", "您最喜欢的颜色是？" },
                    questions.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(0, questions.SelectedIndex);
                // The first load's thread has to finish before the list is cleared, otherwise its
                // results could refill the box afterwards.
                Ui.WaitFor(() => !Ui.Get<System.Threading.Thread>(reg, "questionThread").IsAlive);
                questions.Items.Clear();
                var threads = new System.Collections.Generic.List<System.Threading.Thread>();
                // The handler records the thread that changes the selection, so the last assertion
                // can compare it with the test thread.
                questions.SelectedIndexChanged += (s, e) => threads.Add(System.Threading.Thread.CurrentThread);
                // Invoking the private double-click handler starts a fresh load of the questions.
                Ui.Call(reg, "cmbQuestion_MouseDoubleClick", null, null);
                Ui.WaitFor(() => questions.Items.Count == 4);
                // The worker hands the new list to the UI thread.
                Assert.Equal(0, questions.SelectedIndex);
                Assert.All(threads, t => Assert.Same(System.Threading.Thread.CurrentThread, t));
            }
        }

        [Fact]
        public void AccountTypeShowsThePayoutPanelForDevelopersOnly()
        {
            using (var reg = Open())
            {
                var panel = Ui.Get<Panel>(reg, "panel1");
                Assert.False(panel.Visible);
                Ui.Get<RadioButton>(reg, "radiobtnDeveloper").Checked = true;
                Assert.True(panel.Visible);
                // Showing the panel grows the form from 345 to 410 pixels high, and hiding it
                // shrinks it back.
                Assert.Equal(410, reg.Height);
                Ui.Get<RadioButton>(reg, "radiobtnNormalUser").Checked = true;
                Assert.False(panel.Visible);
                Assert.Equal(345, reg.Height);
            }
        }

        [Fact]
        public void FieldChecksShowOneMessageEachAndStopAtTheFirst()
        {
            using (var reg = Open())
            {
                // An ordinary user skips the payout fields.
                Assert.Equal(new[] { S(0x5896) }, Register(reg));
                // For developers the payout fields are checked before everything else.
                Ui.Get<RadioButton>(reg, "radiobtnDeveloper").Checked = true;
                // Each step fixes one thing and expects the message of the next failing check, so
                // the list fixes the check order. The message an ordinary user gets first, 0x5896,
                // is what a developer reaches once both payout fields are set. "abcd" still fails
                // a check that "abcde" passes, and the last step fails because no answer was
                // typed.
                var steps = new (Action fix, int next)[]
                {
                    (() => { }, 0x5866),
                    (() => Set(reg, "txtAlipayName", "张三"), 0x587E),
                    (() => Set(reg, "txtAlipayAccount", "pay@example.com"), 0x5896),
                    (() => Set(reg, "txtUserName", "abcd"), 0x58AA),
                    (() => Set(reg, "txtUserName", "abcde"), 0x58C6),
                    (() => Set(reg, "txtPwd", "1234"), 0x2E10),
                    (() => Set(reg, "txtPwd", "12345"), 0x2E2A),
                    (() => Set(reg, "txtConfirmPwd", "12345"), 0x58D8),
                    (() => Set(reg, "txtQQ", "10001"), 0x58EC),
                    (() => { Set(reg, "txtMail", "m@example.com"); Ui.Get<ComboBox>(reg, "cmbQuestion").SelectedIndex = -1; }, 0x5902),
                    (() => Ui.Get<ComboBox>(reg, "cmbQuestion").SelectedIndex = 1, 0x5916),
                };
                foreach (var step in steps)
                {
                    step.fix();
                    Assert.Equal(new[] { S(step.next) }, Register(reg));
                }
                Assert.False(reg.IsRegOK);
            }
        }

        [Fact]
        public void KeyFiltersLetOnlyTheirCharactersThrough()
        {
            using (var reg = new FrmReg())
            {
                // passes calls a private key handler directly and reports whether the key was left
                // unhandled, that is, allowed into the box.
                Func<string, char, bool> passes = (handler, key) =>
                {
                    var e = new KeyPressEventArgs(key);
                    Ui.Call(reg, handler, null, e);
                    return !e.Handled;
                };
                foreach (var handler in new[] { "txtUserName_KeyPress", "txtPwd_KeyPress", "txtConfirmPwd_KeyPress", "txtMail_KeyPress" })
                {
                    // Digits, letters, @#$%, backspace and enter pass all four boxes. -, _, space,
                    // ! and Chinese characters are blocked. '.' passes everywhere except the user
                    // name.
                    foreach (char key in "09azAZ@#$%\b\r")
                        Assert.True(passes(handler, key), handler + " refused " + (int)key);
                    foreach (char key in "-_ !中")
                        Assert.False(passes(handler, key), handler + " let through " + key);
                    Assert.Equal(handler != "txtUserName_KeyPress", passes(handler, '.'));
                }
            }
        }

        [Fact]
        public void ServerRefusesATakenNameAnUnknownQuestionAndAnEmptyField()
        {
            using (var reg = Open())
            {
                Fill(reg, "twiceuser");
                Register(reg);
                Assert.True(reg.IsRegOK);
                // A second sign-up with the same name is refused by the server, and that clears
                // IsRegOK again.
                Assert.Equal(new[] { "用户名twiceuser已被注册" }, Register(reg));
                Assert.False(reg.IsRegOK);
            }
            var lib = new TaskLib();
            // Calling TaskLib.Register directly: question id 99 is refused, and an empty fourth
            // argument draws the QQ message.
            var result = lib.Register("1", "otheruser", "pass1", "1", "m@x", "99", "a", "", "");
            Assert.False(result.IsOK);
            Assert.Equal("密保问题不存在", result.Message);
            result = lib.Register("1", "otheruser", "pass1", "", "m@x", "1", "a", "", "");
            Assert.Equal("QQ不能为空", result.Message);
        }
    }
}
