namespace ASPNETCASE1._04Memo
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;

	public class Dbpost : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.RegularExpressionValidator valid1;
		protected System.Web.UI.WebControls.RegularExpressionValidator valid2;
		protected System.Web.UI.WebControls.RegularExpressionValidator valid3;
		protected System.Web.UI.HtmlControls.HtmlInputText username;
		protected System.Web.UI.HtmlControls.HtmlInputText email;
		protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
		protected System.Web.UI.HtmlControls.HtmlTextArea content;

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
			this.Button1.ServerClick += new System.EventHandler(this.Button1_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		private void Button1_ServerClick(object sender, System.EventArgs e)
		{
			if (Page.IsValid==true)
			{
				//获取当前日期
				string senddate;
				senddate=DateTime.Now.ToString();
				//指定Access数据库
				OleDbConnection conn=new OleDbConnection();
				conn.ConnectionString="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Server.MapPath("MyList.mdb");
				conn.Open();
				long currid;
				string sql;
				//定义SQL语句检索ID的最大记录值
				sql="select max(Id) as id from list" ;
				//定义一个OLE DB命令
				OleDbCommand myCommand=new OleDbCommand(sql,conn);
				//执行命令
				object result=myCommand.ExecuteScalar();
				//为当前ID加1
				if(result is DBNull)  //Id列没有数据时，result的返回值是DBNull
					currid=1;
				else
					currid=Convert.ToInt32(result)+1; 
				//获取表单值
				string username;
				username=this.username.Value;
				string con;
				con=content.Value;
				string email;
				email=this.email.Value;
				//替换回车符为HTML换行标签
				con=con.Replace("\r\n","<BR>");
				//定义SQL语句插入数据
				sql="insert into list" ; 
				sql+=" values(" ; 
				sql=sql+currid+",?,?,'"; 
				sql+=senddate;
				sql+="',?)";
				myCommand=new OleDbCommand(sql,conn);
				myCommand.Parameters.AddWithValue("@username",username);
				myCommand.Parameters.AddWithValue("@email",email);
				myCommand.Parameters.AddWithValue("@content",con);
				//执行命令
				myCommand.ExecuteNonQuery();
				//清除表单信息
				this.username.Value="";
				this.email.Value="";
				content.Value="";
				//提示用户
				Response.Write("谢谢您的留言");	
				//关闭数据库连接
				conn.Close();
			}
		}
	}
}
