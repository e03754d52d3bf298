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

	public class news : System.Web.UI.Page
	{
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			//创建对象
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.XmlResolver=null;
			//打开文档
			xmldoc.Load(Server.MapPath("contents.xml"));
			//获取根
			XmlNode root=xmldoc.SelectSingleNode("topiclist");
			Response.Write("<Table border=1>");
			Response.Write("<tr>");
			Response.Write("<td>");
			Response.Write("标  题");
			Response.Write("</td>");
			Response.Write("</tr>");
			if (root.HasChildNodes)
			{
				for(int i=0;i<root.ChildNodes.Count;i++)
				{
					Response.Write("<tr>");
					//获得单个节点的标题
					string HeadText=root.ChildNodes[i].ChildNodes[0].InnerText;
					//写文档链接
					Response.Write("<td><a href=");
					string Href=root.ChildNodes[i].ChildNodes[1].InnerText;
					Response.Write(Href);
					Response.Write(" target=main>");
					Response.Write(HeadText);
					Response.Write("</a>");
					Response.Write("</td>");
					Response.Write("</tr>");
				}
			}
		    Response.Write("</table>");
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
