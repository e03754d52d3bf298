namespace ASPNETCASE1._05News
{
	 using System;
	 using System.ComponentModel;
	 using System.Web;
	 using System.Web.SessionState;
	 using System.Web.UI;
	 using System.Web.UI.WebControls;
	 using System.Web.UI.HtmlControls;
	 using System.Xml;

	public class main : System.Web.UI.Page
	{
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			//创建对象
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.XmlResolver=null;
			//打开文档
			xmldoc.Load(Server.MapPath(Request["name"]+".xml"));
			//获取根
			XmlNode root=xmldoc.SelectSingleNode("document");
			//获取标题
			Response.Write("<h1 align=center>");
			string title=root.ChildNodes[0].InnerText;
			Response.Write(Server.HtmlEncode(title));
			Response.Write("</H1>");
			Response.Write("<hr>");
			//获取摘要
			Response.Write("<H2 align=center>");
			string abstracts=root.ChildNodes[1].InnerText;
			Response.Write("      "+Server.HtmlEncode(abstracts));
			Response.Write("</H2>");
			Response.Write("<p Align='center'>");
			//获取作者
			string author=root.ChildNodes[2].InnerText;
			Response.Write("作者: "+Server.HtmlEncode(author));
			Response.Write("</p>");
			//内容部分	  
			for(int i=0;i<root.ChildNodes[3].ChildNodes.Count;i++)
			{
				Response.Write("<p>");
				string content=root.ChildNodes[3].ChildNodes[i].InnerText;
				Response.Write(Server.HtmlEncode(content));
				Response.Write("</p>");
			}
		}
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
