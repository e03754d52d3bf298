namespace ASPNETCASE1._04Memo
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Data.OleDb;
	using System.Data;

	public class dbview : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList MyDataList;
		protected System.Web.UI.HtmlControls.HtmlInputButton up;
		protected System.Web.UI.HtmlControls.HtmlInputButton down;
		protected System.Web.UI.HtmlControls.HtmlInputHidden count;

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
			this.up.ServerClick += new System.EventHandler(this.up_ServerClick);
			this.down.ServerClick += new System.EventHandler(this.down_ServerClick);
			this.MyDataList.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.MyDataList_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				count.Value=Convert.ToString(1);
				display();
			}
		}

		private void MyDataList_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			if (((LinkButton)e.CommandSource).Text=="查看留言")
				MyDataList.SelectedIndex=e.Item.ItemIndex;
			else if (((LinkButton)e.CommandSource).Text=="关闭留言")
				MyDataList.SelectedIndex=-1;
			display();
		}

		private void up_ServerClick(object sender, System.EventArgs e)
		{
			count.Value=Convert.ToString(Convert.ToInt32(count.Value)+10);
			display();
		}

		private void down_ServerClick(object sender, System.EventArgs e)
		{
			count.Value=Convert.ToString(Convert.ToInt32(count.Value)-10);
			display();
		}
		private void display()
		{
			int beginnum;
			int endnum;
			DataSet ds=new DataSet();
			DataView dv=new DataView();
			//获取Access数据库所在物理位置
			string path;
			path=Server.MapPath("MyList.mdb");
			//设置数据库连接参数
			string provider="Provider=Microsoft.Jet.OLEDB.4.0;";
			//获取完整连接参数
			provider=provider+"Data Source="+path;
			//实例化OleDbConnection类，用于连接Access数据库
			OleDbConnection conn=new OleDbConnection(provider);
			//打开数据连接
			conn.Open();
			//实例化OleDbDataAdapter类
			OleDbDataAdapter myAdapter=new OleDbDataAdapter();
			//定义要执行的SQL语句，由于要把存储于本地的Access数据库中所有记录都
			//装载于内存，所以这里直接使用select语句检索所有记录
			string sql="select * from list"  ;
			//实例化OleDbCommand类
			myAdapter.SelectCommand=new OleDbCommand(sql,conn);
			//使用OleDbDataAdapter类的Fill()方法填入DataSet
			myAdapter.Fill(ds,"list");
			beginnum=Convert.ToInt32(count.Value);
			endnum=beginnum+10;
			dv=ds.Tables["list"].DefaultView;
			dv.RowFilter="id>="+beginnum+"and id<"+endnum;
			//绑定DataList控件
			MyDataList.DataSource=dv;
			MyDataList.DataBind();
			//关闭数据库连接
			conn.Close();
		}
	}
}
