namespace XMLliuyan
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class View : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid dgShow;
		protected System.Web.UI.WebControls.Label Label1;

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
			this.dgShow.SelectedIndexChanged += new System.EventHandler(this.dgShow_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			DataSet ds=new DataSet();
			lock (WebForm1.guestbook)
				ds.ReadXml(Server.MapPath(@".\db\dbGuest.xml"));
			dgShow.DataSource=ds.Tables[0].DefaultView;
			dgShow.DataBind();
		}

		private void dgShow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
