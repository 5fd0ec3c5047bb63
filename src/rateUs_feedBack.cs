/*
 * Mails the player's feedback over SMTP and then hides the prompt. SendEmail reads the text from a
 * child label and rejects it if it is empty or still the hint text. Otherwise it builds the
 * message and client, starts the looping submitting animation, and hands both to send_mail.
 * send_mail waits for the send, logs the result, disposes both, and deactivates this object and
 * the prompt. SendEmail_old opens a mailto link instead.
 */
using UnityEngine;
using System.Collections;
using System.Net.Mail;
using System.Net;

public class rateUs_feedBack : MonoBehaviour 
{
	public GUISkin style;
	public GameObject rate_us_prompt_new;

	public UILabel submitting_text;

	public string smtp_host = "smtpout.secureserver.net";
	public int smtp_port = 3535;

	public static string FeedBack = string.Empty;

	void OnEnable()
	{
		// FeedBack is static, so clearing it on each enable keeps text from an earlier showing
		// from carrying over.
		FeedBack = string.Empty;
	}

	void Start ()
	{

	}
	
	void OnGUI () 
	{
		
	}

	void SendEmail_old()
	{
		string email = "developer@mail.example";
		string subject = MyEscapeURL("Resort Island Tycoon/Android");
		FeedBack = MyEscapeURL(FeedBack);
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + FeedBack);
		gameObject.SetActive(false);
		rate_us_prompt_new.SetActive(false);
	}
	
	string MyEscapeURL(string url)
	{
		// EscapeURL turns spaces into "+", which a mailto body would show literally, so "a b"
		// becomes "a+b" and then "a%20b".
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	void SendEmail(GameObject g)
	{
		FeedBack = transform.FindChild("Panel/mail_box/Label").GetComponent<UILabel>().text;
		// The hint text counts as no feedback.
		if( FeedBack.Length > 0 && FeedBack != "Press here to Write" )
		{
			if( g.transform.FindChild("submitText") != null )
			{
				g.transform.FindChild("submitText").gameObject.SetActive(true);
				StartCoroutine("submitting_anim");
			}
			MailMessage mail = new MailMessage();
			
			mail.From = new MailAddress("support@studio.example");
			mail.To.Add("support@studio.example");
			
			mail.Subject = "Resort Island Tycoon/Android";
			
			mail.Body = FeedBack;
			
			
			SmtpClient smtpServer = new SmtpClient(smtp_host);

			smtpServer.Port = smtp_port;
			smtpServer.Credentials = new System.Net.NetworkCredential("support@studio.example", "SMTP_PASSWORD_PLACEHOLDER");
			smtpServer.EnableSsl = true;
			smtpServer.Timeout = 1000000;
			smtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;

			// Sent off the main thread, so the game and the submitting animation go on meanwhile.
			StartCoroutine(send_mail(smtpServer, mail));
		}
		else
		{
			// Switching the object off and on again makes its enable-time behaviour run again.
			g.transform.FindChild("feedBackText").gameObject.SetActive(false);
			g.transform.FindChild("feedBackText").gameObject.SetActive(true);
		}
	}

	IEnumerator send_mail(SmtpClient smtpServer, MailMessage mail)
	{
		System.Threading.Tasks.Task send;
		try
		{
			send = smtpServer.SendMailAsync(mail);
		}
		catch (System.Exception e)
		{
			// A synchronous throw becomes a faulted task, so it still gets logged, disposed and
			// the prompt closed below.
			send = System.Threading.Tasks.Task.FromException(e);
		}
		// Polls once per frame, so the game keeps running while the send completes.
		while(!send.IsCompleted)
			yield return null;
		if(send.IsFaulted)
			Debug.Log("Error"+send.Exception.InnerException);
		else
			Debug.Log("success");
		mail.Dispose();
		smtpServer.Dispose();

		// Deactivating this GameObject also stops the submitting_anim coroutine.
		gameObject.SetActive(false);
		rate_us_prompt_new.SetActive(false);
	}

	IEnumerator submitting_anim()
	{
		submitting_text.text = "Submitting.";
		yield return new WaitForSeconds(0.5f);
		submitting_text.text = "Submitting..";
		yield return new WaitForSeconds(0.5f);
		submitting_text.text = "Submitting...";
		yield return new WaitForSeconds(0.5f);
		// Restarting itself cycles the dots every 1.5 seconds until the object is deactivated.
		StartCoroutine("submitting_anim");
	}
}
