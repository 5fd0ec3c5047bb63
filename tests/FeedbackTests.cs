using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>Needs the SMTP replacement running on 127.0.0.1:2525 with its certificate trusted (.ci/run starts it).</summary>
public class FeedbackTests
{
	static readonly string Mail = Path.Combine(Environment.GetEnvironmentVariable("SMTP_DIR") ?? Path.Combine(Path.GetTempPath(), "smtp-replacement"), "mail");

	static string[] Messages() { return Directory.Exists(Mail) ? Directory.GetFiles(Mail) : new string[0]; }

	[Fact]
	public void Feedback_is_mailed_and_the_prompt_closes()
	{
		using Play p = new Play();
		string[] before = Messages();
		p.Run("type feedback_prompt/Panel/mail_box/Label Lovely resort, more levels please", "tap feedback_prompt/Panel/submit_btn", "wait 0.5");
		// The game goes on while the mail is sent; the prompt closes at the first frame after.
		Assert.True(p.Shown("feedback_prompt"));
		Assert.Equal("Submitting..", p.Label("feedback_prompt/Panel/submit_btn/submitText"));
		string said = "";
		for (int i = 0; i < 100 && p.Find("feedback_prompt").activeSelf; i++)
		{
			Thread.Sleep(100);
			said += p.Run("wait 0.05");
		}
		Assert.Contains("success", said);
		Assert.False(p.Find("feedback_prompt").activeSelf);
		Assert.False(p.Find("rate_us_prompt_new").activeSelf);
		string message = File.ReadAllText(Messages().Except(before).Single());
		Assert.Contains("\r\n\r\nLovely resort, more levels please", message);

		// The mailto variant opens a mail URL with the same subject.
		p.Restart();
		Match url = Regex.Match(p.Run("tap feedback_prompt/Panel/mail_btn"), "open url: mailto:developer@mail.example\\?subject=(.+)&body=");
		Assert.Contains("Subject: " + Uri.UnescapeDataString(url.Groups[1].Value) + "\r\n", message);
	}

	[Theory]
	[InlineData("")]
	[InlineData("Press here to Write")]
	public void Empty_feedback_shows_the_hint_and_mails_nothing(string text)
	{
		using Play p = new Play();
		string[] before = Messages();
		p.Run("type feedback_prompt/Panel/mail_box/Label " + text, "tap feedback_prompt/Panel/submit_btn");
		Assert.True(p.Shown("feedback_prompt/Panel/submit_btn/feedBackText"));
		Assert.True(p.Shown("feedback_prompt"));
		Assert.Equal(before, Messages());
	}
}
