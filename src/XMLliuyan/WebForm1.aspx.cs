namespace XMLliuyan
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox tbName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox tbCity;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox tbEmail;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox tbComments;
		protected System.Web.UI.WebControls.Button btnSubmit;
		// 留言文件的读写一次只让一个请求进行(XMLview也在读它)
		internal static readonly object guestbook=new object();

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			lock (guestbook)
			{
				DataSet ds=new DataSet("myDs");
				ds.ReadXml(Server.MapPath(@".\db\dbGuest.xml"));
				DataRow dr=ds.Tables[0].NewRow();
				dr["Name"]=tbName.Text.Trim();
				dr["City"]=tbCity.Text.Trim();
				dr["Email"]=tbEmail.Text.Trim();
				dr["Message"]=tbComments.Text.Trim();
				dr["STime"]=DateTime.Now.ToString();
				ds.Tables[0].Rows.Add(dr);
				ds.WriteXml(Server.MapPath(@".\db\dbGuest.xml"));
			}
			Response.Redirect(@"XMLview.aspx");
		}
	}
}
